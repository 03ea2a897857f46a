/*
 * Drives the game scene through GameTest's commands. Each test enters a mission and level by
 * setting the prefs that the selection screens write, then plays taps, drags and frames. It checks
 * which objects are active, what the last frame drew, Time.timeScale, player prefs and the printed
 * log lines. Clicks are given in top-left screen pixels and touches in Unity's bottom-left ones,
 * at the positions where the scene's buttons land on the default 1024x768 screen.
 */
using UnityEngine;
using Xunit;

/// <summary>The game scene: set-up, the hunt, its end screens, pause, scope and night vision.</summary>
public class GameTests : GameTest
{
    [Fact]
    public void GameShowsOnlyTheChosenMissionAndLevel()
    {
        EnterGame(2, 3);
        Assert.True(Active("Level_2_3"));
        Assert.False(Active("Mission_1") || Active("Mission_3") || Active("Mission_4"));
        Assert.False(Active("Level_2_1") || Active("Level_2_8"));
        // The mission name is checked on a second load because EnterGame throws its own output
        // away, and Play clears the captured text before it runs.
        Assert.Contains("Mission 2", Play("load Game", "frame"));
    }

    [Fact]
    public void MissionOutsideOneToFourLeavesEveryMissionOff()
    {
        // Mission 5 lies past the four mission objects: the game still loads, but no Mission_n
        // object is left on.
        EnterGame(5, 1);
        Assert.False(Active("Mission_1") || Active("Mission_2") || Active("Mission_3") || Active("Mission_4"));
    }

    [Fact]
    public void DragAimsAndFireShootsTheBirdInLineOfFire()
    {
        EnterGame(1, 1);
        Assert.True(Drew("Label enemiesStyle ': 0/2'") && Drew("DrawTexture duckTexture"));
        // The first tap hits only the bird ahead, which is in the starting line of fire, and the
        // counter moves from 0/2 to 1/2.
        Play(Fire, "frame");
        Assert.False(Active("duck_ahead"));
        Assert.True(Active("duck_aside"));
        Assert.True(Drew("Label enemiesStyle ': 1/2'"));
        // After 20 frames, a 155-pixel drag to the right turns the player to a yaw of 31 degrees,
        // which brings the bird aside into the line of fire.
        Play("frame 20", "touch Began 100 300", "touch Moved 255 300");
        Assert.Equal(31, GameObject.Find("Player").transform.eulerAngles.y, 3);
        Play(Fire, "frame");
        Assert.False(Active("duck_aside"));
    }

    [Fact]
    public void LevelCompleteRestartsUnlocksTheNextAndGoesToMenu()
    {
        EnterGame(1, 1);
        ShootBothBirds();
        // Ten frames after the last kill, the mission-complete screen is up and the game is frozen
        // at timeScale 0.
        Play("frame 10");
        Assert.True(Drew("DrawTexture bgMissionComplete"));
        Assert.Equal(0, Time.timeScale);
        // Restart at (500, 310) reloads Game and restores timeScale, and the same level comes back
        // with a fresh 0/2 count.
        Assert.Contains("LoadLevel: Game", Play("click 500 310", "frame"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Drew("Label enemiesStyle ': 0/2'") && Active("Level_1_1"));

        ShootBothBirds();
        // Next at (500, 410) writes 1 to the following level's key before reloading, so Level_1_2
        // is unlocked and shown.
        Assert.Contains("LoadLevel: Game", Play("frame 10", "click 500 410", "frame"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_1_2"));
        Assert.True(Active("Level_1_2") && Active("duck_ahead"));

        ShootBothBirds();
        string menu = Play("frame 10", "click 500 510");
        // On this screen, Menu at (500, 510) shows the interstitial before the load, which is the
        // reverse of the game-over screen's order.
        Assert.Contains("Interstitial shown\nLoadLevel: mainmenu", menu.Replace("\r", ""));
    }

    [Fact]
    public void NextUnlocksTheLevelAfterByDayAndByNight()
    {
        // Playing level 2_4 by day unlocks only the day key of level 5, not its N key.
        EnterGame(2, 4);
        ShootBothBirds();
        Assert.Contains("LoadLevel: Game", Play("frame 10", "click 500 410"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_2_5"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level_2_5N"));

        Play("pref night 1");
        // By night the unlock writes the N key instead, and SelectLevel goes from 8 to 9 along
        // with Level_3_9N.
        EnterGame(3, 8, "Game_N");
        ShootBothBirds();
        Assert.Contains("LoadLevel: Game_N", Play("frame 10", "click 500 410"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_3_9N"));
        Assert.Equal(9, PlayerPrefs.GetInt("SelectLevel"));
    }

    [Fact]
    public void BirdsAttackUntilGameOverThenRestartOrMenu()
    {
        EnterGame(1, 1);
        // A vertical drag moves the aim off both birds, so the fire tap misses but still starts
        // their attack. After 620 frames the player is dead and both birds remain.
        string death = Play("touch Began 100 300", "touch Moved 100 450", Fire, "frame 620");
        Assert.Contains("Audio: playerDeathSound", death);
        Assert.True(Active("duck_ahead") && Active("duck_aside"));
        Assert.True(Drew("DrawTexture bgGameOver"));
        Assert.Equal(0, Time.timeScale);
        // Restart at (500, 360) on the game-over screen also sets health back to 200.
        Assert.Contains("LoadLevel: Game", Play("click 500 360", "frame"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(200, FPSInputController.health);

        Play("touch Began 100 300", "touch Moved 100 450", Fire, "frame 620");
        string menu = Play("click 500 460");
        // Menu at (500, 460) logs the load before the interstitial, and timeScale is back to 1.
        Assert.Contains("LoadLevel: mainmenu\nInterstitial shown", menu.Replace("\r", ""));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HuntRules()
    {
        EnterGame(1, 1);
        // Without a shot the birds do not attack, so after 120 frames health is still 200. The day
        // scene draws no infrared button.
        Play("frame 120");
        Assert.Equal(200, FPSInputController.health);
        Assert.False(Drew("Button dis_infraredButton"));

        // Setting health to 0 directly does not bring up game over on its own.
        FPSInputController.health = 0;
        Play("frame");
        Assert.False(FPSInputController.game_Over || Drew("DrawTexture bgGameOver"));

        // On Android, OnMouseUp leaves the bird ahead alive, while on LinuxPlayer the same message
        // shoots it.
        Play("platform Android", "send Player OnMouseUp");
        Assert.True(Active("duck_ahead"));
        Play("platform LinuxPlayer", "send Player OnMouseUp");
        Assert.False(Active("duck_ahead"));

        // Not ShootBothBirds: its first fire press would start the attack, and with health 0 the
        // game-over screen would hide the pause button for another reason.
        Play("frame 20", "touch Began 100 300", "touch Moved 255 300", Fire, "frame");
        // With health at 0, the pause button is gone and killing both birds does not bring up the
        // mission-complete screen.
        Assert.False(Drew("Button pauseButton") || Drew("DrawTexture bgMissionComplete"));
    }

    [Fact]
    public void PauseResumesRestartsAndGoesToMenu()
    {
        EnterGame(1, 1);
        // The pause button at (940, 120) shows an interstitial, freezes time and draws the pause
        // screen; (500, 310) then resumes.
        Assert.Contains("Interstitial shown", Play("click 940 120"));
        Assert.True(FPSInputController.game_pause && Drew("DrawTexture bgPause"));
        Assert.Equal(0, Time.timeScale);
        Play("click 500 310");
        Assert.False(FPSInputController.game_pause);
        Assert.Equal(1, Time.timeScale);
        // A frame runs after the restart so that the reloaded scene is in place before it is
        // paused again.
        Assert.Contains("LoadLevel: Game", Play("click 940 120", "click 500 410"));
        Assert.Equal(1, Time.timeScale);
        string menu = Play("frame", "click 940 120", "click 500 510");
        Assert.Contains("Interstitial shown\nLoadLevel: mainmenu", menu.Replace("\r", ""));
    }

    [Fact]
    public void ScopeGunSwitchAndNightVision()
    {
        // This uses the night pref with the Game_N scene. The scope at (90, 670) toggles the
        // camera's field of view between 25 and 60.
        Play("pref night 1");
        EnterGame(1, 1, "Game_N");
        Camera camera = GameObject.Find("Camera").GetComponent<Camera>();
        Play("click 90 670");
        Assert.Equal(25, camera.fieldOfView);
        Play("click 90 670");
        Assert.Equal(60, camera.fieldOfView);

        // A click at (930, 470) swaps between the Rifle and Shotgun objects.
        Play("click 930 470");
        Assert.True(Active("Shotgun") && !Active("Rifle"));
        Play("click 930 470");
        Assert.True(Active("Rifle") && !Active("Shotgun"));

        NightVision nightVision = camera.GetComponent<NightVision>();
        // A click at (80, 500) toggles the camera's NightVision component; after a frame, its
        // button is drawn with the infraredButton image.
        Play("click 80 500", "frame");
        Assert.True(nightVision.enabled && Drew("Button infraredButton"));
        Play("click 80 500");
        Assert.False(nightVision.enabled);
    }

    [Fact]
    public void MobileButtonsLetTheFireButtonWorkWhileAiming()
    {
        EnterGame(1, 1);
        // A single frame carries two new touches, an aiming finger and the fire button, and the
        // fire tap still shoots the bird ahead.
        Play("touch Began 100 300 Began 900 150", "frame");
        Assert.False(Active("duck_ahead"));
    }
}
