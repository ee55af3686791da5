/// <summary>
/// A click makes this button's theme the current one.
/// </summary>
public class ThemePickerButton : ButtonExtension
{
    public ThemeType theme;

    protected override void HandleButtonClick()
    {
        Singleton<SettingsManager>.Instance.CurrentThemeType = theme;
    }
}
