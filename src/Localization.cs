/// <summary>
/// The game's text is English, so strings are used as they are.
/// </summary>
public static class Localization
{
    public static string GetStringWithFormatting(string format, params object[] args)
    {
        return string.Format(format, args);
    }
}
