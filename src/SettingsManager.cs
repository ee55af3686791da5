/*
 * Holds the themes the scene gives and the type of the current one. Each colour property looks the
 * current theme up again through GetThemeFromThemeType on every read, so a theme change shows at
 * once. Setting CurrentThemeType stores the value first and then raises SettingsChanged, even when
 * the type has not changed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Utility;

/// <summary>
/// Holds the themes and the current one. Changing the theme raises SettingsChanged.
/// </summary>
public class SettingsManager : Singleton<SettingsManager>
{
    public List<ThemeInfo> themes;

    public event Action SettingsChanged;

    ThemeType currentThemeType;

    public ThemeType CurrentThemeType
    {
        get
        {
            return currentThemeType;
        }
        set
        {
            currentThemeType = value;
            SettingsChanged.InvokeSafe();
        }
    }

    public ThemeInfo CurrentTheme
    {
        get
        {
            return GetThemeFromThemeType(CurrentThemeType);
        }
    }

    public Color UIColor
    {
        get
        {
            return CurrentTheme.uiColor;
        }
    }

    public Color TextColor
    {
        get
        {
            return CurrentTheme.textColor;
        }
    }

    public Color SecondaryTextColor
    {
        get
        {
            return CurrentTheme.secondaryTextColor;
        }
    }

    public Color GameTopBarTextColor
    {
        get
        {
            return CurrentTheme.gameTopBarTextColor;
        }
    }

    public Color GameBottomBarTextColor
    {
        get
        {
            return CurrentTheme.gameBottomBarTextColor;
        }
    }

    public Color BackgroundColor
    {
        get
        {
            return CurrentTheme.backgroundColor;
        }
    }

    public ThemeInfo GetThemeFromThemeType(ThemeType themeType)
    {
        // List.Find gives null when no theme has that type, and the colour properties then throw
        // NullReferenceException.
        return themes.Find(theme => theme.themeType == themeType);
    }
}
