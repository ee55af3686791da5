using UnityEngine;

/// <summary>
/// Paints its Image with the theme background colour, at Awake and after every settings change.
/// </summary>
public class ThemedBackgroundColor : ThemedUI
{
    protected Color ImageColor
    {
        get
        {
            return UIColor;
        }
        set
        {
            UIColor = value;
        }
    }

    protected override void UpdateColor()
    {
        UpdateImage();
    }

    protected virtual void UpdateImage()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            ImageColor = Singleton<SettingsManager>.Instance.BackgroundColor;
        }
    }
}
