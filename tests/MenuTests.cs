/*
 * Drives the menu, option and unlock scenes through Play and checks windows, scene loads, saved
 * values and the printed sound, URL, screenshot and share lines. The menu tests cover window
 * toggles and scene buttons, the play button's unlock milestones, rating and quitting, and the
 * Android share intent. The other tests cover the sound toggle and the timed character reveal with
 * its own share.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
    [Fact]
    public void MenuPlaysItsSoundAndOpensEachWindow()
    {
        // The menu sound plays on load unless sound_on is saved as 0.
        Assert.Contains("Sound played: menuSound", Play("load menu"));
        Assert.DoesNotContain("menuSound", Play("PlayerPrefs.SetInt sound_on 0", "load menu"));

        Play("UiManage.GoToOptionWindow");
        Assert.True(Named("Options").activeSelf);
        Play("UiManage.CloseOption");
        Assert.False(Named("Options").activeSelf);

        // Each scene button is pressed on a freshly loaded menu, because every press leaves the
        // menu for another scene.
        foreach (var (button, scene) in new[] { ("GoForRoulettePlay", "roulette"), ("GoToLeaderBoardWindow", "achievement"),
            ("GoToSound", "option"), ("GoToInfo", "info"), ("GoToHowToPlay", "howtoplay") })
        {
            Assert.Contains("Scene loaded: " + scene, Play("load menu", "UiManage." + button));
        }
    }

    [Fact]
    public void PlayButtonUnlocksOneMilestoneAtATime()
    {
        // A 600 high score meets the first milestone, so pressing play sets ul1, saves
        // indexPlayerulo 1, adds 1000 to the 250 candies (giving 1250) and loads scene 8 instead
        // of the game.
        Play("load menu", "PlayerPrefs.SetInt ca_highScore 600", "PlayerPrefs.SetInt ca_candies 250");
        Assert.Contains("Scene loaded: 8", Play("UiManage.LoadLevel1"));
        Assert.Equal(1, PlayerPrefs.GetInt("ul1"));
        Assert.Equal(1, PlayerPrefs.GetInt("indexPlayerulo"));
        Assert.Equal(1250, PlayerPrefs.GetInt("ca_candies"));

        PlayerPrefs.DeleteAll();
        // Even a 2600 high score unlocks only ul1 on one press.
        Play("load menu", "PlayerPrefs.SetInt ca_highScore 2600", "UiManage.LoadLevel1");
        Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("ul" + i)));

        // After three seconds the player is signed in; with ul2 to ul5 already set, play opens the
        // cloud save and goes to character selection.
        Play("load menu", "wait 3");
        for (int i = 2; i <= 5; i++) PlayerPrefs.SetInt("ul" + i, 1);
        string printed = Play("UiManage.LoadLevel1");
        Assert.Contains("SavedGameOpen", printed);
        Assert.Contains("Scene loaded: cSelection", printed);
    }

    [Fact]
    public void RateOpensTheStoreAndQuitAsksFirst()
    {
        Play("load menu");
        // Rate opens the address held in ANDROID_RATE_URL; quitting first shows ExitPanel, Cancel
        // hides it and OK quits.
        Assert.Contains("URL opened: " + Find<UiManage>().ANDROID_RATE_URL, Play("UiManage.PRessedRateButton"));
        Play("UiManage.QuitGame");
        Assert.True(Named("ExitPanel").activeSelf);
        Play("UiManage.ExitCancel");
        Assert.False(Named("ExitPanel").activeSelf);
        Assert.Contains("Quitting", Play("UiManage.ExitOk"));
    }

    [Fact]
    public void MenuShareSendsTheScreenshotOnce()
    {
        Play("load menu");
        // Two quick presses must yield a single screenshot and a single intent, and the screenshot
        // must lie under persistentDataPath.
        string printed = Play("UiManage.FBShareButton", "UiManage.FBShareButton", "wait 1");
        string path = Assert.Single(Regex.Matches(printed, "Screenshot taken: (.*)")).Groups[1].Value;
        Assert.True(File.Exists(path));
        Assert.StartsWith(Application.persistentDataPath, path);
        // The pattern (.|\n)* lets the capture run across line breaks to the end of the output.
        string intent = Assert.Single(Regex.Matches(printed, "Intent started: ((.|\n)*)")).Groups[1].Value;
        Assert.Contains("setAction(android.content.Intent.ACTION_SEND)", intent);
        Assert.Contains("setType(image/png)", intent);
        // The image goes as a FileProvider content URI whose authority is the package name plus
        // .fileprovider, with flag 1, Android's read-URI permission grant.
        Assert.Contains("EXTRA_STREAM, androidx.core.content.FileProvider.getUriForFile(com.unity3d.player.UnityPlayer.currentActivity, "
            + Application.identifier + ".fileprovider, java.io.File(" + path + "))) .addFlags(1)", intent);
        // Subject and text are read by printing UiManage's own fields, so the check follows
        // whatever those fields hold.
        Assert.Contains("EXTRA_SUBJECT, " + Play("UiManage.shareSubject").Trim(), intent);
        Assert.Contains("EXTRA_TEXT, " + Play("UiManage.shareMessage").Trim(), intent);
    }

    [Fact]
    public void SoundOptionTogglesFromTheSavedSetting()
    {
        // With no saved setting the button shows soundOn; Soundoff then acts as a toggle, first
        // stopping the Music source and saving 0, then playing the music clip and saving 1.
        Play("load option");
        var option = Find<optionManage>();
        Assert.Equal("soundOn", option.soundButton.image.overrideSprite.name);
        Assert.Contains("Sound stopped: Music", Play("optionManage.Soundoff"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound_on"));
        Assert.Equal("soundOff", option.soundButton.image.overrideSprite.name);
        Assert.Contains("Sound played: music", Play("optionManage.Soundoff"));
        Assert.Equal(1, PlayerPrefs.GetInt("sound_on"));
        Assert.Equal("soundOn", option.soundButton.image.overrideSprite.name);

        // With 0 saved, loading plays nothing and shows soundOff, and one press turns sound back
        // on.
        Assert.DoesNotContain("Sound played", Play("PlayerPrefs.SetInt sound_on 0", "load option"));
        Assert.Equal("soundOff", Find<optionManage>().soundButton.image.overrideSprite.name);
        Play("optionManage.Soundoff");
        Assert.Equal(1, PlayerPrefs.GetInt("sound_on"));
    }

    [Fact]
    public void UnlockRevealsTheCharacterOnItsTimeline()
    {
        // indexPlayerulo 3 picks Rizio as the character revealed in scene 8.
        Play("PlayerPrefs.SetInt indexPlayerulo 3", "load 8");
        var unlocking = Find<Unlocking>();
        float now = 0f;
        string revealed = "";
        // Each object is checked hidden 0.1 s before its time and shown 0.1 s after; now tracks
        // the elapsed time, so for Second the wait is 4 - 0.1 - 1.1 = 2.8 s.
        foreach (var (at, name) in new[] { (1f, "First"), (4f, "Second"), (8f, "Third"), (11f, "Rizio"), (12f, "Fourth") })
        {
            Play(Wait(at - 0.1f - now));
            Assert.False(Named(name).activeSelf, name);
            revealed += Play("wait 0.2");
            Assert.True(Named(name).activeSelf, name);
            now = at + 0.1f;
        }
        // The revealing sound is printed first, and a line for the reveal sound follows later.
        Assert.Matches("Sound played: revealing(.|\n)*Sound played: reveal\n", revealed);
        Assert.Equal("Rizio", unlocking.mioName.text);
        Assert.Equal(Color.green, unlocking.locker.color);

        // Select switches the shown character and name; indices 9 and -1 leave Mio Bro in place.
        Play("Unlocking.Select 5");
        Assert.True(Named("Mio Bro").activeSelf);
        Assert.False(Named("Rizio").activeSelf);
        Assert.Equal("Mio Bro", unlocking.mioName.text);
        Play("Unlocking.Select 9", "Unlocking.Select -1");
        Assert.True(Named("Mio Bro").activeSelf);
        Assert.Equal("Mio Bro", unlocking.mioName.text);

        // Leaving for character selection saves ul5 as 1.
        Assert.Contains("Scene loaded: cSelection", Play("Unlocking.GoToCharacterSelection"));
        Assert.Equal(1, PlayerPrefs.GetInt("ul5"));
    }

    [Fact]
    public void UnlockShareNamesTheRevealedCharacter()
    {
        // The share subject must end with the revealed character's name followed by Unlocked!.
        string printed = Play("PlayerPrefs.SetInt indexPlayerulo 3", "load 8", "Unlocking.FBShareButton", "wait 1");
        Assert.Matches("Intent started: .*EXTRA_STREAM, androidx.core.content.FileProvider.getUriForFile.* .addFlags.1.*EXTRA_SUBJECT, [^,]*Rizio Unlocked!", printed);
    }

    /// <summary>
    /// Invariant culture keeps a dot as the decimal separator in the wait command, whatever the
    /// machine's locale.
    /// </summary>
    static string Wait(float seconds) => "wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
