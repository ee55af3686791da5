/// <summary>
/// The theme kinds; Scene.Build makes one picker and one swatch for each value.
/// </summary>
public enum ThemeType
{
    Default,
    Custom
}
