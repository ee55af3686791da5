/// <summary>
/// Uses the current theme's salmon colour for every ThemedText update.
/// </summary>
public class ThemedTextSalmon : ThemedText
{
    protected override void UpdateText()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            TextColor = Singleton<SettingsManager>.Instance.CurrentTheme.salmonColor;
        }
    }
}
