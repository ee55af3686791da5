using UnityEngine;

/// <summary>
/// Sound settings of a button.
/// </summary>
public class ButtonSounds : MonoBehaviour
{
    public bool PlayEffectOnEnter
    {
        get;
        set;
    }
}
