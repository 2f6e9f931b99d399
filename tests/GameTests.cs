using System;
using System.IO;
using Klotski;
using PushSquares;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Config = popStar.Config;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a new device and reads what the stand-ins log.
public class GameTests : IDisposable
{
    readonly StringWriter log = new();

    public GameTests()
    {
        // Clearing the scene before Console.SetOut keeps its log line out of this test's log.
        SceneManager.LoadScene("");
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
        Config.IsFirst = false;
        Config.SharedConfig.AdStatus = 2;
        Config.SharedConfig.IsDebug = false;
        Input.keyDown = KeyCode.None;
        MenuStateInGame.isLevel1 = false;
        // Common runs after the resets so its Awake methods set fresh instance fields.
        Scene.Common();
    }

    public void Dispose()
    {
        // Removing a handler that was never added does nothing, so tests that never subscribe are
        // unaffected.
        SquareCollisionDetector.OnCollideEnter -= Listen;
        SquareCollisionDetector.OnCollideExit -= Listen;
    }

    static void Listen(Transform square, Transform other) => Debug.Log(square.gameObject.name + ">" + other.gameObject.name);

    // World 1's unlock level and levels with 3 stars; the total and the worlds open.
    [Theory]
    [InlineData(20, 20, false, 60, 2)]
    [InlineData(19, 20, false, 57, 1)]
    [InlineData(40, 0, true, 0, 4)]
    public void WorldScreenOpens(int unlockLevel, int starredLevels, bool debug, int total, int worlds)
    {
        // In the first case 20 × 3 = 60 stars meet world 2's unlock; in the second only 19 levels
        // count, 57 stars and one world; debug opens all four with no stars.
        PlayerPrefs.SetInt("unlock_level_1", unlockLevel);
        for (int level = 1; level <= starredLevels; level++)
            PlayerPrefs.SetInt("star_1_" + level, 3);
        Config.SharedConfig.IsDebug = debug;
        var world = Scene.World();
        world.gameObject.SendMessage("Start");
        Assert.False(GameObject.Find("DDOL_Camera(Clone)"));
        Assert.Equal(total.ToString(), world.totalStarText.text);
        Assert.Equal(worlds, LevelController.GetUnlockWorld());
        for (int i = 0; i < 4; i++)
        {
            // Locked worlds show nothing; world 1 shows its unlock level capped at 30, so 40 gives
            // 30/30, and other open worlds show 1/30.
            Assert.Equal(i >= worlds ? "" : (i == 0 ? Math.Min(unlockLevel, 30) : 1) + "/30", world.currentLevels[i].text);
            Assert.Equal(i >= worlds, world.lockItems[i].gameObject.activeSelf);
        }
        Assert.Equal("Music: MainMusic\nAd: banner\n", log.ToString());
    }

    [Theory]
    [InlineData(2, 2)]
    [InlineData(1, 1)]
    public void StartWorldOpensOnlyAnUnlockedWorld(int unlockWorld, int currentWorld)
    {
        // StartWorld(1) aims at world 2, so it opens only when two worlds are unlocked.
        LevelController.SetUnlockWorld(unlockWorld);
        Scene.World().StartWorld(1);
        Assert.Equal(currentWorld, LevelController.GetCurrentWorld());
        Assert.Equal(currentWorld == 2, log.ToString().Contains("Scene loaded: Klotski/_Scenes/SelectLevel"));
    }

    // Each band's top height at width 100, and one above.
    [Theory]
    [InlineData(189, 1, -60, -100)]
    [InlineData(205, 0.9f, -60, -100)]
    [InlineData(216, 0.85f, -72, -117)]
    [InlineData(217, 0.82f, -45, -110)]
    public void LevelScreenOpens(int height, float scale, float titleY, float starsY)
    {
        // At width 100, heights up to 189 give scale 1, up to 205 give 0.9, up to 216 give 0.85,
        // and 217 gives 0.82 with new title and stars offsets.
        Screen.width = 100;
        Screen.height = height;
        // Two stars on world 1 level 1, the default current level, light the first two of three.
        PlayerPrefs.SetInt("star_1_1", 2);
        var main = Scene.Level();
        main.gameObject.SendMessage("Start");
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(main.stars, s => s.gameObject.activeSelf));
        foreach (var name in new[] { "TileBack", "Header", "Footer" })
            Assert.Equal(scale, GameObject.Find(name).transform.localScale.y);
        Assert.Equal(new Vector2(10, titleY), GameObject.Find("TitleText").GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(new Vector2(10, starsY), GameObject.Find("Stars").GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal("Music: MainMusic\nAd: banner\n", log.ToString());
    }

    // While the pause dialog shows, Escape neither pauses again nor goes home.
    [Fact]
    public void EscapeGoesHomeOrPauses()
    {
        // Escape stays pressed for every Update below.
        Input.keyDown = KeyCode.Escape;
        var world = Scene.World();
        // Goes Home, which empties the scene list; Scene.Level then builds the level screen fresh.
        world.Update();
        var main = Scene.Level();
        main.Update();
        Assert.True(DialogController.instance.IsDialogShowing());
        // Both Updates meet the showing pause dialog, so the expected log gains nothing after the
        // pause ad.
        main.Update();
        world.Update();
        Assert.Equal("Sound: Button\nScene loaded: Home\nAnalytics: page end UnblockGame\n"
            + "Sound: Button\nAd: interstitial KlotskiGamePause\n", log.ToString());
    }

    [Theory]
    [InlineData(true, 2)]
    [InlineData(false, 1)]
    public void NoAdsOnFirstRunOrOtherAdStatus(bool first, int adStatus)
    {
        Config.IsFirst = first;
        Config.SharedConfig.AdStatus = adStatus;
        Scene.World().gameObject.SendMessage("Start");
        var main = Scene.Level();
        main.gameObject.SendMessage("Start");
        main.OnBackClick();
        Assert.DoesNotContain("Ad:", log.ToString());
    }

    [Fact]
    public void ReplayReloadsMain()
    {
        // Replay works without Start having run.
        Scene.Level().OnReplayClick();
        Assert.Equal("Sound: Button\nScene loaded: Klotski/_Scenes/Main\n", log.ToString());
    }

    [Fact]
    public void UndoTakesBackTheLastMove()
    {
        var main = Scene.Level();
        var bar = new GameObject("Bar").transform;
        BarRegion.instance.MoveBar(bar, new Vector3(0, 1, 0));
        BarRegion.instance.MoveBar(bar, new Vector3(0, 2, 0));
        main.OnUndoClick();
        Assert.Equal(1, bar.position.y);
        // Undo on an empty stack does nothing, so the bar stays at its starting y of 0.
        main.OnUndoClick();
        main.OnUndoClick();
        Assert.Equal(0, bar.position.y);
    }

    [Fact]
    public void SquaresRaiseEvents()
    {
        SquareCollisionDetector.OnCollideEnter += Listen;
        SquareCollisionDetector.OnCollideExit += Listen;
        var squares = Scene.Squares();
        Scene.Touch(squares[0], squares[1]);
        Scene.Touch(squares[1], squares[0], "OnTriggerExit2D");
        Assert.Equal("Square0>Square1\nSquare1>Square0\n", log.ToString());
        // Without isLevel1 the guide never gets a parent.
        Assert.Null(GameObject.Find("GuideObject").transform.parent);
    }

    [Fact]
    public void GuideMovesOntoSquare1ThenEnds()
    {
        MenuStateInGame.isLevel1 = true;
        var squares = Scene.Squares();
        var guide = GameObject.Find("GuideObject").transform;
        // No listener is subscribed yet, and the guide stays unparented.
        Scene.Touch(squares[0], squares[1]);
        Assert.Null(guide.parent);
        SquareCollisionDetector.OnCollideEnter += Listen;
        Scene.Touch(squares[0], squares[1]);
        Assert.Equal((3f, squares[1].transform), (guide.position.x, guide.parent));
        Assert.True(MenuStateInGame.touchSquare);
        // Square1 touching Square0 ends the guide: it plays Idle and both flags clear.
        Scene.Touch(squares[1], squares[0]);
        Assert.EndsWith("GuideObject plays Idle\n", log.ToString());
        Assert.False(MenuStateInGame.isLevel1 || MenuStateInGame.touchSquare);
    }
}
