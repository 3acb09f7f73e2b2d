// The scenes as Unity would load them: each scene's objects, carrying the fields that the scripts read.
// Missing art (clips, sprites, materials) is a blank placeholder object with a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly string[] characters = { "Mio", "Saimo", "Rippo", "Rizio", "Maiser", "Mio Bro" };

    /// <summary>cSelection, roulette, info and howtoplay have no objects: their scripts are not in the game's sources.</summary>
    public static void Build(string name)
    {
        switch (name)
        {
            case "menu": Menu(); break;
            case "option": Music(null); break;
            case "achievement": Achievement(); break;
            case "8": Unlock(); break;
            case "game": Game(); break;
        }
    }

    static void Menu()
    {
        var menu = new GameObject("Menu").AddComponent<UiManage>();
        menu.option = Made("Options", false);
        menu.exitPanel = Made("ExitPanel", false);
        menu.audioSource = menu.gameObject.AddComponent<AudioSource>();
        menu.menuSound = Named<AudioClip>("menuSound");
        Music(menu.option.transform);
        new GameObject("PlayGames").AddComponent<LeaderboardSiginMenu>();
    }

    static void Music(Transform buttonParent)
    {
        var music = new GameObject("Music");
        music.AddComponent<AudioSource>().clip = Named<AudioClip>("music");
        var option = music.AddComponent<optionManage>();
        GameObject button = Made("SoundButton", true, buttonParent);
        option.soundButton = button.AddComponent<Button>();
        option.soundButton.image = button.AddComponent<Image>();
        option.soundOn = Named<Sprite>("soundOn");
        option.soundOff = Named<Sprite>("soundOff");
    }

    static void Achievement()
    {
        new GameObject("PlayGames").AddComponent<LeaderboardSiginMenu>();
        var check = new GameObject("SaveCheck").AddComponent<test>();
        check.t = check.gameObject.AddComponent<Text>();
    }

    static void Unlock()
    {
        var unlocking = new GameObject("Models").AddComponent<Unlocking>();
        foreach (string character in characters) Made(character, true, unlocking.transform);
        unlocking.First = Made("First", false);
        unlocking.Second = Made("Second", false);
        unlocking.Third = Made("Third", false);
        unlocking.Fourth = Made("Fourth", false);
        unlocking.clickButton = new GameObject("ClickButton").AddComponent<Button>();
        unlocking.mioName = new GameObject("MioName").AddComponent<Text>();
        unlocking.locker = new GameObject("Locker").AddComponent<Text>();
        unlocking.audioSource = unlocking.gameObject.AddComponent<AudioSource>();
        unlocking.revealing = Named<AudioClip>("revealing");
        unlocking.reveal = Named<AudioClip>("reveal");
    }

    static void Game()
    {
        var platform = new GameObject("Platform");
        var body = platform.AddComponent<Rigidbody>();
        body.isKinematic = true;
        body.useGravity = false;
        GameObject trigger = Made("Trigger", true, platform.transform);
        trigger.AddComponent<Collider>();
        trigger.AddComponent<TriggerChecker>();

        var spawner = new GameObject("PlatformSpawner").AddComponent<PlatformSpawner>();
        spawner.platform = platform;
        spawner.candy = Prefab("Candy");
        spawner.candyBig = Prefab("CandyBig");
        spawner.candyLove = Prefab("CandyLove");
        spawner.candyLog = Prefab("CandyLog");

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(-5f, 7f, -5f);
        var follow = camera.AddComponent<FollowMio>();
        follow.rateofChange = 2f;
        GameObject[] mios = characters.Select(n => Made(n, false)).ToArray();
        foreach (GameObject mio in mios)
        {
            mio.tag = "Mio";
            mio.AddComponent<Collider>();
            mio.transform.position = new Vector3(0f, 1f, 0f);
        }
        (follow.mio, follow.mio2, follow.mio3, follow.mio4, follow.mio5, follow.mio6) = (mios[0], mios[1], mios[2], mios[3], mios[4], mios[5]);
        var weather = camera.AddComponent<weatherScript>();
        (weather.skyOne, weather.skyTwo, weather.skyThree, weather.skyFour, weather.skyFive) =
            (Named<Material>("skyOne"), Named<Material>("skyTwo"), Named<Material>("skyThree"), Named<Material>("skyFour"), Named<Material>("skyFive"));

        new GameObject("GameManager").AddComponent<GameManager>();
        var score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        score.audioSource = score.gameObject.AddComponent<AudioSource>();
        score.NewScore = Named<AudioClip>("NewScore");
        score.fall = Named<AudioClip>("fall");
        var ui = new GameObject("UI").AddComponent<UIManager>();
        ui.startPanel = Made("StartPanel", true, ui.transform);
        ui.gameOverPanel = Made("GameOverPanel", false, ui.transform);
        new GameObject("PlayGames").AddComponent<LeaderboardSiginMenu>();
    }

    static GameObject Made(string name, bool active, Transform parent = null)
    {
        var made = new GameObject(name);
        made.transform.parent = parent;
        made.SetActive(active);
        return made;
    }

    /// <summary>A prefab is kept out of the scene; only its clones are in it.</summary>
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        Engine.objects.Remove(prefab);
        return prefab;
    }

    static T Named<T>(string name) where T : Object, new() => new T { name = name };
}
