/*
 * Draws a level-select screen with Unity's immediate-mode GUI, laid out on a fixed 1024x768 grid
 * that is scaled to the real screen on every OnGUI call. The PlayerPrefs key "night" chooses
 * between two key sets and two target scenes. Per-mission keys of the form
 * "Level_<missionNumber>_<n>" decide whether slot n draws a playable or a locked button. Clicking
 * a playable slot stores its number under "SelectLevel", plays a sound when "FX" is 0, starts the
 * activity indicator through Loader and loads the game scene. Start has to have run first, because
 * the sound reference is only set there.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Reference resolution that every Rect below is written in. OnGUI divides the real screen size
	/// by these two values to get the scale.
	/// </summary>
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	/// <summary>
	/// x and y are recomputed on every OnGUI call, and z stays 1, so resizing the screen takes
	/// effect on the next GUI pass.
	/// </summary>
	private Vector3 scale;
	
	/// <summary>
	/// Set once in Start. It stays null if the scene has no Sound object, yet every click handler
	/// below calls SendMessage on it.
	/// </summary>
	private Sound sound;
	public Texture bgTexture;
	
	
	/// <summary>
	/// Each button passes string.Empty as its text, so these styles supply all of its visuals.
	/// lockLevel is shared by every locked slot.
	/// </summary>
	public GUIStyle backButton;
	public GUIStyle unlockLevel1;
	public GUIStyle unlockLevel2;
	public GUIStyle unlockLevel3;
	public GUIStyle unlockLevel4;
	public GUIStyle unlockLevel5;
	public GUIStyle unlockLevel6;
	public GUIStyle unlockLevel7;
	public GUIStyle unlockLevel8;
	public GUIStyle lockLevel;
	
	public AudioClip buttonSound;
	
	int indexs;

	public virtual void  Start (){
		// FindObjectOfType returns the first active Sound it finds, and the cast narrows the
		// returned Object to that type.
		sound = (Sound) FindObjectOfType(typeof(Sound));
	}

	public virtual void  OnGUI (){
		// Example: on a 2048x1536 screen the scale is (2, 2, 1), so Rect(72, 280, 140, 78) covers
		// pixels 144,560 to 424,716.
		scale.x = Screen.width/originalWidth; // calculate horizontal scale
		scale.y = Screen.height/originalHeight; // calculate vertical scale
		scale.z = 1;
		// Saved here and put back at the end of OnGUI, so later GUI drawing in the same frame is
		// not scaled twice.
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			// Covers the whole virtual 1024x768 area, which the matrix stretches to the full
			// screen.
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), bgTexture);
			Debug.Log("Selection :"+PlayerPrefs.GetInt("night"));
			// GetInt returns 0 for a missing key, so a fresh install takes the day branch, which
			// uses keys without the "N" suffix and the "Game" scene.
			if (PlayerPrefs.GetInt("night")==0){
			// Level 1 has no unlock check and is always playable.
			if (GUI.Button (new Rect(72, 280, 140, 78),string.Empty, unlockLevel1 )) {
				PlayerPrefs.SetInt ("SelectLevel", 1);
				if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
				Loader();
				Application.LoadLevel ("Game");
			}
			// Example: with missionNumber 3 the key is "Level_3_2", and a stored 1 shows the
			// playable button.
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2")==1){
				if (GUI.Button (new Rect(325, 280, 140, 78), string.Empty, unlockLevel2)) {
					PlayerPrefs.SetInt ("SelectLevel", 2);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3")==1){
				if (GUI.Button (new Rect(580, 280, 140, 78),string.Empty, unlockLevel3)) {
					PlayerPrefs.SetInt ("SelectLevel", 3);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4")==1){
				// 1024 - 220 = 804, which places the fourth column 220 units from the right edge
				// of the virtual layout.
				if (GUI.Button (new Rect(originalWidth-220, 280, 140, 78), string.Empty,unlockLevel4)) {
					PlayerPrefs.SetInt ("SelectLevel", 4);
				if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5")==1){
				if (GUI.Button (new Rect(72,480, 140, 78),string.Empty, unlockLevel5)) {
					PlayerPrefs.SetInt ("SelectLevel", 5);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6")==1){
				if (GUI.Button (new Rect(325,480, 140, 78), string.Empty,unlockLevel6)) {
					PlayerPrefs.SetInt ("SelectLevel", 6);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7")==1){
				if (GUI.Button (new Rect(580, 480, 140, 78), string.Empty, unlockLevel7)) {
					PlayerPrefs.SetInt ("SelectLevel", 7);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8")==1){
				if (GUI.Button (new Rect(originalWidth-220, 480,  140, 78),string.Empty, unlockLevel8)) {
					PlayerPrefs.SetInt ("SelectLevel", 8);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game");
				}
			}
			// Locked buttons reuse the unlocked rects and do nothing when clicked. A stored value
			// other than 0 or 1 draws neither button, leaving the slot empty.
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2")==0){
				if (GUI.Button (new Rect(325, 280, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3")==0){
				if (GUI.Button (new Rect(580, 280, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4")==0){
				if (GUI.Button (new Rect(originalWidth-220, 280, 140, 78), string.Empty,lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5")==0){
				if (GUI.Button (new Rect(72,480, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6")==0){
				if (GUI.Button (new Rect(325,480, 140, 78), string.Empty,lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7")==0){
				if (GUI.Button (new Rect(580, 480, 140, 78), string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8")==0){
				if (GUI.Button (new Rect(originalWidth-220, 480,  140, 78),string.Empty, lockLevel)) {
					
				}
			}
		}else{
			// Night mode mirrors the day layout but reads keys ending in "N" and loads "Game_N".
			// Level 1 is again always playable.
			if (GUI.Button (new Rect(72, 280, 140, 78),string.Empty, unlockLevel1 )) {
				PlayerPrefs.SetInt ("SelectLevel", 1);
				if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
				Loader();
				Application.LoadLevel ("Game_N");
			}
			// Example: with missionNumber 3 the key is "Level_3_2N".
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2N")==1){
				if (GUI.Button (new Rect(325, 280, 140, 78), string.Empty, unlockLevel2)) {
					PlayerPrefs.SetInt ("SelectLevel", 2);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3N")==1){
				if (GUI.Button (new Rect(580, 280, 140, 78),string.Empty, unlockLevel3)) {
					PlayerPrefs.SetInt ("SelectLevel", 3);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4N")==1){
				if (GUI.Button (new Rect(originalWidth-220, 280, 140, 78), string.Empty,unlockLevel4)) {
					PlayerPrefs.SetInt ("SelectLevel", 4);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5N")==1){
				if (GUI.Button (new Rect(72,480, 140, 78),string.Empty, unlockLevel5)) {
					PlayerPrefs.SetInt ("SelectLevel", 5);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6N")==1){
				if (GUI.Button (new Rect(325,480, 140, 78), string.Empty,unlockLevel6)) {
					PlayerPrefs.SetInt ("SelectLevel", 6);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7N")==1){
				if (GUI.Button (new Rect(580, 480, 140, 78), string.Empty, unlockLevel7)) {
					PlayerPrefs.SetInt ("SelectLevel", 7);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8N")==1){
				if (GUI.Button (new Rect(originalWidth-220, 480,  140, 78),string.Empty, unlockLevel8)) {
					PlayerPrefs.SetInt ("SelectLevel", 8);
					if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
					Loader();
					Application.LoadLevel ("Game_N");
				}
			}
			// Locked slots in night mode check the same "N" keys as the unlocked ones above, so
			// the two buttons for a slot never both draw.
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2N")==0){
				if (GUI.Button (new Rect(325, 280, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3N")==0){
				if (GUI.Button (new Rect(580, 280, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4N")==0){
				if (GUI.Button (new Rect(originalWidth-220, 280, 140, 78), string.Empty,lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5N")==0){
				if (GUI.Button (new Rect(72,480, 140, 78),string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6N")==0){
				if (GUI.Button (new Rect(325,480, 140, 78), string.Empty,lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7N")==0){
				if (GUI.Button (new Rect(580, 480, 140, 78), string.Empty, lockLevel)) {
					
				}
			}
			if (PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8N")==0){
				if (GUI.Button (new Rect(originalWidth-220, 480,  140, 78),string.Empty, lockLevel)) {
					
				}
			}
			}
			// Drawn outside the day/night branch, so it appears in both modes. Unlike the level
			// buttons, it skips Loader before changing scene.
			if (GUI.Button (new Rect(0,670,277,68), string.Empty, backButton)){
				if (PlayerPrefs.GetInt("FX")==0)
					sound.SendMessage("Play_FxSound");
				Application.LoadLevel("mission");
				}
			// Must stay the last step of OnGUI, after every button, so the whole screen is drawn
			// with the scaled matrix.
			GUI.matrix = svMat; // restore matrix
	}
	
	/// <summary>
	/// Shows the large handheld activity indicator. Every level button calls this just before
	/// Application.LoadLevel, so the spinner is visible while the scene loads.
	/// </summary>
	public virtual void  Loader (){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	/// <summary>
	/// Empty and not called anywhere in this class.
	/// </summary>
	public virtual void  Main (){
	}
}
