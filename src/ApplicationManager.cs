/// <summary>
/// Creates the current player at wake.
/// </summary>
public class ApplicationManager : Singleton<ApplicationManager>
{
    public Player CurrentPlayer
    {
        get;
        set;
    }

    protected override void SingletonAwake()
    {
        CurrentPlayer = new Player();
    }
}
