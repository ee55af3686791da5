/*
 * Fills one row of the challenges list from a challenge JSON object. ConfigureForChallenge maps
 * the status and limiter strings to display text, a mode glyph and a theme ring colour, and picks
 * the other player's name and avatar. It also keeps the object so that OpenChallenge can hand it
 * to the panel named Trophies Panel. Unknown status or limiter keys fall back to empty text and
 * the secondary text colour.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

public class ChallengeCell : MonoBehaviour
{
    public LocalizedText statusText;
    public LocalizedText nameText;
    public Text gameModeIcon;
    public Image separator;
    public Image ring;
    public TransitionPanel transitionPanel;
    public ImageDownloader imageDownloader;

    public bool SeparatorEnabled
    {
        get
        {
            return separator.enabled;
        }
        set
        {
            separator.enabled = value;
        }
    }
    public Trophy LastTrophy
    {
        get;
        private set;
    }

    /// <summary>
    /// Kept from the last ConfigureForChallenge call for OpenChallenge to use; it is null until
    /// then.
    /// </summary>
    JSONClass challengeObject;

    void Awake()
    {
    }

    public string GetStatusString(string key)
    {
        switch(key)
        {
        case "won":
                return "You Won";

        case "lost":
                return "They Won";

        case "tie":
                return "You Tied";

        case "waiting":
                return "Their Turn";

        case "your turn":
                return "Your Turn";

        default:
                return String.Empty;
        }
    }

    /// <summary>
    /// Won and tie share teal and lost uses salmon. Every other key, including waiting and your
    /// turn, gets the secondary text colour. All colours are read from the current theme at call
    /// time.
    /// </summary>
    public Color GetRingColor(string key)
    {

        switch(key)
        {
        case "won":
                return Singleton<SettingsManager>.Instance.CurrentTheme.tealColor;

        case "lost":
                return Singleton<SettingsManager>.Instance.CurrentTheme.salmonColor;

        case "tie":
                return Singleton<SettingsManager>.Instance.CurrentTheme.tealColor;

        case "waiting":
                return Singleton<SettingsManager>.Instance.CurrentTheme.secondaryTextColor;

        case "your turn":
                return Singleton<SettingsManager>.Instance.CurrentTheme.secondaryTextColor;

        default:
                return Singleton<SettingsManager>.Instance.CurrentTheme.secondaryTextColor;
        }
    }

    public string GetModeString(string key)
    {

        switch(key)
        {
        case "timed":
                return "M";

        case "moves":
                return "N";

        default:
                return String.Empty;
        }
    }

    public void ConfigureForChallenge(JSONClass challenge)
    {
        challengeObject = challenge;
        // Shows the other player's name: if sent_by is me, the recipient's name is shown,
        // otherwise the sender's.
        nameText.text = challenge ["sent_by"] ["is_me"].AsBool ? challenge ["sent_to"] ["name"] : challenge ["sent_by"] ["name"];
        statusText.text = GetStatusString(challenge ["status"]);
        gameModeIcon.text = GetModeString(challenge ["limiter"]);
        // The avatar choice tests sent_to.is_me instead: if the recipient is me, the sender's
        // large image is downloaded, otherwise the recipient's.
        imageDownloader.DownloadImage(challenge ["sent_to"] ["is_me"].AsBool ? challenge ["sent_by"] ["image_large"] : challenge ["sent_to"] ["image_large"]);

        ring.color = GetRingColor(challenge ["status"]);
    }

    public void OpenChallenge()
    {
        // Looks the panel up by name on every call, so it must exist in the scene with a
        // TransitionPanel component.
        GameObject.Find("Trophies Panel").GetComponent<TransitionPanel>().OpenChallenge(challengeObject);
    }
}
