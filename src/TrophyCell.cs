/*
 * Shows one trophy row. ConfigureForTrophy sets the name and trigger text and records the trophy
 * as LastTrophy. When a player exists, it shows the trophy's glyph and image if the player owns
 * it, or a fallback glyph if not. OpenTrophy passes LastTrophy and the glyph Text to the detail
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrophyCell : MonoBehaviour
{
    public LocalizedText trophyNameText;
    public LocalizedText trophyTriggerDescriptionText;
    public Text trophyFontImage;
    public Image trophyImage;
    public Image separator;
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

    void Awake()
    {
    }

    public void ConfigureForTrophy(Trophy trophy)
    {
        trophyNameText.localizedText = trophy.name;
        trophyTriggerDescriptionText.localizedText = trophy.triggerDescription;
        LastTrophy = trophy;

        // With no current player, the icon text and image stay as they are in the prefab.
        if (Singleton<ApplicationManager>.Instance.CurrentPlayer != null)
        {
            var playerTrophies = Singleton<ApplicationManager>.Instance.CurrentPlayer.TrophySet;

            if (playerTrophies.Contains(trophy))
            {
                trophyFontImage.text = trophy.imageName;
                trophyImage.enabled = true;
            }
            else
            {
                // An unowned trophy shows the fallback glyph, and trophyImage keeps its current
                // enabled state.
                trophyFontImage.text = "c";
            }
        }
    }

    public void OpenTrophy()
    {
        // Finds the panel by name on every tap and passes the Text so the detail view copies the
        // same glyph.
        GameObject.Find("Trophy Detail Panel").GetComponent<TrophyDetailPanel>().ConfigureForTrophy(LastTrophy, trophyFontImage);
    }
}
