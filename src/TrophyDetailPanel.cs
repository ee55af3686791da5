/*
 * Fills the trophy detail view from a Trophy and the tapped cell's glyph Text. It localises the
 * dot bonus line and shows the background only for trophies the current player owns.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrophyDetailPanel : Panel
{
    public LocalizedText trophyNameText;
    public Image trophyImage;
    public Image trophyImageBackground;
    public Text trophyTextIcon;
    public LocalizedText trophyTriggerDescriptionText;
    public LocalizedText dotBonusText;

    /// <summary>
    /// Overrides Panel's Awake without calling the base method, so none of the base set-up runs
    /// here.
    /// </summary>
    protected override void Awake()
    {

    }

    public void ConfigureForTrophy(Trophy trophy, Text trophyText)
    {
        trophyNameText.localizedText = trophy.name;
        trophyTextIcon.text = trophyText.text;
        trophyTriggerDescriptionText.localizedText = trophy.triggerDescription;
        // The bonus is passed as a string into the localised format; for example, a dotBonus of 5
        // gives +5 dot bonus.
        dotBonusText.text = Localization.GetStringWithFormatting("+{0} dot bonus", trophy.dotBonus.ToString());

        if (Singleton<ApplicationManager>.Instance.CurrentPlayer != null)
        {
            var playerTrophies = Singleton<ApplicationManager>.Instance.CurrentPlayer.TrophySet;
            trophyImageBackground.enabled = playerTrophies.Contains(trophy);
        }
    }
}
