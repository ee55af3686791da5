/*
 * Checks rules that need little or no scene: how a challenge cell maps status and mode keys to
 * text and ring colour, the Color extensions, InvokeSafe on null and non-null delegates, and the
 * text the Crittercism error reporter writes to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotsUtilities;
using UnityEngine;
using Utility;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void ChallengeCellMapsStatusRingAndMode()
    {
        Scene.Build();
        var cell = Scene.Get<ChallengesScrollRectContent>("Challenges").prefab.GetComponent<ChallengeCell>();
        ThemeInfo theme = Singleton<SettingsManager>.Instance.CurrentTheme;
        // An unknown key gives empty text and the secondary text colour; a tie shares the win's
        // teal.
        string[] keys = { "won", "lost", "tie", "waiting", "your turn", "unknown" };

        Assert.Equal(new[] { "You Won", "They Won", "You Tied", "Their Turn", "Your Turn", "" }, keys.Select(cell.GetStatusString));
        Color[] rings = { theme.tealColor, theme.salmonColor, theme.tealColor, theme.secondaryTextColor, theme.secondaryTextColor, theme.secondaryTextColor };
        Assert.Equal(rings, keys.Select(cell.GetRingColor));
        Assert.Equal(new[] { "M", "N", "" }, new[] { "timed", "moves", "unknown" }.Select(cell.GetModeString));
    }

    [Fact]
    public void ColorExtensionsCopyAlphaAndBlendWithWhite()
    {
        var color = new Color(0.2f, 0.4f, 1, 0.3f);
        Assert.Equal(new Color(0.2f, 0.4f, 1, 0.5f), color.CopyWithAlpha(0.5f));

        // Blending at 0.5 takes each channel halfway to 1: r 0.2 gives 0.6, g 0.4 gives 0.7, b
        // stays 1, and alpha becomes 1; compared with a tolerance for float rounding.
        Color blended = color.BlendedWithWhite(0.5f);
        Assert.Equal(new[] { 0.6f, 0.7f, 1, 1 }, new[] { blended.r, blended.g, blended.b, blended.a }, (a, b) => Math.Abs(a - b) < 1e-6);
        // At 1 the channels are kept but alpha is set to 1; at 0 the result is white.
        Assert.Equal(new Color(0.2f, 0.4f, 1), color.BlendedWithWhite(1));
        Assert.Equal(Color.white, color.BlendedWithWhite(0));
    }

    [Fact]
    public void InvokeSafeSkipsNullAndPassesArguments()
    {
        ((Action)null).InvokeSafe();
        ((Action<int>)null).InvokeSafe(1);
        ((Action<int, string>)null).InvokeSafe(1, "a");

        // The null calls above must not throw; the non-null ones below must get their arguments.
        var calls = new List<string>();
        ((Action)(() => calls.Add("none"))).InvokeSafe();
        ((Action<int>)(a => calls.Add("one " + a))).InvokeSafe(1);
        ((Action<int, string>)((a, b) => calls.Add("two " + a + b))).InvokeSafe(2, "b");
        Assert.Equal(new[] { "none", "one 1", "two 2b" }, calls);
    }

    [Fact]
    public void ErrorReporterSendsUserMetadataBreadcrumbsAndExceptions()
    {
        IErrorReporter reporter = new CrittercismWrapper();

        string full = Capture(() => reporter.SetUser("id1", "a@b.c", "ann", new Dictionary<string, string> { { "level", "7" } }));
        // Metadata lists email, username, then the extra pairs; an empty email is left out, and
        // with only an id no metadata line is written.
        Assert.Equal("Crittercism username: id1\nCrittercism metadata: email=a@b.c, username=ann, level=7\n", full);
        Assert.Equal("Crittercism username: id2\nCrittercism metadata: username=ann\n", Capture(() => reporter.SetUser("id2", "", "ann")));
        Assert.Equal("Crittercism username: id3\n", Capture(() => reporter.SetUser("id3")));

        string reports = Capture(() =>
        {
            reporter.LeaveBreadcrumb("opened trophies");
            reporter.LogHandledException(new InvalidOperationException("boom"));
        });
        // Exceptions are reported by their message alone.
        Assert.Equal("Crittercism breadcrumb: opened trophies\nCrittercism exception: boom\n", reports);
    }
}
