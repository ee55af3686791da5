/// <summary>
/// Uses the current theme's red for every ThemedText update.
/// </summary>
public class ThemedTextRed : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.redColor;
        }
    }
}
