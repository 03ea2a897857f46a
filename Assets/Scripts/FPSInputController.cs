/*
 * Drives a touch-screen first-person shooter level. Drags on the left half of the screen become
 * aim input for the FPSController, and a GUITexture fire button calls GunHanddle. A scaled
 * immediate-mode HUD offers zoom, gun switch, night vision, pause and end-of-level panels. Level
 * state lives in static flags that Start resets on every scene load. Update watches
 * EnemyCounter.enemies and health to enter completion or game over, freezing time with
 * Time.timeScale = 0. OnGUI then draws the matching panel, whose buttons restore time, reload or
 * switch scenes, or save progress to PlayerPrefs through the per-mission unlock methods.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// FPSController is required because Awake fetches it with GetComponent and Update calls Aim on it
/// every frame while startGame is true.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
    private GunHanddle gunHanddle;
	private FPSController FPSmotor;
    /// <summary>
    /// Static, so one value is shared by all instances and outlives scene loads; Start sets it to
    /// 200 and Update ends the game once it falls below 0.
    /// </summary>
    public static float health;
    /// <summary>
    /// Regions are built in Start from the screen size in pixels; touchMove is the one whose drags
    /// steer aim in Update.
    /// </summary>
    private TouchScreenVal touchMove, touchAim, touchShoot, touchZoom; 
	/// <summary>
	/// Index 0 is the idle look of the fire button and index 1 the pressed look, swapped by the
	/// touch loop in Update.
	/// </summary>
	public Texture2D[] btn_Textures;
    public GUITexture btn_GUITexture;
    public string btn_Name;
    public GUIStyle gun_SWIPE;
    public static int score;
    public static float position;
    /// <summary>
    /// Static state flags that OnGUI reads to choose which buttons and panel to draw; Start clears
    /// all four.
    /// </summary>
    public static bool pause, game_Over, level_Complete, game_pause;
    /// <summary>
    /// Guards the completion check in Update so Game_Complete is started only once per scene.
    /// </summary>
    private bool start;
    private Vector3 scale;
    public static bool startGame;
    public Font font;
    /// <summary>
    /// Set when completion begins, so the pause button disappears during the short delay before
    /// level_Complete becomes true.
    /// </summary>
    private bool donot_Show;
    private bool show_AD;
    public GUIStyle startButton, infraredButton, dis_infraredButton, zoomButton, menuButton, restartButton, resumeButton, nextButton, pauseButton;
    public Texture bgStart;
	public Texture bgGameOver;
	public Texture bgMissionComplete;
	public Texture bgPause;
	public GameObject enemyScript;
	public static bool emeniesStartAttack;
	public GUIStyle enemiesStyle;
	public AudioClip playerDeathSound;
	public Texture duckTexture, seagullTexture, eagleTexture, owlTexture;
    public NightVision nightVision;
    
    /// <summary>
    /// OnGUI picks the night-vision button style from this flag and copies it to
    /// nightVision.enabled on each press, so the two stay in step.
    /// </summary>
    private bool activated;
    
    private float originalWidth = 1024;  // define here the original resolution
    private float originalHeight = 768; // you used to create the GUI contents 

    void Start()
    {
        activated = false;
       
        // Looks up an active object named Sound by name and destroys it.
        Destroy(GameObject.Find("Sound"));
        

        // Statics keep their values across Application.LoadLevel, so each one is reset here;
        // without this a restart after game over would begin still in the game-over state.
        emeniesStartAttack = false;
        health = 200;
		pause = false; game_Over = false; level_Complete=false; game_pause=false;
        Application.targetFrameRate = 60;
        score = 0;
        start = true;
        position = 3;
        startGame = true;
        show_AD = true;
        donot_Show = false;
        // Regions use raw screen pixels, not the 1024x768 GUI space: on a 1920-wide screen
        // touchMove covers x 0 to 960.
        touchMove = new TouchScreenVal(new Rect(0, 0, Screen.width / 2, Screen.height));
        touchAim = new TouchScreenVal(new Rect(Screen.width / 2, 0, Screen.width, Screen.height));
		touchZoom = new TouchScreenVal(new Rect(Screen.width-400, Screen.height-200, 200, 200));
    }

    void Awake()
    {
		// Components are cached in Awake, before any Start runs, so Update and OnGUI can use them
		// from the first frame.
		FPSmotor = GetComponent<FPSController>();
        gunHanddle = GetComponent<GunHanddle>();
		GoogleMobileAdsDemoScript.RequestInterstitial();
    }
	void Update () 
    {
		// Runs once: when EnemyCounter.enemies reaches 0 while start is still true, it hides the
		// pause button, starts Game_Complete and clears start so later frames skip this block.
		if(start && EnemyCounter.enemies==0)
        {
            // A string StopCoroutine stops only a coroutine of that name that was started by
            // string on this behaviour.
            StopCoroutine("Kill");
            donot_Show = true;
            Debug.Log("Game_Complete");
            StartCoroutine("Game_Complete");
            start = false;
        }
		// Strictly below zero, so health of exactly 0 does not end the game; game_Over makes this
		// fire once, and timeScale 0 freezes scaled time until a panel button restores it.
		if(health<0 && !game_Over)
        {
			PlayerDeathSound();
			game_Over = true;
			Time.timeScale=0;
			GoogleMobileAdsDemoScript.ShowInterstitial();
        }

        if (startGame) // Means Game Has been started
        {
            // The drag from the left-half region goes straight to FPSController.Aim each frame.
            Vector2 v2 = touchMove.OnDragDirection(true);
		    FPSmotor.Aim(new Vector2(v2.x, v2.y));
        }
       

        if (startGame && Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Check if finger is over a button
                if (touch.phase == TouchPhase.Began && btn_GUITexture.HitTest(touch.position) && !game_Over && !level_Complete && !game_pause)
                {
                    // Each new press both shows the pressed texture and starts FireOccur, so every
                    // tap sets emeniesStartAttack after 0.2 s.
                    btn_GUITexture.texture = btn_Textures[1];
                    StartCoroutine("FireOccur");
                }

                    // Any touch ending anywhere on screen restores the idle texture, not only one
                    // that was on the button.
                    if (touch.phase == TouchPhase.Ended && !game_Over && !level_Complete && !game_pause)
                    {
                        btn_GUITexture.texture = btn_Textures[0];
                    }
                    // Checked on every frame and every touch phase, so each frame a finger stays
                    // on the button calls Shoot again.
                    if (btn_GUITexture.HitTest(touch.position) && !game_Over && !level_Complete && !game_pause)
                    {
                        gunHanddle.Shoot();
                    }
            }

        }


    }
	void OnMouseUp()
	{
		// On Android and iPhone players firing comes from the touch button in Update, so a mouse
		// release fires only on other platforms, the editor included.
		if(!IsMobile())
		{
			gunHanddle.Shoot();
        }
	}
    void OnGUI()
    {
        // All GUI rects below are in 1024x768 design units; on a 2048x1536 screen scale is (2, 2,
        // 1), so the zoom button at (30, 600) draws at (60, 1200). Width and height scale
        // separately, so other aspect ratios stretch the layout.
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight ;
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if (startGame)
        {
            if (!game_Over && !level_Complete && !game_pause)
            {
                // Each press calls Zoom and then ZoomAdjust(1), in that order.
                if (GUI.Button(new Rect(30, 600, 120, 140), "", zoomButton))
                {
                    gunHanddle.Zoom();
                    gunHanddle.ZoomAdjust(1);
                }

            }
            if (!game_Over && !level_Complete && !game_pause)
            {
                // Right-aligned from the design width: x = 1024 - 150 = 874.
                if (GUI.Button(new Rect(originalWidth - 150, 400, 120, 140), "", gun_SWIPE))
                {
                    gunHanddle.SwitchGun();
                }
            }
            // The night-vision toggle appears only when the night preference is 1; the same
            // preference picks Game_N and the N-suffixed keys in the unlock methods.
            if (PlayerPrefs.GetInt("night") == 1)
            {
                if (!game_Over && !level_Complete && !game_pause)
                {
                    // Both branches draw a button at the same spot, styled for the current state;
                    // a press flips activated and copies it to nightVision.enabled.
                    if (!activated)
                    {
                        if (GUI.Button(new Rect(35, 450, 95, 112), "", dis_infraredButton))
                        {
                            activated = true;
                            nightVision.enabled = activated;
                        }
                    }
                    else
                    {
                        if (GUI.Button(new Rect(35, 450, 95, 112), "", infraredButton))
                        {
                            activated = false;
                            nightVision.enabled = activated;
                        }

                    }
                }
            }
            
			if(game_Over){
				if(show_AD)
				{
					show_AD = false;
				}
                // The panel is centred in design units: x = (1024 - 587) / 2 = 218.5, y = (768 -
                // 536) / 2 = 116, drawn 476 high.
                GUI.DrawTexture(new Rect((originalWidth - 587)/2, (originalHeight - 536)/2, 587, 476), bgGameOver);
                if (GUI.Button(new Rect(410, 330, 199, 68), "", restartButton))
                {
                    
                    Application.LoadLevel(Application.loadedLevel);
                    // timeScale is global and survives scene loads, so it must go back to 1 here,
                    // or the reloaded scene would start frozen.
                    Time.timeScale = 1;
                }
                if (GUI.Button(new Rect(410, 430, 199, 68), "", menuButton))
                {
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1;
					GoogleMobileAdsDemoScript.ShowInterstitial();
                    
                }
            }
            // Hidden through donot_Show once completion has begun, so the player cannot pause in
            // the 0.1 s before the complete panel appears.
            if (!game_Over && !level_Complete && !game_pause && !donot_Show)
            {
                if (GUI.Button(new Rect(900, 75, 89, 100), "", pauseButton))
                {
                    // Pausing freezes scaled time; Resume, Restart and Menu below each put
                    // timeScale back to 1.
                    Time.timeScale = 0;
                    game_pause = true;
                    GoogleMobileAdsDemoScript.ShowInterstitial();
                }
            }
            if (game_pause)
            {
				GUI.DrawTexture(new Rect((originalWidth - 587)/2, (originalHeight - 536)/2, 587, 476), bgPause);
                if (GUI.Button(new Rect(410, 280, 199, 68), "", resumeButton))
                {
                    Time.timeScale = 1;
                    game_pause = false;
                }
                if (GUI.Button(new Rect(410, 380, 199, 68), "", restartButton))
                {
                    Time.timeScale = 1;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(410, 480, 199, 68), "", menuButton))
                {
					GoogleMobileAdsDemoScript.ShowInterstitial();
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1;
                }
            }
            if (level_Complete)
            {
                // Clears game_Over while the complete panel shows, so later OnGUI calls draw only
                // this panel.
                game_Over = false;
                GUI.DrawTexture(new Rect((originalWidth - 587)/2, (originalHeight - 536)/2, 587, 476), bgMissionComplete);

                if (GUI.Button(new Rect(410, 280, 199, 68), "", restartButton))
                {
                    Time.timeScale = 1;
                    Application.LoadLevel(Application.loadedLevel);
                }

                if (GUI.Button(new Rect(410, 380, 199, 68), "", nextButton))
                {
                    Time.timeScale = 1;
                    // Load_NextLevel saves progress and loads the next scene; if the mission or
                    // saved level is outside 1 to 8 it loads nothing, and only time is resumed.
                    Load_NextLevel();
                }
                if (GUI.Button(new Rect(410, 480, 199, 68), "", menuButton))
                {
					GoogleMobileAdsDemoScript.ShowInterstitial();
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1;
                }
            }
            
        }
		// Drawn outside the startGame block but under the same conditions, so the mission HUD
		// shows only during active play.
		if (startGame && !game_pause && !game_Over && !level_Complete)
		{
			// SelectMission 1 to 4 picks the icon; any other value draws no icon but still draws
			// the counter.
			if(PlayerPrefs.GetInt("SelectMission")==1)
			{
				GUI.DrawTexture(new Rect(20, 30, 260, 130), duckTexture);
			}
			else if(PlayerPrefs.GetInt("SelectMission")==2)
			{
				GUI.DrawTexture(new Rect(20, 30, 260, 130), seagullTexture);
			}
			else if(PlayerPrefs.GetInt("SelectMission")==3)
			{
				GUI.DrawTexture(new Rect(20, 30, 260, 130), eagleTexture);
			}
			else if(PlayerPrefs.GetInt("SelectMission")==4)
			{
				GUI.DrawTexture(new Rect(20, 30, 260, 130), owlTexture);
			}
            // Shows score against EnemyCounter.Totalenemies, e.g. ": 3/10" when score is 3 and the
            // total is 10.
            GUI.Label(new Rect(130, 80, 100, 100), ": " + score + "/" + EnemyCounter.Totalenemies, enemiesStyle);
		}
        // Restoring the saved matrix keeps the scaling from reaching GUI drawn by other scripts.
        GUI.matrix = svMat; // restore matrix
    }

    bool IsMobile()
    {
        // True only for Android and iPhone players; every other platform, the editor included,
        // counts as non-mobile.
        return(Application.platform == RuntimePlatform.Android  || 
			Application.platform == RuntimePlatform.IPhonePlayer);
    }
    IEnumerator Game_Complete()
    {
        if (show_AD)
        {
			show_AD = false;
        }
        // The wait runs before timeScale is set to 0 because WaitForSeconds counts scaled time and
        // would never finish once time is frozen.
        yield return new WaitForSeconds(0.1f);
        level_Complete = true;
        Time.timeScale = 0;
		GoogleMobileAdsDemoScript.ShowInterstitial();
    }
    IEnumerator FireOccur()
    {
        // Waits 0.2 s of scaled time and then sets the static flag; nothing here clears it, and
        // Start resets it on the next scene load.
        yield return new WaitForSeconds(0.2f);
        emeniesStartAttack = true;
    }
    private void Load_NextLevel()
    {
        // Missions 1 to 8 each have their own unlock method; any other SelectMission value does
        // nothing.
        switch (PlayerPrefs.GetInt("SelectMission"))
        {
            case 1:
                Un_Lock1(); break;
            case 2:
                Un_Lock2(); break;
            case 3:
                Un_Lock3(); break;
            case 4:
                Un_Lock4(); break;
            case 5:
                Un_Lock5(); break;
            case 6:
                Un_Lock6(); break;
            case 7:
                Un_Lock7(); break;
            case 8:
                Un_Lock8(); break;

        }
    }
    #region UnLock Levels
    /// <summary>
    /// Each unlock method finds the current SelectLevel among 1 to 8, stores the next number, sets
    /// that level's key to 1 and loads the day or night scene. Example: mission 1, SelectLevel 3
    /// and night 0 store SelectLevel 4, set Level_1_4 to 1 and load Game.
    /// </summary>
    void Un_Lock1()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                // The loop stops at the first match; SelectLevel 8 stores 9 and writes Level_1_9,
                // and a value outside 1 to 8 matches nothing.
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo Hogaya.. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_1_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            // Night variant: the same steps, but the key gains an N suffix, e.g. Level_1_4N, and
            // Game_N is loaded.
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo Hogaya.. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_1_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Same pattern with mission 2 in the key: SelectLevel 5 stores 6 and writes Level_2_6, or
    /// Level_2_6N at night.
    /// </summary>
    void Un_Lock2()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_2_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_2_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Mission 3 keys take the form Level_3_&lt;next&gt;, with N appended when the night preference
    /// is not 0.
    /// </summary>
    void Un_Lock3()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_3_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_3_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Mission 4 follows the same steps; SelectLevel 1 stores 2 and writes Level_4_2 or Level_4_2N.
    /// </summary>
    void Un_Lock4()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_4_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_4_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }

    }
    /// <summary>
    /// Mission 5 variant; the level scene is Game by day and Game_N otherwise.
    /// </summary>
    void Un_Lock5()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_5_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_5_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Mission 6 variant; keys Level_6_&lt;next&gt; or Level_6_&lt;next&gt;N.
    /// </summary>
    void Un_Lock6()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_6_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_6_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Mission 7 variant; SelectLevel 7 stores 8 and writes Level_7_8 or Level_7_8N.
    /// </summary>
    void Un_Lock7()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_7_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_7_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Mission 8 variant, the last case handled by Load_NextLevel.
    /// </summary>
    void Un_Lock8()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_8_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_8_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }

    }
    #endregion
    void PlayerDeathSound()
    {
		// GetInt returns 0 when FX was never saved, so the sound plays by default and any nonzero
		// value mutes it.
		if(PlayerPrefs.GetInt("FX") == 0)
		{
			// PlayOneShot plays the clip through this object's AudioSource without replacing the
			// source's assigned clip.
			audio.PlayOneShot(playerDeathSound);
		}
    }
}
