// The example: a console stand-in for Unity's player. It makes each scene's objects in code, as the
// scenes (not in the project) hold them, with the scripts' fields set as the Inspector sets them, and
// plays the game with commands typed one a line; see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The build list, whose order gives each scene its index: intro is 0 and is loaded first by
    /// Host.Start, and level1 to level28 follow at 8 to 35, so level12 is index 19 (8 + 11).
    /// </summary>
    public static readonly string[] Scenes = new[] { "intro", "Main", "gamemode", "levelmenu", "freemenu", "freemode1", "freemode2", "drift" }
        .Concat(Enumerable.Range(1, 28).Select(n => "level" + n)).ToArray();

    // The scene's UI buttons: the object whose being active puts each on screen, its label, what it calls.
    private static readonly List<(GameObject owner, string label, Action click)> buttons = new List<(GameObject, string, Action)>();

    /// <summary>
    /// Reads commands until input ends, when ReadLine gives null, and runs each through Run.
    /// </summary>
    public static void Main()
    {
        // Start must come first, so that a scene exists and its buttons are registered before any
        // command looks for them.
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        // Restarts on scene 0 with Fill as the scene maker; Host.Start also clears saved
        // preferences and sets the game clock to zero.
        Host.Start(Scenes, Fill);
    }

    // Runs one frame in which the command acts (show acts without a frame, wait runs its frames).
    public static void Run(string line)
    {
        // Splits on single spaces, so a doubled space gives an empty word: "tap 1  2" has four
        // words and fails the tap check.
        var words = line.Trim().Split(' ');
        // Joins the remaining words again, so a label with spaces such as "More Games" is matched
        // whole.
        var rest = string.Join(" ", words.Skip(1));
        // Stays null for tap and key, which only queue input that the next frame reads.
        Action act = null;
        switch (words[0])
        {
            case "":
                // A blank line runs no frame.
                return;
            case "show":
                Show();
                return;
            case "press":
                // The press is deferred into the frame's input step, so the button acts after
                // Start and before Update, like the other input.
                act = () =>
                {
                    // Takes the first button with this label whose owner is active; with no match,
                    // FirstOrDefault gives the default tuple, whose click is null.
                    var button = buttons.FirstOrDefault(b => b.label == rest && b.owner.activeInHierarchy);
                    // A null click is how the default tuple from a failed match shows up.
                    if (button.click == null)
                    {
                        Console.WriteLine("no button " + rest + " on screen");
                        return;
                    }
                    button.click();
                };
                break;
            case "tap":
                // Coordinates are read from the screen's top left; GUI.Button checks them during
                // this frame's OnGUI, and the frame clears them at its end.
                if (words.Length != 3 || !TryNumber(words[1], out var x) || !TryNumber(words[2], out var y))
                {
                    Console.WriteLine("tap takes X Y");
                    return;
                }
                Host.Touch(x, y);
                break;
            case "click":
                // Only one name is given, so Contact passes null as the second object, and this
                // lambda ignores it.
                act = () => Contact(new[] { rest }, (touched, none) => Host.Click(touched));
                break;
            case "key":
                // The name must match a KeyCode member exactly, with case, as in "key Escape".
                if (!Enum.TryParse<KeyCode>(rest, out var key))
                {
                    Console.WriteLine("no key " + rest);
                    return;
                }
                // The key counts as pressed only during the next frame; Host.Frame clears it at
                // the end of that frame.
                Host.PressKey(key);
                break;
            case "enter":
            case "exit":
            case "hit":
                // Needs exactly two object names; each may be a path "parent/child", because
                // Contact looks them up with GameObject.Find.
                if (words.Length != 3)
                {
                    Console.WriteLine(words[0] + " takes OBJECT OTHER");
                    return;
                }
                // The command word picks which Host contact runs: trigger enter, trigger exit or
                // collision.
                Action<GameObject, GameObject> contact = words[0] == "enter" ? Host.Enter : words[0] == "exit" ? Host.Exit : Host.Hit;
                // The objects are looked up inside the frame's input step, after that frame's
                // Start calls.
                act = () => Contact(words.Skip(1).ToArray(), contact);
                break;
            case "wait":
                if (words.Length != 2 || !TryNumber(words[1], out var seconds))
                {
                    Console.WriteLine("wait takes SECONDS");
                    return;
                }
                // Runs round(seconds / 0.02) frames, so wait 1 runs 50 frames. Wait 0.01 gives
                // 0.5, which Math.Round takes to the even 0, so no frame runs; a negative wait
                // also runs none.
                for (int frame = 0; frame < Math.Round(seconds / Host.FrameLength); frame++)
                {
                    // Frames with no input, so Start, Update, coroutines and OnGUI go on as time
                    // passes.
                    Host.Frame();
                }
                return;
            default:
                Console.WriteLine("unknown command " + words[0]);
                return;
        }
        // Exactly one frame for press, tap, click, key, enter, exit and hit.
        Host.Frame(act);
    }

    // Finds the named active objects and acts on them, or says which one it can't find.
    private static void Contact(string[] names, Action<GameObject, GameObject> contact)
    {
        // Find sees only active objects, so an inactive one is reported as missing too.
        var found = names.Select(GameObject.Find).ToArray();
        // The first null gives the first name that was not found; later names are not checked.
        var missing = Array.IndexOf(found, null);
        if (missing >= 0)
        {
            Console.WriteLine("no active object " + names[missing]);
            return;
        }
        // With one name the second object is null, which only the click lambda accepts.
        contact(found[0], found.Length > 1 ? found[1] : null);
    }

    private static bool TryNumber(string word, out float number)
    {
        // The invariant culture reads "0.5" the same under any system locale; NumberStyles.Float
        // also accepts a sign and an exponent.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }

    private static void Show()
    {
        // Show runs no frame: it only prints the current state.
        Console.WriteLine("scene " + Application.loadedLevelName);
        // Active objects are listed in the order they were made, each by its full path.
        foreach (var o in Host.Objects.Where(o => o.activeInHierarchy))
        {
            var line = "  " + Path(o.transform);
            var r = o.transform.eulerAngles;
            if (r.x != 0 || r.y != 0 || r.z != 0)
            {
                // The 0.# format keeps at most one decimal, so an angle of 90.04 prints as "90".
                line += string.Format(CultureInfo.InvariantCulture, " rotation {0:0.#} {1:0.#} {2:0.#}", r.x, r.y, r.z);
            }
            var car = o.GetComponent<CarControllerV2>();
            if (car != null)
            {
                line += car.canControl ? " in control" : " not in control";
            }
            var text = o.GetComponent<Text>();
            if (text != null)
            {
                line += " text \"" + text.text + "\"";
            }
            Console.WriteLine(line);
        }
        Console.WriteLine("buttons: " + string.Join(", ", buttons.Where(b => b.owner.activeInHierarchy).Select(b => b.label)));
        // Drawn is filled during a frame's OnGUI and show runs no frame, so this is what the most
        // recent frame drew.
        Console.WriteLine("gui: " + string.Join(" | ", Host.Drawn));
    }

    private static string Path(Transform t)
    {
        // Builds the path by recursing to the root, so rampa under kamyon prints as
        // "kamyon/rampa".
        return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
    }

    // Makes an object as a scene holds it; every object has a collider, so that contacts can reach it.
    private static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
    {
        // The tag is set at creation, so FindGameObjectWithTag can find the object as soon as it
        // exists.
        var made = new GameObject(name) { tag = tag };
        made.AddComponent<Collider>();
        if (parent != null)
        {
            // Under a parent the object goes inactive with it and is removed when the parent is
            // destroyed.
            made.transform.parent = parent.transform;
        }
        return made;
    }

    private static GameObject Place(GameObject made, float x, float z)
    {
        // Only x and z are set; y is always 0.
        made.transform.position = new Vector3(x, 0, z);
        return made;
    }

    private static void Button(GameObject owner, string label, Action click)
    {
        // Registered buttons are what press can reach, and show lists them only while their owner
        // is active in the hierarchy.
        buttons.Add((owner, label, click));
    }

    // Makes the named scene's objects.
    private static void Fill(string scene)
    {
        // The previous scene's buttons are dropped, so press only finds the new scene's.
        buttons.Clear();
        switch (scene)
        {
            case "intro":
                Make("gameloader").AddComponent<gameloader>();
                Make("gamego").AddComponent<gamego>();
                Make("exit").AddComponent<exit>();
                break;
            case "Main":
                var menu = Make("MainMenu").AddComponent<MainMenu>();
                Button(menu.gameObject, "Play", menu.PlayGame);
                Button(menu.gameObject, "Rate", menu.RateGame);
                Button(menu.gameObject, "More Games", menu.MoreGame);
                Button(menu.gameObject, "Google Play", menu.gplayLink);
                Make("gecis").AddComponent<gecis>().admobID = "interstitial-ad-unit";
                break;
            case "gamemode":
                var mode = Make("gamemode").AddComponent<gamemode>();
                Button(mode.gameObject, "Park", mode.ParkMode);
                Button(mode.gameObject, "Drift", mode.DriftMode);
                Button(mode.gameObject, "Free", mode.FreeMode);
                break;
            case "levelmenu":
                var select = Make("levelselectmenu").AddComponent<levelselectmenu>();
                var load = Make("levelload").AddComponent<levelload>();
                // Levels 1 to 28 each get a score Text and a button, and every level but 1 also
                // gets a lock object.
                for (int n = 1; n <= 28; n++)
                {
                    if (n > 1)
                    {
                        // Fills levelLock2 to levelLock28 by name, through reflection; a field
                        // that is not found gives null, and SetValue on null throws.
                        typeof(levelselectmenu).GetField("levelLock" + n).SetValue(select, Make("levelLock" + n));
                    }
                    typeof(levelselectmenu).GetField("skor" + n).SetValue(select, Make("skor" + n).AddComponent<Text>());
                    // The method Level1 to Level28 for this pass; level is declared inside the
                    // loop, so each button's lambda keeps its own method.
                    var level = typeof(levelload).GetMethod("Level" + n);
                    Button(load.gameObject, "Level " + n, () => level.Invoke(load, null));
                }
                select.totalScore = Make("totalScore").AddComponent<Text>();
                Back();
                Sound();
                break;
            case "freemenu":
                var free = Make("freemenu").AddComponent<freemenu>();
                Button(free.gameObject, "Free Mode 1", free.freemode1);
                Button(free.gameObject, "Free Mode 2", free.freemode2);
                Back();
                break;
            case "freemode1":
            case "freemode2":
                // Both free modes hold the same objects: a controllable car, three coins and a
                // sound manager.
                Make("car").AddComponent<CarControllerV2>().canControl = true;
                Coins();
                Sound();
                break;
            case "drift":
                var car = Make("car");
                car.AddComponent<CarControllerV2>().canControl = true;
                // The damage script is linked to a scoredrift on its own object, as the Inspector
                // would link them.
                car.AddComponent<healtmanager>().scoreManager = Make("scoredrift").AddComponent<scoredrift>();
                Make("Enemy", null, "Enemy");
                Sound();
                break;
            default:
                // Every other name in Scenes is "level" plus a number, so "level7" builds
                // Level(7).
                Level(int.Parse(scene.Substring("level".Length)));
                break;
        }
    }

    private static void Level(int number)
    {
        // araba comes first: its arabamanager finds kamyon/rampa before gamemanager switches the ramp off.
        var araba = Make("araba", null, "araba");
        // araba starts without control; only kamyon's controller gets canControl.
        var arabaManager = araba.AddComponent<arabamanager>();
        araba.AddComponent<CarControllerV2>();
        Make("arrow2", araba).AddComponent<target2>();
        Make("arrow3", araba).AddComponent<target3>();

        var kamyon = Make("kamyon", null, "kamyon");
        var gameManager = kamyon.AddComponent<gamemanager>();
        kamyon.AddComponent<CarControllerV2>().canControl = true;
        kamyon.AddComponent<Rigidbody>();
        // The ramp is a child of kamyon, so it goes inactive and is destroyed with the truck.
        Make("rampa", kamyon, "kamyonrampa");
        // Spots kamyonspot1 to kamyonspot4 sit under kamyon's park area, which is itself a child
        // of kamyon.
        Spots(Place(Make("parkalanikamyon", kamyon), 0, -10), "kamyonspot");
        Make("arrow", kamyon).AddComponent<target>();
        Make("arrow1", kamyon).AddComponent<target1>();

        // Four park areas at the corners around the origin, each holding four tagged spots.
        Spots(Place(Make("parkarea"), 20, 20), "spot");
        var parkarea1 = Place(Make("parkarea1", null, "parkspot1"), -20, 20);
        parkarea1.AddComponent<parkspotrotation>();
        Spots(parkarea1, "parketme");
        Spots(Place(Make("parkalanilevel"), 20, -20), "levelpark");
        Make("arabaengel", null, "arabaengel");
        gameManager.kamyonKamera = Make("kamyonkamera");
        gameManager.arabaKamera = Make("arabakamera");
        Coins();
        Make("Enemy", null, "Enemy");

        // One object carries both levelmanager and resumescript, which are linked below.
        var manager = Make("levelmanager");
        var levelManager = manager.AddComponent<levelmanager>();
        levelManager.levelNumber = number;
        var resume = manager.AddComponent<resumescript>();
        resume.LevelManager = levelManager;
        // These cross links are set by hand, as the Inspector sets them, in both directions
        // between the two managers.
        gameManager.arabaManager = arabaManager;
        gameManager.levelManager = levelManager;
        arabaManager.gameManager = gameManager;
        arabaManager.levelManager = levelManager;

        // Both end menus are made active, each with its own Restart, Level Menu and Main Menu
        // buttons.
        foreach (var name in new[] { "gameovermenu", "gamefinishmenu" })
        {
            var menu = Make(name).AddComponent<gamemenu>();
            Button(menu.gameObject, "Restart", menu.Restart);
            Button(menu.gameObject, "Level Menu", menu.LevelMenu);
            Button(menu.gameObject, "Main Menu", menu.AnaMenu);
            // Only the finish menu gets Next.
            if (name == "gamefinishmenu")
            {
                Button(menu.gameObject, "Next", menu.Next);
            }
        }
        var pauseMenu = Make("pausemenu");
        // Inactive at first, so its Resume button stays hidden until Pause is pressed.
        pauseMenu.SetActive(false);
        levelManager.pauseMenu = pauseMenu;
        // Pause is done here, not by a script: it shows the pause menu and deactivates both
        // vehicles, so they and their children drop out of Update and OnGUI.
        Button(manager, "Pause", () =>
        {
            pauseMenu.SetActive(true);
            kamyon.SetActive(false);
            araba.SetActive(false);
        });
        // Resume is left entirely to resumescript.ResumeGame.
        Button(pauseMenu, "Resume", resume.ResumeGame);
        Sound();
    }

    // Four spots below a park area, each named after its tag.
    private static void Spots(GameObject area, string tag)
    {
        // Spots(area, "spot") makes spot1 to spot4, each tagged with its own name.
        for (int n = 1; n <= 4; n++)
        {
            Make(tag + n, area, tag + n);
        }
    }

    private static void Coins()
    {
        // Three objects all named "coins", so Find("coins") gives the first one made that is still
        // active.
        for (int n = 0; n < 3; n++)
        {
            Make("coins").AddComponent<coinsrotation>();
        }
    }

    private static void Back()
    {
        // The Back button sits on the mainscript object and calls MainGit.
        var main = Make("mainscript").AddComponent<mainscript>();
        Button(main.gameObject, "Back", main.MainGit);
    }

    private static void Sound()
    {
        var sound = Make("soundmanager").AddComponent<soundmanager>();
        // These names appear in Drawn when a GUI.Button is drawn with empty text, since the stub
        // records the style's name in that case.
        sound.sesAc = new GUIStyle { name = "sound on" };
        sound.sesKapat = new GUIStyle { name = "sound off" };
        sound.resetStyle = new GUIStyle { name = "reset" };
    }
}
