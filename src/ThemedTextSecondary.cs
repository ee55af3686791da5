/// <summary>
/// Uses the settings secondary text colour for ThemedText updates.
/// </summary>
public class ThemedTextSecondary : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.SecondaryTextColor;
        }
    }
}
