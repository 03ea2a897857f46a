/*
 * Keeps one music and click-sound player alive across scene loads. Awake keeps the first instance
 * and destroys the game object of any later one, and Start adds the AudioSources. Other scripts
 * reach it through FindObjectOfType or GetInstance and call Play_FxSound by name with SendMessage.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
	[NonSerialized]
	private static Sound instance;

	private float originalWidth;

	private float originalHeight;

	private Vector3 scale;

	public AudioClip backGround_Music;

	public AudioClip button_Sound;

	private AudioSource backGround;

	private AudioSource button;

	public Sound()
	{
		originalWidth = 1024f;
		originalHeight = 768f;
	}

	public static Sound GetInstance()
	{
		return instance;
	}

	public virtual void Awake()
	{
		// A second copy, such as one loaded again with the menu scene, removes its whole game
		// object so only the first keeps playing.
		if (instance != null && instance != this)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			instance = this;
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
		}
	}

	public virtual void Start()
	{
		Set_BackGround();
		Set_Audio();
	}

	public virtual void Update()
	{
	}

	public virtual void Set_BackGround()
	{
		// The music source is created only when Music is 0, and it plays only if BackSound is also
		// 0. Play_BackGround and Stop_Background need this source to exist.
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			backGround = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			backGround.loop = true;
			backGround.clip = backGround_Music;
			backGround.volume = 1;
			if (PlayerPrefs.GetInt("BackSound") == 0)
			{
				backGround.Play();
			}
		}
	}

	public virtual void OnGUI()
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.matrix = matrix;
	}

	public virtual void Play_BackGround()
	{
		backGround.Play();
	}

	public virtual void Stop_Background()
	{
		backGround.Stop();
	}

	public virtual void Set_Audio()
	{
		// The click source is always created, whatever the preference values are.
		button = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		button.loop = false;
		button.clip = button_Sound;
		button.volume = 1f;
	}

	public virtual void Play_FxSound()
	{
		// Plays only when FX is 0, even when the caller has already checked the key.
		if (PlayerPrefs.GetInt("FX") == 0)
		{
			button.Play();
		}
	}

	public virtual void Main()
	{
	}
}
