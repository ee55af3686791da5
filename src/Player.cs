using System.Collections.Generic;
using UnityEngine;

public class Player
{
    public string nickname = string.Empty;
    public string avatarURL;

    public HashSet<Trophy> TrophySet
    {
        get;
    } = new HashSet<Trophy>();

    /// <summary>
    /// The player's avatar URL, empty when the player has none.
    /// </summary>
    public string Avatar()
    {
        return avatarURL ?? string.Empty;
    }

    public string GetUniqueIdentifier()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }
}
