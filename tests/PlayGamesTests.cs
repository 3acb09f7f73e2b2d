/*
 * Checks the Google Play Games flow: timed sign-in from the menu, the leaderboard button, how the
 * cloud save merges with local PlayerPrefs, achievements and the save-check screen. Outcomes are
 * read from PlayerPrefs and from the lines these calls print.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayGamesTests : Session
{
    /// <summary>
    /// Collects, in printed order, the two-digit suffix of each achievement id reported at 100
    /// percent progress.
    /// </summary>
    static string[] Reported(string printed) =>
        Regex.Matches(printed, @"Achievement YOUR_ACHIEVEMENT_ID_(\d\d) 100: reported").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void SignInComesAfterTwoAndAHalfSecondsAndReadsTheCloudSave()
    {
        // Sign-in happens between 2.4 and 2.6 seconds after the menu loads, and the cloud save is
        // opened after it.
        Play("load menu", "wait 2.4");
        Assert.False(Social.localUser.authenticated);
        string signedIn = Play("wait 0.2");
        Assert.True(Social.localUser.authenticated);
        Assert.Matches(@"Signed in: [^\n]*\n(.*\n)*SavedGameOpen", signedIn);

        // OpenSave true stores 900 and 80 in the cloud; after these are lowered locally, Login
        // reads the save back and restores them.
        Play("PlayerPrefs.SetInt ca_highScore 900", "PlayerPrefs.SetInt ca_eatc 80", "LeaderboardSiginMenu.OpenSave true",
            "PlayerPrefs.SetInt ca_highScore 100", "PlayerPrefs.SetInt ca_eatc 10", "LeaderboardSiginMenu.Login");
        Assert.Equal(900, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(80, PlayerPrefs.GetInt("ca_eatc"));
    }

    [Fact]
    public void LeaderboardButtonSignsInFirst()
    {
        Play("load menu");
        string first = Play("LeaderboardSiginMenu.ShowLeaderBoardMenu");
        Assert.Contains("Signed in: ", first);
        Assert.DoesNotContain("Leaderboards shown", first);
        Assert.Contains("Leaderboards shown", Play("LeaderboardSiginMenu.ShowLeaderBoardMenu"));
    }

    [Fact]
    public void CloudSaveKeepsTheHigherValues()
    {
        Play("load achievement", "PlayerPrefs.SetInt ca_highScore 1200", "PlayerPrefs.SetInt ca_eatc 45");
        // While signed out, both calls try to open the save but never receive it.
        string signedOut = Play("test.StoreY", "test.LoadY");
        Assert.Contains("OpenSave", signedOut);
        Assert.DoesNotContain("SavedGameOpen", signedOut);

        Play("wait 3");
        Assert.Equal(1200, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(45, PlayerPrefs.GetInt("ca_eatc"));
        // Once signed in, the stored save is 7 bytes long.
        Assert.Matches(@"Saved game \S+: 7 bytes", Play("test.StoreY"));

        // Loading replaces local values only when the cloud's are higher in both: 1000/40 loses to
        // 1200/45, 1300/45 is kept, and 1000/50 is kept whole because 50 beats 45.
        Play("PlayerPrefs.SetInt ca_highScore 1000", "PlayerPrefs.SetInt ca_eatc 40", "test.LoadY");
        Assert.Equal(1200, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(45, PlayerPrefs.GetInt("ca_eatc"));

        Play("PlayerPrefs.SetInt ca_highScore 1300", "test.LoadY");
        Assert.Equal(1300, PlayerPrefs.GetInt("ca_highScore"));
        Play("PlayerPrefs.SetInt ca_highScore 1000", "PlayerPrefs.SetInt ca_eatc 50", "test.LoadY");
        Assert.Equal(1000, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(50, PlayerPrefs.GetInt("ca_eatc"));
    }

    [Fact]
    public void AchievementsFollowTheSavedAndTheRunValues()
    {
        Play("load menu", "wait 3", "PlayerPrefs.SetInt ca_highScore 1600", "PlayerPrefs.SetInt ca_eatc 2600");
        // A 1600 high score and 2600 eaten report exactly these nine ids, in this order.
        Assert.Equal(new[] { "01", "02", "05", "06", "07", "08", "11", "12", "13" }, Reported(Play("LeaderboardSiginMenu.CheckAchievements")));

        Play("load game", "ScoreManager.score 1050");
        string[] run = Reported(Play("LeaderboardSiginMenu.CheckAchievements2"));
        // A run score of 1050 reports ids 25 to 28 among 25 to 33.
        Assert.Equal(new[] { "25", "26", "27", "28" }, run.Where(id => string.CompareOrdinal(id, "25") >= 0 && string.CompareOrdinal(id, "33") <= 0));

        // After Clear the player is signed out, so nothing is reported and the refusal is printed.
        GooglePlayGames.PlayGamesPlatform.Clear();
        string signedOut = Play("LeaderboardSiginMenu.CheckAchievements");
        Assert.Empty(Reported(signedOut));
        Assert.Contains("refused", signedOut);
    }

    [Fact]
    public void SaveCheckScreenShowsThePlayerAndItsOwnSlot()
    {
        Play("load menu", "wait 3", "PlayerPrefs.SetInt ca_highScore 300", "PlayerPrefs.SetInt ca_eatc 12", "load achievement");
        var check = Find<test>();
        // The screen shows the user name, three spaces and the id.
        Assert.Equal(Social.localUser.userName + "   " + Social.localUser.id, check.t.text);

        // OpenSave true writes a 6-byte save to the RunningMioValuew slot; OpenSave false reads it
        // back, restoring 300 over the local 0 and showing the high score and eat count joined by
        // three dots.
        string printed = Play("test.OpenSave true", "PlayerPrefs.SetInt ca_highScore 0", "test.OpenSave false");
        Assert.Contains("Saved game RunningMioValuew: 6 bytes", printed);
        Assert.Equal("300...12", check.t.text);
        Assert.Equal(300, PlayerPrefs.GetInt("ca_highScore"));

        Assert.Contains("Scene loaded: menu", Play("test.ReturnM"));
    }
}
