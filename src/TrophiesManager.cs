/// <summary>
/// Holds every trophy of the game, set in the scene.
/// </summary>
public class TrophiesManager : Singleton<TrophiesManager>
{
    public Trophy[] AllTrophies;
}
