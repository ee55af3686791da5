/// <summary>
/// Uses the current theme's teal for every ThemedText update.
/// </summary>
public class ThemedTextTeal : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.tealColor;
        }
    }
}
