/*
 * Makes the text white, except under the Custom theme, where it takes the settings background
 * colour instead.
 */
using UnityEngine;

public class ThemedTextWhite : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.themeType == ThemeType.Custom ? Singleton<SettingsManager>.Instance.BackgroundColor : Color.white;
        }
    }
}
