/// <summary>
/// Uses the current theme's purple colour for every ThemedText update.
/// </summary>
public class ThemedTextPurple : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.purpleColor;
        }
    }
}
