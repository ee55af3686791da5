// The start: plays the engine's part for the menu scripts. It starts the challenges server
// stand-in, builds the scene, runs frames, delivers a few inputs and prints what the screen shows.
using System;
using System.Collections.Generic;
using DotsUtilities;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

var server = new ChallengesServer();
// Set before Scene.Build so that the address, with the free port the server picked, is already in
// place when the scene's scripts wake during Build.
Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
Scene.Build();
// This only works after Build, because ApplicationManager creates CurrentPlayer when it wakes.
// Index 1 is Dot Master, the second trophy that Scene.Build sets.
Singleton<ApplicationManager>.Instance.CurrentPlayer.TrophySet.Add(Singleton<TrophiesManager>.Instance.AllTrophies[1]);
Button back = Scene.Get<Button>("Back Button");
back.onClick.AddListener(() => Console.WriteLine("Back button pressed"));
// Runs about 60 frames of 1/60 s each: Start runs on the first frame, and any coroutines get time
// to go on.
Host.Run(1);

Console.WriteLine("\n== Challenges list; player avatar " + Scene.Get<RawImage>("Player Avatar").texture.name);
// Children keeps sibling order, so the [0] used below is the first cell printed here.
foreach (ChallengeCell cell in Scene.Children<ChallengeCell>("Challenge Content"))
{
    Console.WriteLine($"{cell.nameText.text}: {cell.statusText.text}, mode {cell.gameModeIcon.text}, ring {cell.ring.color}, avatar {cell.imageDownloader.GetComponent<RawImage>().texture.name}");
}
Scene.Children<ChallengeCell>("Challenge Content")[0].OpenChallenge();
// The (string) cast goes through JSONNode's implicit conversion, which gives null instead of
// throwing when either key is absent.
Console.WriteLine("Tap on the first cell: Trophies Panel has the challenge sent to " + (string)Scene.Get<TransitionPanel>("Trophies Panel").Challenge["sent_to"]["name"]);

Console.WriteLine("\n== Trophies list");
foreach (TrophyCell cell in Scene.Children<TrophyCell>("Trophy Content"))
{
    Console.WriteLine($"{cell.trophyNameText.text} ({cell.trophyTriggerDescriptionText.text}): glyph {cell.trophyFontImage.text}, image shown {cell.trophyImage.enabled}");
}
Scene.Children<TrophyCell>("Trophy Content")[1].OpenTrophy();
var detail = Scene.Get<TrophyDetailPanel>("Trophy Detail Panel");
Console.WriteLine($"Tap on the second cell: detail shows {detail.trophyNameText.text}, glyph {detail.trophyTextIcon.text}, {detail.trophyTriggerDescriptionText.text}, {detail.dotBonusText.text}, background shown {detail.trophyImageBackground.enabled}");

// Scene.Build names one picker per ThemeType value. Invoking onClick runs ThemePickerButton's
// handler, which sets the theme and raises SettingsChanged.
foreach (string picker in new[] { "Default Picker", "Custom Picker" })
{
    Scene.Get<Button>(picker).onClick.Invoke();
    Console.WriteLine($"\n== Click on {picker}: theme {Singleton<SettingsManager>.Instance.CurrentThemeType}, snow active {GameObject.Find("Snow") != null}");
    // ThemedTextWhite and ThemedTextTeal are objects that Scene.Build names after ThemedText
    // subclasses, and Get<Graphic> reads Text and Image alike.
    foreach (string name in new[] { "Title", "ThemedTextWhite", "ThemedTextTeal", "Top Bar", "Background", "Default Swatch", "Custom Swatch" })
    {
        Console.WriteLine($"{name}: {Scene.Get<Graphic>(name).color}");
    }
    Console.WriteLine("Back Button pressed colour: " + back.colors.pressedColor);
}

Console.WriteLine("\n== Pointer over the back button, then out");
// Calls the first component on the button that implements the interface, directly, as an event
// system would when the pointer enters.
Scene.Get<IPointerEnterHandler>("Back Button").OnPointerEnter(new PointerEventData());
Console.WriteLine("Back Button: " + back.image.color);
Scene.Get<IPointerExitHandler>("Back Button").OnPointerExit(new PointerEventData());
Console.WriteLine("Back Button: " + back.image.color);

var share = Scene.Get<UIModifierForSharing>("Share Button");
// The two steps run in this order, and the layout is printed after each one.
foreach (Action step in new Action[] { share.BeforeScreenshot, share.AfterScreenShot })
{
    step();
    Console.WriteLine($"\n== Share layout, {step.Method.Name}\nTop Bar at {Scene.Get<RectTransform>("Top Bar").anchoredPosition}, Board size {Scene.Get<RectTransform>("Board").sizeDelta}, Logo at {Scene.Get<RectTransform>("Logo").anchoredPosition}, Back Button active {back.gameObject.activeSelf}");
}

Console.WriteLine("\n== Drag from the left edge, 200 px to the right, and release");
var panel = Scene.Get<RectTransform>("Trophies Panel");
// Pointer down near the left edge for one frame, then 200 px to the right with the button still
// held for another frame, so Update sees both positions.
Host.Pointer(10, 500, true);
Host.Frame();
Host.Pointer(210, 500, true);
Host.Frame();
Console.WriteLine($"While dragging: Trophies Panel at {panel.position}, list scrolls {Scene.Get<ScrollRect>("Trophy List").enabled}");
Host.Pointer(210, 500, false);
// One second outlasts the 0.25 s animations of UITransitionAnimator.
Host.Run(1);
Console.WriteLine($"Released: Trophies Panel at {panel.anchoredPosition}, Back Button at {back.GetComponent<RectTransform>().anchoredPosition}, list scrolls {Scene.Get<ScrollRect>("Trophy List").enabled}");

Console.WriteLine("\n== Canvas camera: " + Scene.Get<Canvas>("Canvas").worldCamera.gameObject.name);

Console.WriteLine("\n== Error reporting");
IErrorReporter reporter = new CrittercismWrapper();
// Only the id and email are given; the username stays null.
reporter.SetUser(Singleton<ApplicationManager>.Instance.CurrentPlayer.GetUniqueIdentifier(), "player@example.com", null, new Dictionary<string, string> { { "theme", "Custom" } });
reporter.LeaveBreadcrumb("Opened the trophies");
reporter.LogHandledException(new InvalidOperationException("Challenge not found"));
