/// <summary>
/// Uses the current theme's green for every ThemedText update.
/// </summary>
public class ThemedTextGreen : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.greenColor;
        }
    }
}
