/*
 * Xunit tests that build a level as the example does and check boxes, spots, destinations,
 * steering, the pop-up, sound and manager registration. The scene, Time and the settings file are
 * static and shared, so parallel runs are off. Each test starts by deleting saved settings and
 * capturing console output, and Scene.Build's load clears what earlier tests left, apart from kept
 * objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds a level's scene as the example does, with no saved settings.
public class GameTests
{
    /// <summary>
    /// Collects what the sound player and tween print, which the tests then search.
    /// </summary>
    readonly StringWriter log = new StringWriter();
    /// <summary>
    /// These are looked up on each use, so they give the managers of the latest build.
    /// </summary>
    static BoxesController Boxes => Singleton<Ref_Controller>.Instance.boxesController_Ref;
    static PositionManager Positions => Singleton<Ref_Controller>.Instance.positionManager_Ref;

    public GameTests()
    {
        // With no file, every setting reads its default: music and sound on, steering mode 0.
        File.Delete("playerprefs.txt");
        Console.SetOut(log);
    }

    [Fact]
    public void LevelEnablesItsBoxesInOneMaterial()
    {
        Scene.Build(3, 1);
        GameObject[] shown = Boxes.totalAssetList.Where(b => b.activeSelf).ToArray();
        // Level 3 shows the first five boxes, all in one of the three materials, with five
        // remaining.
        Assert.Equal(Boxes.totalAssetList.Take(5), shown);
        Assert.Contains(Assert.Single(shown.Select(b => b.renderer.material).Distinct()), Boxes.boxMaterial);
        Assert.True(Boxes.ListOfAssets[0].activeSelf);
        Assert.Equal(5, Boxes.GetRemainingBox());
    }

    [Fact]
    public void BoxOnTheRoadIsLost()
    {
        Scene.Build(1, 1);
        Scene.Touch(Boxes.totalAssetList[0], "Road", 51);
        Assert.False(Boxes.totalAssetList[0].activeSelf);
        // After one level 1 box is lost on the road, two remain.
        Assert.Equal(2, Boxes.GetRemainingBox());
    }

    [Fact]
    public void BoxIsLostOnlyOnceAfterFiftyGroundStepsAndTheCountStopsAtZero()
    {
        Scene.Build(1, 1);
        GameObject box = Boxes.totalAssetList[0];
        // Player contacts count for nothing, and 25 Road plus 25 Terrain steps still leave the box
        // shown.
        Scene.Touch(box, "Player", 100);
        Scene.Touch(box, "Road", 25);
        Scene.Touch(box, "Terrain", 25);
        Assert.True(box.activeSelf);
        Scene.Touch(box, "Terrain", 60);
        // Sixty more Terrain steps lose the box once: the count drops by one, not more.
        Assert.Equal(2, Boxes.GetRemainingBox());
        for (int i = 0; i < 3; i++)
        {
            Boxes.UpdateTotalNoBoxes();
        }
        // Three calls starting from 2 stop at 0.
        Assert.Equal(0, Boxes.GetRemainingBox());
    }

    [Fact]
    public void CustomersGetDistinctSpots()
    {
        Scene.Build(1, 10);
        // Ten customers over ten spots use every spot once.
        Assert.Equal(10, Positions.GetCustomersPos().Distinct().Count());
    }

    [Fact]
    public void ArrowReportsTheCarSpot()
    {
        Scene.Build(1, 1);
        Assert.Equal(0, Positions.StartingPointArrow());
        for (int i = 0; i < 9; i++)
        {
            // Over nine calls with three car spots, each spot given is the one at the index the
            // arrow then reports.
            Assert.Same(Positions.GetCarAppearPos(), Positions.Car_PositionList[Positions.StartingPointArrow()]);
        }
    }

    [Theory]
    [InlineData(5, 0)]
    [InlineData(6, 1)]
    [InlineData(15, 2)]
    [InlineData(16, 3)]
    public void EachLevelBandShowsItsDestination(int level, int destination)
    {
        Scene.Build(level, 1);
        GameObject[] destinations = Positions.CustomerDestination_PositionList.Select(t => t.gameObject).ToArray();
        // Only the destination and building at the band's index are shown; for example, level 15
        // shows pair 2.
        Assert.Equal(new[] { destinations[destination], Positions.CustomerDestination_Building_List[destination] },
            destinations.Concat(Positions.CustomerDestination_Building_List).Where(o => o.activeSelf));
    }

    [Fact]
    public void PausePanelSetsTheSteeringModeAndALaterCarStartsInIt()
    {
        Scene.Build(1, 1);
        CarControllerV2 car = Object.FindObjectOfType<CarControllerV2>();
        // The car is disabled so the assertion below shows the panel turning it back on.
        car.enabled = false;
        PausePanel panel = new GameObject("PausePanel").AddComponent<PausePanel>();
        panel.gameObject.SendMessage("Start");
        Assert.Equal(0, Time.timeScale);
        panel.SteeringControl();
        Assert.True(!car.useAccelerometerForSteer && car.steeringWheelControl && car.enabled);
        // The fresh car from the rebuild reads the saved Steering mode in its Start.
        Scene.Build(1, 1);
        car = Object.FindObjectOfType<CarControllerV2>();
        Assert.True(!car.useAccelerometerForSteer && car.steeringWheelControl);
    }

    [Fact]
    public void PopUpReversesAfterFourSecondsAndGoesTwoLater()
    {
        // The game is paused as under the pause panel; the pop-up's real-time waits still fall
        // due.
        Time.timeScale = 0;
        GameObject popUp = new GameObject("PopUp");
        popUp.AddComponent<TweenPosition>();
        popUp.AddComponent<PopAnimation>();
        popUp.SendMessage("Start");
        Time.Advance(3);
        Assert.Equal(0, Time.timeScale);
        Time.Advance(1);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("PopUp tween plays in reverse", log.ToString());
        Assert.False(popUp.destroyed);
        Time.Advance(2);
        Assert.True(popUp.destroyed);
    }

    [Theory]
    [InlineData(1, "playing menu_music_clip,playing ingame_music_clip,playing menu_music_clip,playing once btn_sound_clip,"
        + "playing once ShortTime,playing once level_complete,playing once game_over,playing once rocks_falling")]
    [InlineData(0, "stopped")]
    public void MusicAndEffectsPlayAsTheSettingsAllow(int setting, string played)
    {
        PlayerPrefs.SetInt("Music", setting);
        PlayerPrefs.SetInt("Sound", setting);
        Scene.Build(1, 1);
        SoundController player = Object.FindObjectOfType<SoundController>();
        player.MenuMusicPlay();
        player.IngameMusicPlay();
        player.StopMusicCheck();
        player.ButtonSoundPlay();
        player.ShortTimeBeep();
        player.LevelCompleteSound();
        player.GameOverSound();
        player.RocksFallingSound();
        // Only play and stop lines count, each trimmed of its line-end carriage return.
        Assert.Equal(played, string.Join(",", log.ToString().Split('\n').Where(l => l.StartsWith("play") || l.StartsWith("stop")).Select(l => l.Trim())));
    }

    [Fact]
    public void OneSoundPlayerLivesOn()
    {
        Scene.Build(1, 1);
        SoundController first = Object.FindObjectOfType<SoundController>();
        Scene.Build(1, 1);
        // The first player was kept through the load and the new one destroyed itself in Awake, so
        // exactly one remains.
        Assert.Same(first, Assert.Single(GameObject.scene, o => o.GetComponent<SoundController>() != null).GetComponent<SoundController>());
    }

    [Fact]
    public void ManagersRegisterInAwake()
    {
        Scene.Build(1, 1);
        Ref_Controller managers = Singleton<Ref_Controller>.Instance;
        // After Build, Awake has filled all five references.
        Assert.DoesNotContain(null, new Object[] { managers.gameManager_Ref, managers.positionManager_Ref, managers.uiManager_Ref, managers.boxesController_Ref, managers.vehicleSelection_Ref });
    }
}
