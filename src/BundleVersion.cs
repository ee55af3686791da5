/// <summary>
/// Holds the version string sent as the version field with each challenges request.
/// </summary>
public static class BundleVersion
{
    public static readonly string version = "2.3.3";
}
