/// <summary>
/// Colours the background with the theme assigned to pickerButton instead of the current theme.
/// </summary>
public class ThemedBackgroundColorSelectable : ThemedBackgroundColor
{
	public ThemePickerButton pickerButton;

	protected override void UpdateImage()
	{
		ImageColor = Singleton<SettingsManager>.Instance.GetThemeFromThemeType(pickerButton.theme).backgroundColor;
	}
}
