/// <summary>
/// Uses the settings game bottom bar text colour for every ThemedText update.
/// </summary>
public class ThemedTextGameBottomBar : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.GameBottomBarTextColor;
        }
    }
}
