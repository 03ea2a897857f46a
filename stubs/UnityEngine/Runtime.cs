// Stand-in for the Unity engine (not Unity's code): GUI, input, time, screen, application and
// player prefs, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

        /// <summary>This frame's click, in screen pixels with the origin top-left; a button uses it up.</summary>
        internal static Vector2? click;

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect onScreen = Draw("Button", position, style?.name, text);
            if (click is Vector2 point && onScreen.Contains(point))
            {
                click = null;
                return true;
            }
            return false;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label", position, style?.name, text);
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, null, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("DrawTexture", position, image?.name, null);
        }

        /// <summary>Records what was drawn this frame, where it lands on the screen.</summary>
        static Rect Draw(string kind, Rect position, string name, string text)
        {
            Rect onScreen = matrix.Map(position);
            EngineLoop.drawn.Add(kind + " " + (name ?? "-") + (string.IsNullOrEmpty(text) ? "" : " '" + text + "'") + " at " + onScreen);
            return onScreen;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    /// <summary>position is in screen pixels with the origin bottom-left, as in Unity.</summary>
    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool multiTouchEnabled;
        internal static KeyCode? key;

        public static Touch[] touches { get; internal set; } = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Input.key == key;
        }
    }

    /// <summary>A frame lasts 1/60 s of real time; deltaTime and time are scaled by timeScale.</summary>
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        WindowsPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate;

        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Debug.Log("LoadLevel: " + name);
            EngineLoop.nextScene = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(EngineLoop.scenes[index]);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            EngineLoop.quit = true;
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    public static class Handheld
    {
        private static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Handheld.style = style;
        }

        public static void StartActivityIndicator()
        {
            Debug.Log("Activity indicator: " + style);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Kept in memory for as long as the program runs.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
