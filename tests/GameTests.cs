/*
 * Plays the game through Program.Run command lines and checks what it printed, which scenes
 * loaded, which objects GameObject.Find still returns and what PlayerPrefs holds. Play captures
 * console output, so the scene order comes from the "loaded scene" lines that
 * SceneManager.LoadPending prints, and addresses and ad lines come from the same text. The
 * string-array fields and the Level and Times helpers build command sequences, and Finish chains
 * the four phases of a park level in their required order. Each helper that looks an object up
 * goes through GameObject.Find, and a null result counts as not active.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game from a fresh start through the example's scenes and commands.
public class GameTests
{
    /// <summary>
    /// Waiting 6 seconds gets past the intro, which leaves for Main just after 5 seconds; Play then
    /// Park reach levelmenu.
    /// </summary>
    private static readonly string[] LevelMenu = { "wait 6", "press Play", "press Park" };
    /// <summary>
    /// The phases only work in this order: after TruckParks the car is in control, after CarClimbs
    /// the truck is, after TruckCarries the car is again, and CarParks brings up gamefinishmenu.
    /// </summary>
    private static readonly string[] TruckParks = { "enter kamyon spot2", "enter kamyon spot4" };
    private static readonly string[] CarClimbs = { "enter araba kamyonspot1", "enter araba kamyonspot2", "enter araba kamyonspot3", "enter araba kamyonspot4" };
    private static readonly string[] TruckCarries = { "enter kamyon parketme2", "enter kamyon parketme4" };
    private static readonly string[] CarParks = { "enter araba levelpark1", "enter araba levelpark2", "enter araba levelpark3", "enter araba levelpark4" };
    /// <summary>
    /// The whole level from first control to the finish menu, used where a test only needs a
    /// finished level.
    /// </summary>
    private static readonly string[] Finish = TruckParks.Concat(CarClimbs).Concat(TruckCarries).Concat(CarParks).ToArray();

    public GameTests()
    {
        // xUnit makes a new instance for each test, so this runs before every test.
        Program.Start();
    }

    // Runs the commands on from where play stands and gives what they printed.
    private static string Play(params string[] lines)
    {
        // Each call installs a new writer, so the returned text holds only what these lines
        // printed, not earlier calls.
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (var line in lines)
        {
            Program.Run(line);
        }
        return output.ToString();
    }

    private static string[] Level(int number)
    {
        // Level(3) gives wait 6, press Play, press Park, press Level 3.
        return LevelMenu.Append("press Level " + number).ToArray();
    }

    private static string[] Times(int count, string line)
    {
        return Enumerable.Repeat(line, count).ToArray();
    }

    private static string[] Loaded(string output)
    {
        // Substring(13) drops the "loaded scene " prefix and Trim removes a trailing carriage
        // return, so "loaded scene Main\r" becomes "Main".
        return output.Split('\n').Where(l => l.StartsWith("loaded scene ")).Select(l => l.Substring(13).Trim()).ToArray();
    }

    private static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    private static bool InControl(string name)
    {
        // Throws if the object is not found or has no CarControllerV2.
        return GameObject.Find(name).GetComponent<CarControllerV2>().canControl;
    }

    private static levelmanager Manager()
    {
        return GameObject.Find("levelmanager").GetComponent<levelmanager>();
    }

    private static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    private static float Yaw(string name)
    {
        // Arrow and park-area directions are checked through the y angle only.
        return GameObject.Find(name).transform.eulerAngles.y;
    }

    [Fact]
    public void StartGoesToMainAfterFiveSecondsAndGamegoOpensTheStudioPage()
    {
        // 4.9 seconds still leaves the player in intro; 0.2 more passes the 5-second mark and
        // loads Main.
        Assert.Contains("opened http://www.game-studio.example", Play("click gamego", "wait 4.9"));
        Assert.Equal("intro", Application.loadedLevelName);
        Assert.Equal(new[] { "Main" }, Loaded(Play("wait 0.2")));
    }

    [Fact]
    public void MainMenuOpensItsAddressesAndShowsTheAd()
    {
        var output = Play("wait 6", "press Rate", "press More Games", "press Google Play", "press Play");
        Assert.Contains("showed ad interstitial-ad-unit", output);
        Assert.Contains("opened market://details?id=com.cyneno.cartransport3d", output);
        Assert.Contains("opened http://www.elrano.example", output);
        Assert.Contains("opened https://play.google.com/store/apps/details?id=com.cyneno.cartransport3d", output);
        Assert.Equal("gamemode", Application.loadedLevelName);
    }

    [Fact]
    public void ModeAndFreeMenusLeadToTheirScenesAndBack()
    {
        // Escape from drift and from both free modes returns to Main, which is why each of those
        // is followed by press Play.
        var output = Play("wait 6", "press Play", "press Park", "press Back", "press Play", "press Drift", "key Escape",
            "press Play", "press Free", "press Free Mode 1", "key Escape", "press Play", "press Free", "press Free Mode 2",
            "key Escape", "press Play", "press Free", "press Back");
        Assert.Equal(new[] { "Main", "gamemode", "levelmenu", "Main", "gamemode", "drift", "Main", "gamemode", "freemenu",
            "freemode1", "Main", "gamemode", "freemenu", "freemode2", "Main", "gamemode", "freemenu", "Main" }, Loaded(output));
    }

    [Fact]
    public void LevelMenuShowsUnlockedLevelsAndScores()
    {
        // Saved values are seeded before the menu loads; the final 0.02 wait is one frame, so the
        // menu's Start runs after the load at the end of the previous frame.
        PlayerPrefs.SetInt("level3acikmi", 1);
        PlayerPrefs.SetFloat("level2score", 40);
        PlayerPrefs.SetFloat("level5score", 2);
        Play(LevelMenu.Append("wait 0.02").ToArray());
        Assert.False(Active("levelLock3"));
        Assert.True(Active("levelLock2"));
        Assert.Equal("40", TextOf("skor2"));
        // 42 is the sum of the seeded scores, 40 for level 2 and 2 for level 5.
        Assert.Equal("42", TextOf("totalScore"));
        Assert.Equal(new[] { "level3" }, Loaded(Play("press Level 3")));
    }

    [Fact]
    public void ParkLevelPlayedThroughUnlocksTheNextLevelAndSavesTheScore()
    {
        Play(Level(1).Append("enter kamyon coins").Concat(TruckParks).ToArray());
        Assert.True(InControl("araba"));
        Assert.False(InControl("kamyon"));
        Assert.True(Active("arabakamera") && Active("kamyon/rampa") && Active("kamyon/parkalanikamyon") && Active("parkarea1"));
        Assert.False(Active("parkarea"));

        Play(CarClimbs);
        Assert.True(InControl("kamyon"));
        Assert.False(Active("kamyon/rampa"));

        Play(TruckCarries);
        Assert.True(InControl("araba"));
        Assert.False(GameObject.Find("kamyon").GetComponent<gamemanager>().enabled);
        Assert.True(Active("parkalanilevel"));

        // Kept before CarParks because levelmanager is no longer found once the level ends.
        var manager = Manager();
        Play(CarParks);
        Assert.True(Active("gamefinishmenu"));
        Assert.False(Active("kamyon") || Active("araba") || Active("levelmanager"));
        Assert.Equal(1, PlayerPrefs.GetInt("level2acikmi"));
        Assert.True(manager.totalTime > 0);
        // Level 1 saves five times totalTime as its score.
        Assert.Equal(manager.totalTime * 5, PlayerPrefs.GetFloat("level1score"));

        Play("press Level Menu", "wait 0.02");
        Assert.False(Active("levelLock2"));
        Assert.Equal((manager.totalTime * 5).ToString(), TextOf("skor1"));

        // Running out the 30 seconds on a replay leaves the saved score as the finish wrote it.
        Play("press Level 1", "wait 30");
        Assert.True(Active("gameovermenu"));
        Assert.Equal(manager.totalTime * 5, PlayerPrefs.GetFloat("level1score"));
    }

    [Fact]
    public void AVehicleTakingACoinScoresFiveAndTheCoinIsGone()
    {
        Play(Level(1));
        int coins = Host.Objects.Count(o => o.name == "coins");
        Play("enter kamyon coins", "enter araba coins");
        // Two coins taken, one by each vehicle, at 5 each.
        Assert.Equal(10, Manager().score);
        Assert.Equal(coins - 2, Host.Objects.Count(o => o.name == "coins"));
    }

    [Fact]
    public void EnemyHitsDamageTheTruckAndTheCar()
    {
        Play(Level(1).Concat(new[] { "hit kamyon Enemy", "hit araba Enemy" }).ToArray());
        // One hit each gives 20 to the truck and 5 to the car.
        Assert.Contains("Truck Damage : %20", Host.Drawn);
        Assert.Contains("Car Damage : %5", Host.Drawn);
    }

    [Fact]
    public void TimeCountsDownAndEndsTheGameAtZero()
    {
        Play(Level(1).Append("wait 1").ToArray());
        // After 1 second 28 is shown and after 2 seconds 27; by 30 seconds in total the game is
        // over.
        Assert.Contains("Time Left : 28", Host.Drawn);
        Assert.False(Active("gameovermenu"));
        Play("wait 29");
        Assert.True(Active("gameovermenu"));
        Assert.False(Active("kamyon") || Active("araba"));
    }

    [Fact]
    public void HudShowsScoreDamageTimeAndLevel()
    {
        Play(Level(1).Append("wait 2").ToArray());
        // OnGUI draws these five labels first, in this order.
        Assert.Equal(new[] { "Score : 0", "Truck Damage : %0", "Car Damage : %0", "Time Left : 27", "Level : 1" }, Host.Drawn.Take(5));
    }

    [Fact]
    public void GameOverAndFinishMenusRestartLeaveOrGoToTheNextLevel()
    {
        // Five truck hits at 20 each reach 100 and end the level.
        var crash = Times(5, "hit kamyon Enemy");
        var output = Play(Level(1).Concat(Finish).Append("press Next")
            .Concat(crash).Append("press Restart")
            .Concat(crash).Append("press Level Menu").Append("press Level 2")
            .Concat(crash).Append("press Main Menu").ToArray());
        // Skip(4) passes Main, gamemode, levelmenu and level1; Next, Restart, Level Menu then
        // Level 2, and Main Menu follow.
        Assert.Equal(new[] { "level2", "level2", "levelmenu", "level2", "Main" }, Loaded(output).Skip(4));
    }

    [Fact]
    public void ResumeBringsTheVehiclesBackAndHidesThePauseMenu()
    {
        Play(Level(1).Append("press Pause").ToArray());
        Assert.True(Active("pausemenu"));
        Assert.False(Active("kamyon") || Active("araba"));
        Play("press Resume");
        Assert.True(Active("kamyon") && Active("araba"));
        Assert.False(Active("pausemenu"));
    }

    [Fact]
    public void SoundButtonTogglesAndResetReloadsButNotOnTheLevelMenu()
    {
        // The same tap that reloads a level draws no reset on the level menu and loads nothing.
        Play(LevelMenu.Append("tap 1230 160").ToArray());
        Assert.DoesNotContain("reset", Host.Drawn);
        Assert.Equal("levelmenu", Application.loadedLevelName);

        Assert.Equal(new[] { "level1", "level1" }, Loaded(Play("press Level 1", "tap 1230 160")));
        // The wait lets OnGUI redraw so the sound label matches the new pause state.
        Play("tap 1230 60", "wait 0.02");
        Assert.True(AudioListener.pause);
        Assert.Contains("sound off", Host.Drawn);
        Play("tap 1230 60", "wait 0.02");
        Assert.False(AudioListener.pause);
        Assert.Contains("sound on", Host.Drawn);
    }

    [Fact]
    public void BackKeyGoesToMainAndTheExitObjectLivesOn()
    {
        // Found before any load; the same instance is still the only exit afterwards, as objects
        // kept across loads survive LoadPending.
        var exit = GameObject.Find("exit");
        Assert.Equal(new[] { "Main" }, Loaded(Play("wait 0.02", "key Escape")));
        // Skip(1) drops wait 6 since the intro is already behind.
        Assert.Equal("Main", Loaded(Play(Level(1).Skip(1).Append("key Escape").ToArray())).Last());
        Assert.Same(exit, Host.Objects.Single(o => o.name == "exit"));
    }

    [Fact]
    public void DriftEnemyHitsAddTenToTheCarDamage()
    {
        // Each drift Enemy hit adds 10, so two give 20.
        Play("wait 6", "press Play", "press Drift", "hit car Enemy", "hit car Enemy");
        Assert.Contains("Car Damage : %20", Host.Drawn);
    }

    [Fact]
    public void CoinsAndParkSpotsSpinAndArrowsFaceTheirParkAreas()
    {
        Play(Level(1).Append("wait 0.1").ToArray());
        Assert.True(GameObject.Find("coins").transform.eulerAngles.z > 0);
        // 45 before any phase; each later phase shows its own arrow with its own yaw.
        Assert.Equal(45, Yaw("kamyon/arrow"), 3);
        Play(TruckParks.Append("wait 0.02").ToArray());
        Assert.Equal(180, Yaw("araba/arrow2"), 3);
        Assert.True(Yaw("parkarea1") > 0);
        Play(CarClimbs.Append("wait 0.04").ToArray());
        Assert.Equal(315, Yaw("kamyon/arrow1"), 3);
        Play(TruckCarries.Append("wait 0.02").ToArray());
        Assert.Equal(135, Yaw("araba/arrow3"), 3);
    }

    [Fact]
    public void DamageEndsTheLevelAtExactlyOneHundred()
    {
        // 4 truck hits give 80 and 19 car hits give 95; neither ends the level until the fifth
        // truck hit makes 100.
        Play(Level(1).Concat(Times(4, "hit kamyon Enemy")).Concat(Times(19, "hit araba Enemy")).ToArray());
        Assert.False(Active("gameovermenu"));
        Play("hit kamyon Enemy");
        Assert.True(Active("gameovermenu"));
        Assert.False(Active("levelmanager"));

        // After Restart, 19 car hits give 95 and the twentieth makes 100.
        Play(Times(19, "hit araba Enemy").Prepend("press Restart").ToArray());
        Assert.False(Active("gameovermenu"));
        Play("hit araba Enemy");
        Assert.True(Active("gameovermenu"));
    }

    [Fact]
    public void ATriggerLeftBeforeAllFourAreMetChangesNothing()
    {
        // Leaving spot2 undoes it, so spot4 alone hands nothing over until spot2 is entered again;
        // one trigger left on the climb keeps the car in control.
        Play(Level(1).Concat(new[] { "enter kamyon spot2", "exit kamyon spot2", "enter kamyon spot4" }).ToArray());
        Assert.False(InControl("araba"));
        Assert.True(Active("parkarea"));

        Play("enter kamyon spot2", "enter araba kamyonspot1", "enter araba kamyonspot2", "exit araba kamyonspot2",
            "enter araba kamyonspot3", "enter araba kamyonspot4");
        Assert.True(InControl("araba"));
    }

    [Fact]
    public void ContactsWithOtherObjectsScoreAndDamageNothing()
    {
        // Enemy met as a trigger rather than a collision, and collisions with non-Enemy objects,
        // change nothing.
        Play(Level(1).Concat(new[] { "enter kamyon Enemy", "enter araba Enemy", "hit kamyon araba", "hit araba arabakamera" }).ToArray());
        Assert.Equal(0, Manager().score);
        Assert.Equal(0, Manager().truckDamage + Manager().carDamage);

        Play("key Escape", "press Play", "press Drift", "hit car scoredrift");
        Assert.Equal(0, GameObject.Find("scoredrift").GetComponent<scoredrift>().carDamage);
    }

    [Fact]
    public void LevelTwentyEightFinishUnlocksNothingAndNextGoesToMain()
    {
        Play(Level(28).Concat(TruckParks).Concat(CarClimbs).Concat(TruckCarries).ToArray());
        var manager = Manager();
        Play(CarParks);
        Assert.True(Active("gamefinishmenu"));
        // Range(2, 27) covers levels 2 to 28, none unlocked; level 28 saves totalTime without the
        // five times of level 1.
        Assert.All(Enumerable.Range(2, 27), n => Assert.Equal(0, PlayerPrefs.GetInt("level" + n + "acikmi")));
        Assert.Equal(manager.totalTime, PlayerPrefs.GetFloat("level28score"));
        Assert.Equal(new[] { "Main" }, Loaded(Play("press Next")));
    }

    [Fact]
    public void DeleteAllWipesSavedProgress()
    {
        PlayerPrefs.SetInt("level2acikmi", 1);
        PlayerPrefs.SetFloat("level1score", 50);
        Play(LevelMenu);
        // The field is set directly and one frame is run so the menu acts on it.
        GameObject.Find("levelselectmenu").GetComponent<levelselectmenu>().DeleteAll = true;
        Play("wait 0.02");
        Assert.True(Active("levelLock2"));
        Assert.Equal("0", TextOf("skor1"));
        Assert.Equal(0, PlayerPrefs.GetInt("level2acikmi"));
    }
}
