/*
 * Covers the menu scenes and the Sound object: the main menu, mission selection, level selection
 * with its per-level unlock keys, the SetPrefernces reset, and the music and button sounds that
 * one Sound instance plays across scene loads. Tests load scenes directly with commands and press
 * buttons by screen position. They then check the log lines the engine prints, the prefs left
 * behind and which objects are active.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, mission and level selection, and the sound that runs across them.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuButtonsWorkOnceSlidIn()
    {
        // A click where the play button ends up does nothing until 100 frames have run.
        Assert.DoesNotContain("LoadLevel", Play("click 165 421"));
        Play("frame 100");
        // Both lower buttons open the same store page.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Allato", Play("click 165 521"));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Allato", Play("click 165 621"));
        string played = Play("click 165 421");
        // Play sounds the click, starts the activity indicator and then loads selectMode, in that
        // order.
        Assert.Contains("Audio: button_Sound\nActivity indicator: Large\nLoadLevel: selectMode", played.Replace("\r", ""));
        // Escape on the main menu quits the application.
        Assert.Contains("Quit", Play("load mainmenu", "key Escape"));
        Assert.True(EngineLoop.quit);
    }

    /// <summary>
    /// Yields the day key and the N key for missions 0 to 7 and levels 1 to 8, which gives 8 × 8 ×
    /// 2 = 128 keys, mission 0 included.
    /// </summary>
    static IEnumerable<string> LevelKeys()
    {
        for (int mission = 0; mission < 8; mission++)
        {
            for (int level = 1; level <= 8; level++)
            {
                yield return "Level_" + mission + "_" + level;
                yield return "Level_" + mission + "_" + level + "N";
            }
        }
    }

    [Fact]
    public void SetPreferncesLocksAllLevelsAgain()
    {
        List<string> keys = LevelKeys().ToList();
        keys.ForEach(key => PlayerPrefs.SetInt(key, 1));
        // Every key is set to 1 first and reads 0 after the main menu's SetPrefernces. The count
        // check proves that no key is listed twice.
        Play("frame", "send Main_Menu SetPrefernces");
        Assert.Equal(128, keys.Distinct().Count());
        Assert.All(keys, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
    }

    [Fact]
    public void MissionSelectionStepsThroughMissionsAndPlaysOne()
    {
        // Selection opens on the duck with no previous button; next (930, 350) and previous (80,
        // 350) step through the birds.
        Play("frame", "load mission", "frame");
        Assert.True(Active("duck"));
        Assert.False(Drew("Button previous"));
        Play("click 930 350");
        Assert.True(Active("seagull"));
        Assert.False(Active("duck"));
        Play("click 80 350");
        Assert.True(Active("duck"));
        // Four nexts from the duck pass the owl and reach a Coming Soon page that has no next or
        // play button and shows no bird.
        Play("click 930 350", "click 930 350", "click 930 350", "click 930 350", "frame");
        Assert.True(Drew("Label comingSoom 'Coming Soon !'"));
        Assert.False(Drew("Button next") || Drew("Button playLevel"));
        Assert.False(Active("duck") || Active("seagull") || Active("eagle") || Active("owl"));
        Play("click 80 350");
        Assert.True(Active("owl"));
        // Play at (900, 700) from the owl loads Level4 and stores 4 as SelectMission; back at
        // (100, 700) returns to the main menu.
        Assert.Contains("LoadLevel: Level4", Play("click 900 700"));
        Assert.Equal(4, PlayerPrefs.GetInt("SelectMission"));
        Assert.Contains("LoadLevel: mainmenu", Play("load mission", "frame", "click 100 700"));
    }

    [Fact]
    public void LevelSelectionOpensUnlockedLevelsByDayAndNight()
    {
        // The game scene takes the Sound away: the way back to the levels is through the menu.
        string[] levels = { "load mainmenu", "frame", "load Level1", "frame" };
        // On each pass, the level 2 button at (395, 320) does nothing while its key is 0 and loads
        // the day or night game once the key is 1. Level 1 at (140, 320) loads without a key. The
        // trailing newline keeps Game from matching Game_N.
        foreach ((int night, string key, string scene) in new[] { (0, "Level_1_2", "Game\n"), (1, "Level_1_2N", "Game_N\n") })
        {
            Play("pref night " + night);
            Play(levels);
            Assert.DoesNotContain("LoadLevel", Play("click 395 320"));
            Assert.Contains("LoadLevel: " + scene, Play("pref " + key + " 1", "click 395 320"));
            // The chosen level number is stored for the game scene.
            Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
            Play(levels);
            Assert.Contains("LoadLevel: " + scene, Play("click 140 320"));
            Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
        }
        Play(levels);
        // Back from the level screen goes to mission selection.
        Assert.Contains("LoadLevel: mission", Play("click 100 700"));
    }

    [Fact]
    public void LevelKeyOtherThanZeroOrOneDrawsNeitherLevelNorLock()
    {
        // Level 3's key is set to 2. Level 2's slot still draws its lock, while level 3's slot
        // draws neither a lock nor its unlock button.
        Play("pref Level_1_3 2", "frame", "load Level1", "frame");
        Assert.True(Drew("Button lockLevel at (325, 280, 140, 78)"));
        Assert.False(Drew("Button lockLevel at (580, 280, 140, 78)") || Drew("Button unlockLevel3"));
    }

    [Fact]
    public void OneSoundPlaysMusicAndClicksAcrossScenes()
    {
        // The music starts on the first frame. Moving to mission selection keeps the same Sound,
        // which plays the click without restarting the music, and only one Sound object exists.
        Assert.Contains("Audio: backGround_Music", Play("frame"));
        Sound sound = Sound.GetInstance();
        Assert.Contains("Audio: button_Sound", Play("load mission", "frame", "click 100 700"));
        Assert.DoesNotContain("Audio: backGround_Music", Play("frame"));
        Assert.Same(sound, Sound.GetInstance());
        Assert.Single(EngineLoop.Objects, o => o.name == "Sound");
        // Stop_Background and Play_BackGround act on the music directly.
        Assert.Contains("Audio stopped: backGround_Music", Play("send Sound Stop_Background"));
        Assert.Contains("Audio: backGround_Music", Play("send Sound Play_BackGround"));
    }

    [Fact]
    public void SoundSettingsAndDuplicateSounds()
    {
        // Music 1 and FX 1 silence both the music and the click of a menu button.
        Assert.DoesNotContain("Audio:", Play("pref Music 1", "pref FX 1", "frame 100", "click 165 521"));

        Scenes.Start();
        // With Music 0 and BackSound 1, the music does not start by itself, yet Play_BackGround
        // still plays it.
        Assert.DoesNotContain("Audio:", Play("pref Music 0", "pref BackSound 1", "frame"));
        Assert.Contains("Audio: backGround_Music", Play("send Sound Play_BackGround"));

        PlayerPrefs.DeleteAll();
        Scenes.Start();
        // Returning to the main menu from mission selection keeps the single Sound.
        Play("frame", "load mission", "frame", "load mainmenu", "frame");
        Sound first = Sound.GetInstance();
        Assert.Single(EngineLoop.Objects, o => o.name == "Sound");
        // After a visit to the game scene, which removes the Sound, the main menu makes a new one:
        // a different, live instance, and still only one.
        Play("pref SelectMission 1", "pref SelectLevel 1", "load Game", "frame", "load mainmenu", "frame");
        Assert.NotSame(first, Sound.GetInstance());
        Assert.True(Sound.GetInstance());
        Assert.Single(EngineLoop.Objects, o => o.name == "Sound");
    }
}
