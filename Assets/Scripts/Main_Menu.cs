/*
 * Runs the title screen. Start resets the shared mission number to 1, stores it as "SelectMission"
 * and finds the Sound object used for click effects. Each frame, Update advances a slide-in
 * animation and quits the app on Escape. OnGUI draws the logo and three buttons at positions
 * produced by that animation, scaled from a 1024 by 768 layout.
 */
using System;
using UnityEngine;

[Serializable]
public class Main_Menu : MonoBehaviour
{
	private float originalWidth;

	private float originalHeight;

	private Vector3 scale;

	private Sound sound;

	public GUIStyle playStyle;

	public GUIStyle musicOnStyle;

	public GUIStyle musicOffStyle;

	public GUIStyle soundOnStyle;

	public GUIStyle soundOffStyle;

	public GUIStyle rateStyle;

	public GUIStyle moreStyle;

	public Texture2D logo;

	[NonSerialized]
	public static int missionNumber;

	[NonSerialized]
	public static int TOTALMISSIONS;

	[NonSerialized]
	public static int TOTAL_LEVELS;

	private float playRight;

	private float musicRight;

	private float rateRight;

	private float moreRight;

	public float speed;

	private int prefValue;

	public Main_Menu()
	{
		originalWidth = 1024f;
		originalHeight = 768f;
		// Slide speed in layout units per second, applied through Time.deltaTime.
		speed = 1200;
	}

	public virtual void Start()
	{
		missionNumber = 1;
		PlayerPrefs.SetInt("SelectMission", missionNumber);
		TOTALMISSIONS = 4;
		sound = (Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound));
	}

	public virtual void Update()
	{
		AnimatedButton();
		// In Unity, the Android back button also reports as Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void OnGUI()
	{
		// Scales the 1024 by 768 layout to the screen; on a 2048 by 1536 screen both factors are
		// 2.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		// The previous matrix is saved and restored at the end so that later GUI code is drawn
		// unscaled.
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(50, 70, 560, 274), logo);
		// The x position is playRight - 300, so the button slides from -300 to 50 as playRight
		// goes from 0 to 350.
		if (GUI.Button(new Rect(playRight - 300, 385, 230, 72), string.Empty, playStyle))
		{
			sound.SendMessage("Play_FxSound");
			// The activity indicator is started before LoadLevel so that it shows while the next
			// scene loads.
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("selectMode");
		}
		if (GUI.Button(new Rect(rateRight - 300, 485, 230, 72), string.Empty, rateStyle))
		{
			sound.SendMessage("Play_FxSound");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Allato");
		}
		// Opens the same store page as the rate button.
		if (GUI.Button(new Rect(moreRight - 300, 585, 230, 72), string.Empty, moreStyle))
		{
			sound.SendMessage("Play_FxSound");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Allato");
		}
		GUI.matrix = matrix;
	}

	public virtual void AnimatedButton()
	{
		// Each offset grows by speed * deltaTime until it passes 350, and is clamped to exactly
		// 350 on the following frame. The next offset starts only once the previous one equals
		// 350. At 60 fps a step is about 20, so playRight reaches 360 after 18 frames and becomes
		// 350 on the 19th.
		if (playRight < 350)
		{
			playRight += speed * Time.deltaTime;
		}
		else
		{
			playRight = 350;
		}
		if (playRight == 350)
		{
			// musicRight has no button drawn in OnGUI; it only delays when the rate button starts
			// moving.
			if (musicRight < 350)
			{
				musicRight += speed * Time.deltaTime;
			}
			else
			{
				musicRight = 350;
			}
		}
		if (musicRight == 350)
		{
			if (rateRight < 350)
			{
				rateRight += speed * Time.deltaTime;
			}
			else
			{
				rateRight = 350;
			}
		}
		if (rateRight == 350)
		{
			if (moreRight < 350)
			{
				moreRight += speed * Time.deltaTime;
			}
			else
			{
				moreRight = 350;
			}
		}
	}

	/// <summary>
	/// Writes prefValue, which nothing in this class assigns and so is 0, under 16 keys for each i
	/// from 0 to 7, 128 keys in all. For i = 2 the keys run from "Level_2_1" to "Level_2_8N".
	/// </summary>
	public virtual void SetPrefernces()
	{
		for (int i = 0; i < 8; i++)
		{
			PlayerPrefs.SetInt("Level_" + i + "_1", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_2", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_3", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_4", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_5", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_6", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_7", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_8", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_1N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_2N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_3N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_4N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_5N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_6N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_7N", prefValue);
			PlayerPrefs.SetInt("Level_" + i + "_8N", prefValue);
		}
	}

	public virtual void Main()
	{
	}
}
