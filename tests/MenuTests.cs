/*
 * Builds the menu scene and drives it through Host to check the trophy list and detail panel, the
 * theming of texts, images, buttons and snow, the screenshot layout, the left-edge swipe that
 * closes a panel, and the canvas camera. Theme changes are checked right after CurrentThemeType is
 * set, with no frame between, while list contents, drags and the camera are checked only after
 * Host.Frame or Host.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// The player gets the second trophy before the first frame, so the frame that follows shows
    /// index 0 as unowned and index 1 as owned.
    /// </summary>
    static Trophy[] BuildWithOwnedTrophy()
    {
        Scene.Build();
        Trophy[] all = Singleton<TrophiesManager>.Instance.AllTrophies;
        Singleton<ApplicationManager>.Instance.CurrentPlayer.TrophySet.Add(all[1]);
        Host.Frame();
        return all;
    }

    [Fact]
    public void TrophyListShowsOwnedGlyphs()
    {
        Trophy[] all = BuildWithOwnedTrophy();
        TrophyCell[] cells = Scene.Children<TrophyCell>("Trophy Content");
        Assert.Equal(all, cells.Select(c => c.LastTrophy));
        Assert.Equal(all.Select(t => t.name + ": " + t.triggerDescription), cells.Select(c => c.trophyNameText.text + ": " + c.trophyTriggerDescriptionText.text));
        // Each glyph comes from its trophy whether owned or not, and only the owned trophy's image
        // is enabled.
        Assert.Equal(new[] { "c", "b" }, cells.Select(c => c.trophyFontImage.text));
        Assert.Equal(new[] { false, true }, cells.Select(c => c.trophyImage.enabled));

        // With no current player the glyph keeps the prefab's text.
        Host.Clear();
        Scene.Build();
        // With the player cleared and the Challenges object gone before the first frame, both
        // cells keep "?" instead of "c" and "b".
        Singleton<ApplicationManager>.Instance.CurrentPlayer = null;
        UnityEngine.Object.Destroy(GameObject.Find("Challenges"));
        Host.Frame();
        Assert.Equal(new[] { "?", "?" }, Scene.Children<TrophyCell>("Trophy Content").Select(c => c.trophyFontImage.text));
    }

    [Fact]
    public void TappedTrophyCellFillsTheDetailPanel()
    {
        BuildWithOwnedTrophy();
        var detail = Scene.Get<TrophyDetailPanel>("Trophy Detail Panel");
        Func<object> shown = () => (detail.trophyNameText.text, detail.trophyTextIcon.text, detail.trophyTriggerDescriptionText.text, detail.dotBonusText.text, detail.trophyImageBackground.enabled);

        Scene.Children<TrophyCell>("Trophy Content")[0].OpenTrophy();
        // Trophy 0 is not owned, so its background is off; trophy 1, owned, turns it on, and the
        // panel's fields follow the last cell tapped.
        Assert.Equal(("First Square", "c", "Close a square", "+5 dot bonus", false), shown());
        Scene.Children<TrophyCell>("Trophy Content")[1].OpenTrophy();
        Assert.Equal(("Dot Master", "b", "Clear 1000 dots", "+20 dot bonus", true), shown());
    }

    [Fact]
    public void ThemedComponentsTakeTheNewThemesColours()
    {
        Scene.Build();
        Host.Frame();
        SettingsManager settings = Singleton<SettingsManager>.Instance;
        // Setting the theme type recolours at once: no frame runs before the checks.
        settings.CurrentThemeType = ThemeType.Custom;
        ThemeInfo theme = settings.CurrentTheme;

        var texts = new Dictionary<string, Color>
        {
            ["Title"] = theme.textColor, ["ThemedTextSecondary"] = theme.secondaryTextColor, ["ThemedTextGameTopBar"] = theme.gameTopBarTextColor,
            ["ThemedTextGameBottomBar"] = theme.gameBottomBarTextColor, ["ThemedTextTeal"] = theme.tealColor, ["ThemedTextSalmon"] = theme.salmonColor,
            ["ThemedTextGreen"] = theme.greenColor, ["ThemedTextPurple"] = theme.purpleColor, ["ThemedTextRed"] = theme.redColor,
            ["ThemedTextYellow"] = theme.yellowColor, ["ThemedTextWhite"] = theme.backgroundColor,
        };
        // ThemedTextWhite takes the theme's background colour, which under Default is Color.white,
        // as checked at the end.
        Assert.All(texts, pair => Assert.Equal(pair.Value, Scene.Get<Text>(pair.Key).color));
        Assert.Equal(theme.uiColor, Scene.Get<Image>("Top Bar").color);
        Assert.Equal(theme.backgroundColor, Scene.Get<Image>("Background").color);
        var titleAnimator = Scene.Get<UITransitionTextColorAnimator>("Title");
        // The title animator fades between the text colour and that same colour at alpha 0.
        Assert.Equal((theme.textColor, theme.textColor.CopyWithAlpha(0)), (titleAnimator.onscreenColor, titleAnimator.offscreenColor));

        Button back = Scene.Get<Button>("Back Button");
        Assert.Equal((theme.uiColor, theme.uiColor), (back.colors.highlightedColor, back.colors.pressedColor));
        // Hovering paints the button image in the UI colour and leaving restores white.
        Scene.Get<IPointerEnterHandler>("Back Button").OnPointerEnter(new PointerEventData());
        Assert.Equal(theme.uiColor, back.image.color);
        Scene.Get<IPointerExitHandler>("Back Button").OnPointerExit(new PointerEventData());
        Assert.Equal(Color.white, back.image.color);

        settings.CurrentThemeType = ThemeType.Default;
        Assert.Equal(Color.white, Scene.Get<Text>("ThemedTextWhite").color);
        Assert.Equal(settings.TextColor, Scene.Get<Text>("Title").color);
    }

    [Fact]
    public void PickerButtonSetsItsThemeAndItsSwatchShowsIt()
    {
        Scene.Build();
        Host.Frame();
        SettingsManager settings = Singleton<SettingsManager>.Instance;
        int changes = 0;
        settings.SettingsChanged += () => changes++;

        Scene.Get<Button>("Custom Picker").onClick.Invoke();
        Assert.Equal((ThemeType.Custom, 1), (settings.CurrentThemeType, changes));
        // One tap raises SettingsChanged exactly once, and each swatch, named after its theme,
        // shows that theme's background colour whatever theme is current.
        Assert.All(Enum.GetValues<ThemeType>(), theme => Assert.Equal(settings.GetThemeFromThemeType(theme).backgroundColor, Scene.Get<Image>(theme + " Swatch").color));
    }

    [Fact]
    public void SnowFollowsTheCurrentTheme()
    {
        Scene.Build();
        Host.Frame();
        GameObject snow = Singleton<UIEffectsManager>.Instance.snow;
        // Snow is off under Default and on under Custom, switched as the type is set.
        Assert.False(snow.activeSelf);
        Singleton<SettingsManager>.Instance.CurrentThemeType = ThemeType.Custom;
        Assert.True(snow.activeSelf);
        Singleton<SettingsManager>.Instance.CurrentThemeType = ThemeType.Default;
        Assert.False(snow.activeSelf);
    }

    [Fact]
    public void ShareLayoutRearrangesAndRestores()
    {
        Scene.Build();
        Host.Frame();
        var share = Scene.Get<UIModifierForSharing>("Share Button");
        GameObject back = GameObject.Find("Back Button");
        Func<object> layout = () => (Scene.Get<RectTransform>("Top Bar").anchoredPosition, Scene.Get<RectTransform>("Board").sizeDelta, Scene.Get<RectTransform>("Logo").anchoredPosition, back.activeSelf);

        share.BeforeScreenshot();
        // Before the screenshot the top bar rises to y 200, the board grows from 600 to 640
        // square, the logo moves from y -300 to -100 and the back button hides; afterwards each
        // returns.
        Assert.Equal((new Vector2(0, 200), new Vector2(640, 640), new Vector2(0, -100), false), layout());
        share.AfterScreenShot();
        Assert.Equal((new Vector2(0, 0), new Vector2(600, 600), new Vector2(0, -300), true), layout());
    }

    [Fact]
    public void SwipeFromTheLeftEdgeClosesOrSpringsBack()
    {
        Scene.Build();
        Host.Frame();
        int presses = 0;
        Scene.Get<Button>("Back Button").onClick.AddListener(() => presses++);
        Transform panel = GameObject.Find("Trophies Panel").transform;
        ScrollRect list = Scene.Get<ScrollRect>("Trophy List");
        // Presses at x, y, then moves by distance along x, with a frame after each step; the
        // pointer stays down.
        Action<float, float, float> drag = (x, y, distance) =>
        {
            Host.Pointer(x, y, true);
            Host.Frame();
            Host.Pointer(x + distance, y, true);
            Host.Frame();
        };

        // Outside the left 5% or in the top 140 px a drag does nothing.
        drag(40, 500, 100);
        drag(10, 830, 100);
        // Neither the drag from x 40 nor the one from y 830 moved the panel or disabled the list;
        // the release and frame below end them before the next drag.
        Assert.Equal((0f, true), (panel.position.x, list.enabled));
        Host.Pointer(0, 0, false);
        Host.Frame();

        drag(10, 500, 20);
        // A 20 px drag puts the panel at 0.22 and a 100 px one at 1.1, so here the offset grows
        // 0.011 per pixel, and the list stays disabled while dragging.
        Assert.Equal((0.22f, false), (panel.position.x, list.enabled));
        Host.Pointer(30, 500, false);
        Host.Run(0.5f);
        // Released after the short drag, the panel springs back to 0 within Run(0.5), the list is
        // enabled again and back is not pressed.
        Assert.Equal((0f, true, 0), (panel.position.x, list.enabled, presses));

        drag(10, 500, 100);
        Assert.Equal(1.1f, panel.position.x, 5);
        Host.Pointer(110, 500, false);
        Host.Run(0.2f);
        // After the long drag the press waits: none after Run(0.2), one after a further Run(0.5),
        // leaving the panel at x 700 and the back button at x -100.
        Assert.Equal((0, true), (presses, list.enabled));
        Host.Run(0.5f);
        Assert.Equal(1, presses);
        Assert.Equal((new Vector2(700, 0), new Vector2(-100, 0)), (panel.GetComponent<RectTransform>().anchoredPosition, Scene.Get<RectTransform>("Back Button").anchoredPosition));

        // Secondary items move instead, and the back button is pressed at once.
        var swipe = Scene.Get<UISwipeToClose>("Swipe");
        swipe.secondarySwipeableItems = new UITransitionAnimator[] { Scene.Get<UITransitionPositionAnimator>("Top Bar") };
        // With a top-bar animator listed as secondary, the drag moves the top bar to 1.1, the
        // press comes in the release frame and the list is emptied.
        drag(10, 500, 100);
        Assert.Equal(1.1f, GameObject.Find("Top Bar").transform.position.x, 5);
        Host.Pointer(110, 500, false);
        Host.Frame();
        Assert.Equal(2, presses);
        Assert.Empty(swipe.secondarySwipeableItems);
    }

    [Fact]
    public void CanvasUsesTheMainCamera()
    {
        Scene.Build();
        // worldCamera is unset right after Build and holds the main camera only after the first
        // frame.
        Assert.Null(Scene.Get<Canvas>("Canvas").worldCamera);
        Host.Frame();
        Assert.Same(Scene.Get<Camera>("Main Camera"), Scene.Get<Canvas>("Canvas").worldCamera);
    }
}
