/*
 * Exercises the game scene end to end: each test sends text commands through Play, such as loading
 * a scene, calling a method, setting a field or advancing time with wait. It then checks live
 * objects, components and PlayerPrefs. The tests cover the start and game-over flow, the platform
 * chain and its treats, platforms falling after the character leaves, the camera's easing, the
 * skybox choice and score storage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Session
{
    /// <summary>
    /// Matches the platform placed in the scene and every spawned copy, whose name carries the
    /// "(Clone)" suffix, so counts and the neighbour walk below cover the whole chain; the walk
    /// assumes that list order is spawn order.
    /// </summary>
    static List<GameObject> Platforms() =>
        Engine.objects.Where(o => o.name == "Platform" || o.name == "Platform(Clone)").ToList();

    [Fact]
    public void GameStartsThenEndsWithTheScoreStored()
    {
        Play("load game", "GameManager.StartGame");
        Assert.False(Named("StartPanel").activeSelf);
        Assert.False(Named("GameOverPanel").activeSelf);

        // PlayerPrefs start empty in each test, so a final score of 7 is stored both as the last
        // score and as the new high score.
        Play("ScoreManager.score 7", "GameManager.GameOver");
        Assert.True(Named("GameOverPanel").activeSelf);
        Assert.Equal(7, PlayerPrefs.GetInt("ca_score"));
        Assert.Equal(7, PlayerPrefs.GetInt("ca_highScore"));
    }

    [Fact]
    public void PlatformsChainOneWidthApartWithTreatsAbove()
    {
        Play("load game");
        // Right after loading, before spawning starts, the chain already holds 21 platforms.
        Assert.Equal(21, Platforms().Count);

        Play("PlatformSpawner.StartSpawningPlatforms", "wait 2");
        // About two seconds of spawning adds roughly ten more, and the range allows one either way
        // around the two-second mark.
        Assert.InRange(Platforms().Count, 30, 32);
        // Once gameOver is set, a further second adds no platform, so the spawner stops on the
        // flag.
        Play("wait 58", "PlatformSpawner.gameOver true");
        int stopped = Platforms().Count;
        Play("wait 1");
        Assert.Equal(stopped, Platforms().Count);

        List<GameObject> platforms = Platforms();
        float size = platforms[0].transform.localScale.x;
        var zSteps = new List<Vector3>();
        // Each platform must sit exactly one platform width (the first platform's x scale) from
        // the previous one, along +x or +z with no change in height; with width 1, only steps (1,
        // 0, 0) and (0, 0, 1) pass, and the comparisons are exact.
        for (int i = 1; i < platforms.Count; i++)
        {
            Vector3 step = platforms[i].transform.position - platforms[i - 1].transform.position;
            Assert.True(step.y == 0 && ((step.x == size && step.z == 0) || (step.z == size && step.x == 0)), "step " + step);
            // zSteps keeps the position of each platform reached by a step along z, for the treat
            // check below.
            if (step.z == size) zSteps.Add(platforms[i].transform.position);
        }
        string[] treats = { "Candy(Clone)", "CandyBig(Clone)", "CandyLove(Clone)", "CandyLog(Clone)" };
        // Every placed treat must be one of the four spawned kinds and stand exactly one unit
        // above some platform.
        List<GameObject> placed = Engine.objects.Where(o => o.name.StartsWith("Candy")).ToList();
        Assert.All(placed, treat =>
        {
            Assert.Contains(treat.name, treats);
            Assert.Contains(platforms, p => (p.transform.position + new Vector3(0, 1, 0)).Equals(treat.transform.position));
        });
        // Every treat, big and love candies included, can stand on a z step.
        Assert.All(treats, name => Assert.Contains(placed, t => t.name == name && zSteps.Contains(t.transform.position - new Vector3(0, 1, 0))));
    }

    [Fact]
    public void PlatformFallsOnlyAfterTheCharacterLeavesIt()
    {
        Play("load game");
        GameObject platform = Find<TriggerChecker>().transform.parent.gameObject;
        var body = platform.GetComponent<Rigidbody>();

        // An exit by an object named Trigger leaves the platform held even after three seconds;
        // only the exit of Rippo starts the fall.
        Play("TriggerChecker.OnTriggerExit Trigger", "wait 3");
        Assert.True(body.isKinematic);
        Assert.False(body.useGravity);

        // Timed from the Rippo exit, the platform is still held at 0.1 s, falling by 0.25 s, still
        // present at 2.05 s and destroyed by 2.35 s, after which it compares equal to null and is
        // gone from Engine.objects.
        Play("TriggerChecker.OnTriggerExit Rippo", "wait 0.1");
        Assert.True(body.isKinematic);
        Play("wait 0.15");
        Assert.True(body.useGravity);
        Assert.False(body.isKinematic);
        Play("wait 1.8");
        Assert.True(platform != null);
        Play("wait 0.3");
        Assert.True(platform == null);
        Assert.DoesNotContain(platform, Engine.objects);
    }

    [Fact]
    public void CameraEasesAfterTheChosenCharacter()
    {
        // playerno 2 makes the camera follow mio3 and hides mio; offset is the character-to-camera
        // distance at load, which the camera is expected to restore.
        Play("PlayerPrefs.SetInt playerno 2", "load game");
        var follow = Find<FollowMio>();
        Assert.True(follow.mio3.activeSelf);
        Assert.False(follow.mio.activeSelf);
        Vector3 offset = follow.mio3.transform.position - follow.transform.position;

        // After the character jumps to (6, 1, 3), the camera, taken to start at x = -5, first
        // moves only part of the way, so it eases rather than snaps; six seconds later it is back
        // within 0.01 of the kept offset.
        Play("FollowMio.mio3.transform.position 6 1 3");
        float moved = follow.transform.position.x - (-5f);
        Assert.InRange(moved, 0.01f, 1f);
        Play("wait 6");
        Vector3 gap = follow.mio3.transform.position - offset - follow.transform.position;
        Assert.True(System.Math.Abs(gap.x) + System.Math.Abs(gap.y) + System.Math.Abs(gap.z) < 0.01f, "gap " + gap);

        Vector3 stayed = follow.transform.position;
        // With gameOver set, later moves of the character no longer pull the camera.
        Play("FollowMio.gameOver true", "FollowMio.mio3.transform.position 20 1 20", "wait 1");
        Assert.Equal(stayed, follow.transform.position);

        // With no saved choice, the default character mio is shown instead.
        PlayerPrefs.DeleteAll();
        Play("load game");
        Assert.True(Find<FollowMio>().mio.activeSelf);
        Assert.False(Find<FollowMio>().mio3.activeSelf);
    }

    [Fact]
    public void SkyIsOneOfTheFive()
    {
        Play("load game");
        var weather = Find<weatherScript>();
        // The scene's skybox must be one of the five materials held by weatherScript.
        Assert.Contains(RenderSettings.skybox, new[] { weather.skyOne, weather.skyTwo, weather.skyThree, weather.skyFour, weather.skyFive });
    }

    [Fact]
    public void ScoringKeepsTheHighScoreAndTheEatTotal()
    {
        // Scores add 1 + 2 + 5 = 8, and calling countEating twice gives an eat count of 2.
        Play("load game", "ScoreManager.incrementScoreByOne", "ScoreManager.incrementScoreByTwo", "ScoreManager.incrementScoreByFive",
            "ScoreManager.countEating", "ScoreManager.countEating");
        var score = Find<ScoreManager>();
        Assert.Equal(8, score.score);
        Assert.Equal(2, score.eat);

        // The first store writes 8 as both last and high score without the NewScore sound, and
        // adds the eat count to the saved total, 0 + 2 = 2.
        Assert.DoesNotContain("NewScore", Play("ScoreManager.storeScore"));
        Assert.Equal(8, PlayerPrefs.GetInt("ca_score"));
        Assert.Equal(8, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("ca_eatc"));

        // Beating a stored high score of 8 with 20 plays NewScore, and the unchanged eat count of
        // 2 is added again, giving 4.
        Assert.Contains("Sound played: NewScore", Play("ScoreManager.score 20", "ScoreManager.storeScore"));
        Assert.Equal(20, PlayerPrefs.GetInt("ca_highScore"));
        Assert.Equal(4, PlayerPrefs.GetInt("ca_eatc"));

        // With sound_on at 0, a new high score is still saved but no sound plays.
        Assert.DoesNotContain("NewScore", Play("PlayerPrefs.SetInt sound_on 0", "ScoreManager.score 30", "ScoreManager.storeScore"));
        Assert.Equal(30, PlayerPrefs.GetInt("ca_highScore"));

        // A lower score replaces the last score but leaves the high score at 30.
        Play("ScoreManager.score 5", "ScoreManager.storeScore");
        Assert.Equal(5, PlayerPrefs.GetInt("ca_score"));
        Assert.Equal(30, PlayerPrefs.GetInt("ca_highScore"));
    }
}
