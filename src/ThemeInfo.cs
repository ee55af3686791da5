using System;
using UnityEngine;

/// <summary>
/// The colours of one theme and whether it snows, set in the scene.
/// </summary>
[Serializable]
public class ThemeInfo
{
    public ThemeType themeType;
    public bool snow;
    public Color backgroundColor;
    public Color uiColor;
    public Color textColor;
    public Color secondaryTextColor;
    public Color gameTopBarTextColor;
    public Color gameBottomBarTextColor;
    public Color tealColor;
    public Color salmonColor;
    public Color greenColor;
    public Color purpleColor;
    public Color redColor;
    public Color yellowColor;
}
