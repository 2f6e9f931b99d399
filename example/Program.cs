// Does the engine's part: sets the device, builds the scenes' objects and runs each script once.
using System;
using Klotski;
using PushSquares;
using UnityEngine;
using UnityEngine.UI;

// The height can come from the first argument; int.Parse throws on one that is not a number.
Screen.width = 1080;
Screen.height = args.Length > 0 ? int.Parse(args[0]) : 1920;
// World 1 gets 75 stars, above the 60 UNLOCK_STAR needs for world 2 and below world 3's 150.
for (int level = 1; level <= 25; level++)
    PlayerPrefs.SetInt("star_1_" + level, 3);
PlayerPrefs.SetInt("unlock_level_1", 25);
PlayerPrefs.SetInt("star_2_1", 2);
popStar.Config.IsFirst = false;
popStar.Config.SharedConfig.AdStatus = 2;

// Common goes first, since its components' Awake methods set the instance fields used below.
Scene.Common();
WorldController world = Scene.World();
// The stub's SendMessage also reaches non-public methods, so the protected Start runs.
world.gameObject.SendMessage("Start");
Debug.Log("Total stars: " + world.totalStarText.text);
for (int i = 0; i < 4; i++)
    Debug.Log("World " + (i + 1) + ": " + (world.lockItems[i].gameObject.activeSelf ? "locked" : world.currentLevels[i].text));
// Going by the tests, the argument counts from 0: StartWorld(1) opens world 2, and only if it is
// unlocked.
world.StartWorld(2);
world.StartWorld(1);
// Escape stays pressed in the stub until keyDown changes, so the level screen's Updates see it
// too.
Input.keyDown = KeyCode.Escape;
// The tests expect this to go Home; loading a scene empties the stub's object list but not the
// instance fields.
world.Update();

MainController main = Scene.Level();
main.gameObject.SendMessage("Start");
Debug.Log("Stars shown: " + Array.FindAll(main.stars, s => s.gameObject.activeSelf).Length);
Debug.Log("Layout scale: " + GameObject.Find("TileBack").transform.localScale.x);
Transform bar = new GameObject("Bar").transform;
// A new Transform sits at the origin, so undoing returns the bar to y = 0.
BarRegion.instance.MoveBar(bar, new Vector3(0, 2, 0));
main.OnUndoClick();
Debug.Log("Bar after undo: y = " + bar.position.y);
// The first Update pauses; the tests expect the second to do nothing while the dialog shows.
main.Update();
main.Update();
Debug.Log("Pause dialog shows: " + DialogController.instance.IsDialogShowing());
main.OnReplayClick();

MenuStateInGame.isLevel1 = true;
SquareCollisionDetector.SquareCollide listener = (square, other) => Debug.Log(square.gameObject.name + " touches " + other.gameObject.name);
SquareCollisionDetector.OnCollideEnter += listener;
SquareCollisionDetector.OnCollideExit += listener;
GameObject[] squares = Scene.Squares();
// The tests expect this touch to put the guide under Square1 at x = 3.
Scene.Touch(squares[0], squares[1]);
Debug.Log("Guide on: " + GameObject.Find("GuideObject").transform.parent.gameObject.name);
Scene.Touch(squares[1], squares[0]);
Scene.Touch(squares[1], squares[0], "OnTriggerExit2D");

// The objects that the scripts look up; blank clips stand for the art.
public static class Scene
{
    /// <summary>
    /// AddComponent runs the new component's Awake before returning it.
    /// </summary>
    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Common()
    {
        Add<AudioSource>("Music").gameObject.AddComponent<Music>().musicClips = new[] { new AudioClip { name = "MainMusic" } };
        Add<AudioSource>("Sound").gameObject.AddComponent<Sound>().buttonClips = new[] { new AudioClip { name = "Button" } };
        // Hidden until shown; index 0 is DialogType.Pause.
        var pause = new GameObject("PauseDialog");
        pause.SetActive(false);
        Add<DialogController>("DialogController").dialogs = new[] { pause };
        Add<BarRegion>("BarRegion");
    }

    public static WorldController World()
    {
        new GameObject("DDOL_Camera(Clone)");
        var world = Add<WorldController>("WorldController");
        world.totalStarText = Add<Text>("TotalStar");
        world.currentLevels = new Text[4];
        world.lockItems = new Image[4];
        for (int i = 0; i < 4; i++)
        {
            world.currentLevels[i] = Add<Text>("CurrentLevel" + i);
            world.lockItems[i] = Add<Image>("Lock" + i);
        }
        return world;
    }

    public static MainController Level()
    {
        new GameObject("TileBack");
        new GameObject("Header");
        new GameObject("Footer");
        Add<RectTransform>("TitleText").anchoredPosition = new Vector2(10, -60);
        Add<RectTransform>("Stars").anchoredPosition = new Vector2(10, -100);
        var main = Add<MainController>("MainController");
        main.stars = new[] { Add<Image>("Star0"), Add<Image>("Star1"), Add<Image>("Star2") };
        return main;
    }

    // GuideObject, and Square0 and Square1, which can touch each other.
    public static GameObject[] Squares()
    {
        Add<Animator>("GuideObject");
        var squares = new[] { Add<Collider2D>("Square0").gameObject, Add<Collider2D>("Square1").gameObject };
        // x = 3 is where the tests expect the guide after it moves onto Square1.
        squares[1].transform.position = new Vector3(3, 0, 0);
        foreach (var square in squares)
            square.AddComponent<SquareCollisionDetector>();
        return squares;
    }

    // A square's trigger meets the other's collider.
    public static void Touch(GameObject square, GameObject other, string message = "OnTriggerEnter2D") =>
        square.SendMessage(message, other.GetComponent<Collider2D>());
}
