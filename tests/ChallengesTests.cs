using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChallengesTests : SceneTest
{
    static string LoadScene(string nickname)
    {
        return Capture(() =>
        {
            Scene.Build();
            // Set between Build and the run, so the nickname is in place when the form is posted;
            // an empty one leaves the nickname field out of the form, as the two logs checked
            // below show.
            Singleton<ApplicationManager>.Instance.CurrentPlayer.nickname = nickname;
            Host.Run(1);
        });
    }

    [Fact]
    public void ListShowsTheServersChallengesInOrder()
    {
        string log = LoadScene("");
        Player player = Singleton<ApplicationManager>.Instance.CurrentPlayer;
        ThemeInfo theme = Singleton<SettingsManager>.Instance.CurrentTheme;

        Assert.Equal(2, GameObject.Find("Challenge Content").transform.childCount);
        var won = Scene.Children<ChallengeCell>("Challenge Content")[0];
        var yourTurn = Scene.Children<ChallengeCell>("Challenge Content")[1];
        Assert.Equal(("Ada", "You Won", "M", theme.tealColor), (won.nameText.text, won.statusText.text, won.gameModeIcon.text, won.ring.color));
        Assert.Equal(("Grace", "Your Turn", "N", theme.secondaryTextColor), (yourTurn.nameText.text, yourTurn.statusText.text, yourTurn.gameModeIcon.text, yourTurn.ring.color));
        // Texture names are the requested URL, so these endings show which avatar each cell
        // downloaded.
        Assert.EndsWith("/avatars/ada.png", won.imageDownloader.GetComponent<RawImage>().texture.name);
        Assert.EndsWith("/avatars/grace.png", yourTurn.imageDownloader.GetComponent<RawImage>().texture.name);

        Assert.Equal("https://api.game-studio.example/avatars/me.png", player.avatarURL);
        Assert.Equal(player.avatarURL, Scene.Get<RawImage>("Player Avatar").texture.name);
        Assert.Equal(new Vector2(0, 0), Scene.Get<RectTransform>("Challenge List").anchoredPosition);
        Assert.Contains("Server got form: udid=" + player.GetUniqueIdentifier() + "&avatar=&device_token=&version=2.3.3\n", log);

        Host.Clear();
        Assert.Contains("&nickname=Ann&avatar=", LoadScene("Ann"));
    }

    [Fact]
    public void UnreachableServerLeavesTheListHidden()
    {
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
        closed.Stop();

        string log = LoadScene("");
        Assert.Equal(0, GameObject.Find("Challenge Content").transform.childCount);
        Assert.Equal(new Vector2(0, -960), Scene.Get<RectTransform>("Challenge List").anchoredPosition);
        Assert.Contains("Warning: WWW Error: ", log);
    }

    [Fact]
    public void TappedCellHandsItsChallengeToTheTrophiesPanel()
    {
        LoadScene("");
        Scene.Children<ChallengeCell>("Challenge Content")[1].OpenChallenge();
        Assert.Equal("Grace", (string)Scene.Get<TransitionPanel>("Trophies Panel").Challenge["sent_by"]["name"]);
    }
}
