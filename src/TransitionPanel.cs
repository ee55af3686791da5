using SimpleJSON;

/// <summary>
/// Keeps the challenge it was opened with, for the game screen to read.
/// </summary>
public class TransitionPanel : Panel
{
    public JSONClass Challenge
    {
        get;
        private set;
    }

    public void OpenChallenge(JSONClass challenge)
    {
        Challenge = challenge;
    }
}
