/// <summary>
/// Uses the settings game top bar text colour for ThemedText updates.
/// </summary>
public class ThemedTextGameTopBar : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.GameTopBarTextColor;
        }
    }
}
