/*
 * Draws the mission picker over a 1024 by 768 layout scaled to the screen. It reads and changes
 * the static Main_Menu.missionNumber, which Main_Menu.Start sets to 1, and lets it reach
 * TOTALMISSIONS + 1, a slot that shows "Coming Soon !" with no play button. Play saves the number
 * as "SelectMission" and loads the scene named "Level" plus that number. One bird object per
 * mission marks the current choice.
 */
using System;
using UnityEngine;

[Serializable]
public class MissionSelection : MonoBehaviour
{
	private float originalWidth;

	private float originalHeight;

	private Vector3 scale;

	private Sound sound;

	public GUIStyle comingSoom;

	public Texture selectTexture;

	public Texture lockedTexture;

	public GUIStyle backButton;

	public GUIStyle next;

	public GUIStyle previous;

	public GUIStyle playLevel;

	public AudioClip buttonSound;

	public GameObject[] birds;

	public MissionSelection()
	{
		originalWidth = 1024f;
		originalHeight = 768f;
	}

	public virtual void Awake()
	{
		sound = (Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound));
	}

	public virtual void OnGUI()
	{
		Debug.Log("Music :" + PlayerPrefs.GetInt("Music") + "Sound :" + PlayerPrefs.GetInt("FX"));
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), selectTexture);
		if (GUI.Button(new Rect(0, 670, 277, 68), string.Empty, backButton))
		{
			// The click sound plays only when FX is 0, and Play_FxSound checks the same key again.
			if (PlayerPrefs.GetInt("FX") == 0)
			{
				sound.SendMessage("Play_FxSound");
			}
			Application.LoadLevel("mainmenu");
		}
		// Putting the range check before GUI.Button means the button is not drawn at all when the
		// check fails, because && stops at the first false operand.
		if (Main_Menu.missionNumber > 1 && GUI.Button(new Rect(50, 310, 64, 78), string.Empty, previous) && Main_Menu.missionNumber > 0)
		{
			if (PlayerPrefs.GetInt("FX") == 0)
			{
				sound.SendMessage("Play_FxSound");
			}
			Main_Menu.missionNumber--;
		}
		// Next stays available up to TOTALMISSIONS, so with 4 missions the number can step to 5,
		// the coming-soon slot.
		if (Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS + 1 && GUI.Button(new Rect(originalWidth - 125, 310, 64, 78), string.Empty, next) && Main_Menu.missionNumber > 0 && Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS + 1)
		{
			if (PlayerPrefs.GetInt("FX") == 0)
			{
				sound.SendMessage("Play_FxSound");
			}
			Main_Menu.missionNumber++;
		}
		if (Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS + 1 && GUI.Button(new Rect(originalWidth - 260, 670, 277, 68), string.Empty, playLevel))
		{
			if (PlayerPrefs.GetInt("FX") == 0)
			{
				sound.SendMessage("Play_FxSound");
			}
			PlayerPrefs.SetInt("SelectMission", Main_Menu.missionNumber);
			Debug.Log("SelectMission" + Main_Menu.missionNumber);
			Loader();
			// For example, mission 3 loads the scene "Level3".
			Application.LoadLevel("Level" + Main_Menu.missionNumber);
		}
		if (Main_Menu.missionNumber == Main_Menu.TOTALMISSIONS + 1)
		{
			GUI.Label(new Rect((originalWidth - 100) / 2, (originalHeight - 100) / 2, 100, 100), "Coming Soon !", comingSoom);
		}
		// Only the bird at missionNumber - 1 is active. At the coming-soon slot 5 no index
		// matches, so all four are off. The birds array needs at least four entries.
		for (int i = 0; i < 4; i++)
		{
			if (i == Main_Menu.missionNumber - 1)
			{
				birds[i].SetActive(true);
			}
			else
			{
				birds[i].SetActive(false);
			}
		}
		Debug.Log("Birds :" + Main_Menu.missionNumber);
		GUI.matrix = matrix;
	}

	public virtual void Loader()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

	public virtual void Main()
	{
	}
}
