/// <summary>
/// Uses the current theme's yellow colour for every ThemedText update.
/// </summary>
public class ThemedTextYellow : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.yellowColor;
        }
    }
}
