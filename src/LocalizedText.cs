using UnityEngine.UI;

/// <summary>
/// A Text set from a string of the game's text, which is English.
/// </summary>
public class LocalizedText : Text
{
    public string localizedText
    {
        get
        {
            return text;
        }
        set
        {
            text = value;
        }
    }
}
