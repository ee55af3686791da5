// The engine's part: builds in code the menu scene that the game's scene files would hold, every
// script with the fields the scene gives it, then activates it so that the scripts wake.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene in code and afterwards finds its objects by name.
/// </summary>
public static class Scene
{
    public static GameObject Build()
    {
        var scene = new GameObject("Scene");
        // The root stays inactive while components are added and fields are set, so no Awake runs
        // until every field is in place.
        scene.SetActive(false);
        Transform root = scene.transform;
        // Only Custom snows. Red is 0 for Default and 1 for Custom, which tells the two themes'
        // colours apart.
        Add<SettingsManager>("Settings", root).themes = new List<ThemeInfo> { Theme(ThemeType.Default, false, 0), Theme(ThemeType.Custom, true, 1) };
        // Order matters here, because Program gives the player AllTrophies[1], Dot Master.
        Add<TrophiesManager>("Trophies", root).AllTrophies = new[]
        {
            new Trophy { name = "First Square", triggerDescription = "Close a square", imageName = "a", dotBonus = 5 },
            new Trophy { name = "Dot Master", triggerDescription = "Clear 1000 dots", imageName = "b", dotBonus = 20 },
        };
        // When it wakes, it creates the current player.
        Add<ApplicationManager>("Application", root);
        Add<UIEffectsManager>("Effects", root).snow = Make("Snow", root);
        Add<Camera>("Main Camera", root);
        Transform canvas = Make("Canvas", root, typeof(Canvas), typeof(AddMainCameraToCanvas)).transform;
        Transform prefabs = Make("Prefabs", root).transform;
        // Kept inactive so that the two cell templates below do not wake and GameObject.Find does
        // not see them; they serve only as the lists' prefab fields.
        prefabs.gameObject.SetActive(false);

        // Add puts T after the listed types, so here the Image is added before
        // ThemedBackgroundColor.
        Add<ThemedBackgroundColor>("Background", canvas, typeof(Image));
        // The onscreen position stays at its default (0, 0); the offscreen position is 200 px up.
        var topBar = Add<UITransitionPositionAnimator>("Top Bar", canvas, typeof(Image), typeof(ThemedUI));
        topBar.offscreenPosition = new Vector2(0, 200);
        var board = Add<ThemedImageOnBoard>("Board", canvas, typeof(Image), typeof(UITransitionSizeAnimator));
        board.rect = board.GetComponent<RectTransform>();
        board.image = board.GetComponent<Image>();
        // The chained assignment gives the board a 600 x 600 size equal to its onscreen size;
        // offscreen it is 640 x 640.
        board.rect.sizeDelta = board.GetComponent<UITransitionSizeAnimator>().onscreenSize = new Vector2(600, 600);
        board.GetComponent<UITransitionSizeAnimator>().offscreenSize = new Vector2(640, 640);
        var logo = Add<UITransitionPositionAnimator>("Logo", canvas, typeof(Text));
        logo.onscreenPosition = new Vector2(0, -100);
        // The logo starts at its offscreen position (0, -300), which is 200 px below its onscreen
        // position (0, -100).
        logo.GetComponent<RectTransform>().anchoredPosition = logo.offscreenPosition = new Vector2(0, -300);
        Make("Title", canvas, typeof(Text), typeof(UITransitionTextColorAnimator), typeof(ThemedText));
        // Makes one text object for each subclass of ThemedText in its assembly, direct or
        // indirect, named after the class; Program's ThemedTextWhite and ThemedTextTeal come from
        // here.
        foreach (Type themedText in typeof(ThemedText).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(ThemedText))))
        {
            Make(themedText.Name, canvas, typeof(Text), themedText);
        }

        // Button is added last, and its image field is set by hand on the next line.
        var backButton = Add<Button>("Back Button", canvas, typeof(Image), typeof(ThemedButtonStates), typeof(ButtonSounds), typeof(UITransitionPositionAnimator));
        backButton.image = backButton.GetComponent<Image>();
        // Only normalColor is given; the block's other colours keep their default until a script
        // sets them.
        backButton.colors = new ColorBlock { normalColor = Color.white };
        backButton.GetComponent<UITransitionPositionAnimator>().offscreenPosition = new Vector2(-100, 0);
        // ThemeType has Default and Custom, so this makes Default Picker and Custom Picker, each
        // with its swatch as a child that points back to it.
        foreach (ThemeType theme in Enum.GetValues<ThemeType>())
        {
            var picker = Add<ThemePickerButton>(theme + " Picker", canvas, typeof(Button));
            picker.theme = theme;
            Add<ThemedBackgroundColorSelectable>(theme + " Swatch", picker.transform, typeof(Image)).pickerButton = picker;
        }
        var share = Add<UIModifierForSharing>("Share Button", canvas, typeof(Button));
        share.positionAnimators = new[] { topBar };
        share.sizeAnimators = new[] { board.GetComponent<UITransitionSizeAnimator>() };
        share.animatorsToShow = new[] { logo };
        share.gameObjectsToHide = new[] { backButton.gameObject };

        var trophiesPanel = Add<UITransitionPositionAnimator>("Trophies Panel", canvas, typeof(TransitionPanel));
        // 700 px to the right, past the 640 px width of the screen.
        trophiesPanel.offscreenPosition = new Vector2(700, 0);
        var trophyList = Add<TrophyScrollRectContent>("Trophy List", trophiesPanel.transform, typeof(ScrollRect));
        trophyList.parent = (RectTransform)Make("Trophy Content", trophyList.transform).transform;
        var trophyCell = Add<TrophyCell>("Trophy Cell", prefabs);
        trophyCell.trophyNameText = Add<LocalizedText>("Name", trophyCell.transform);
        trophyCell.trophyTriggerDescriptionText = Add<LocalizedText>("Description", trophyCell.transform);
        trophyCell.trophyFontImage = Add<Text>("Glyph", trophyCell.transform);
        // Template defaults: a ? glyph and a hidden image.
        trophyCell.trophyFontImage.text = "?";
        trophyCell.trophyImage = Add<Image>("Image", trophyCell.transform);
        trophyCell.trophyImage.enabled = false;
        trophyCell.separator = Add<Image>("Separator", trophyCell.transform);
        trophyList.prefab = trophyCell.gameObject;

        var challenges = Add<ChallengesScrollRectContent>("Challenges", canvas, typeof(ScrollRect));
        challenges.parent = (RectTransform)Make("Challenge Content", challenges.transform).transform;
        // RawImage is listed by hand because RequireComponent's constructor here ignores its type.
        challenges.currentPlayerAvatarImageDownloader = Add<ImageDownloader>("Player Avatar", challenges.transform, typeof(RawImage));
        challenges.scrollRectTransitionAnimator = Add<UITransitionPositionAlternativeAnimator>("Challenge List", challenges.transform);
        // 960 px below, which is one screen height.
        challenges.scrollRectTransitionAnimator.offscreenPosition = new Vector2(0, -960);
        var challengeCell = Add<ChallengeCell>("Challenge Cell", prefabs);
        challengeCell.statusText = Add<LocalizedText>("Status", challengeCell.transform);
        challengeCell.nameText = Add<LocalizedText>("Name", challengeCell.transform);
        challengeCell.gameModeIcon = Add<Text>("Mode", challengeCell.transform);
        challengeCell.separator = Add<Image>("Separator", challengeCell.transform);
        challengeCell.ring = Add<Image>("Ring", challengeCell.transform);
        challengeCell.imageDownloader = Add<ImageDownloader>("Avatar", challengeCell.transform, typeof(RawImage));
        // Cells open the Trophies Panel's TransitionPanel, which is where Program reads the opened
        // challenge.
        challengeCell.transitionPanel = trophiesPanel.GetComponent<TransitionPanel>();
        challenges.prefab = challengeCell.gameObject;

        var detail = Add<TrophyDetailPanel>("Trophy Detail Panel", canvas);
        detail.trophyNameText = Add<LocalizedText>("Name", detail.transform);
        detail.trophyImage = Add<Image>("Image", detail.transform);
        detail.trophyImageBackground = Add<Image>("Badge", detail.transform);
        detail.trophyTextIcon = Add<Text>("Icon", detail.transform);
        detail.trophyTriggerDescriptionText = Add<LocalizedText>("Description", detail.transform);
        detail.dotBonusText = Add<LocalizedText>("Bonus", detail.transform);

        var swipe = Add<UISwipeToClose>("Swipe", canvas);
        // Only the Trophies Panel can be swiped away.
        swipe.swipeableItems = new UITransitionAnimator[] { trophiesPanel };
        swipe.backButton = backButton;

        // Every Awake runs here, with all the fields above already set.
        scene.SetActive(true);
        return scene;
    }

    /// <summary>
    /// The component of that type on the active object of that name.
    /// </summary>
    public static T Get<T>(string name)
    {
        // Only active objects are found, so names under Prefabs never match. T may be an
        // interface, as Program uses it.
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// The components of that type on the children of the active object of that name, in order.
    /// </summary>
    public static T[] Children<T>(string name)
    {
        Transform parent = GameObject.Find(name).transform;
        // Keeps sibling order; a child without T gives null in its slot.
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).GetComponent<T>()).ToArray();
    }

    static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var gameObject = new GameObject(name);
        // Passing false keeps the new object's local position, rotation and scale instead of
        // preserving its world ones.
        gameObject.transform.SetParent(parent, false);
        foreach (Type component in components)
        {
            gameObject.AddComponent(component);
        }
        return gameObject;
    }

    static T Add<T>(string name, Transform parent, params Type[] others) where T : Component
    {
        // T goes last, and the first component of type T is returned.
        return Make(name, parent, others.Append(typeof(T)).ToArray()).GetComponent<T>();
    }

    /// <summary>
    /// Each colour of a theme differs from the others and from the other theme's.
    /// </summary>
    static ThemeInfo Theme(ThemeType themeType, bool snow, float red)
    {
        // Twelve colours per theme: red is fixed by the theme, green is i/20 (from 0 to 0.55) and
        // blue is 0.5. For example, Custom's textColor, c[2], is (1, 0.1, 0.5).
        Color[] c = Enumerable.Range(0, 12).Select(i => new Color(red, i / 20f, 0.5f)).ToArray();
        return new ThemeInfo
        {
            themeType = themeType, snow = snow, backgroundColor = c[0], uiColor = c[1], textColor = c[2], secondaryTextColor = c[3],
            gameTopBarTextColor = c[4], gameBottomBarTextColor = c[5], tealColor = c[6], salmonColor = c[7],
            greenColor = c[8], purpleColor = c[9], redColor = c[10], yellowColor = c[11],
        };
    }
}
