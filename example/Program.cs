// The start: plays the engine's part for the game's scripts. It loads mainmenu, then reads one
// command a line on stdin; each input command runs one frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        // Runs until stdin ends or EngineLoop.quit is set; the flag is checked first, so no
        // further line is read once a frame has set it.
        while (!EngineLoop.quit && (line = Console.ReadLine()) != null)
        {
            // A malformed command (a missing word, a bad number, an unknown enum name, or an
            // object that Find did not return) throws here; the error is printed and the next line
            // is read.
            try
            {
                Commands.Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot run '" + line + "': " + e.Message);
            }
        }
    }
}

public static class Commands
{
    public static void Run(string line)
    {
        // Runs of spaces give no empty words, so a blank line gives no words and returns at once.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0])
        {
            case "frame":
                // 'frame' alone runs one frame and 'frame 5' runs five; a count of zero or less
                // runs none. This case returns, so no extra frame follows.
                for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0 && !EngineLoop.quit; n--)
                {
                    EngineLoop.Frame();
                }
                return;
            // Input commands queue their input and break to the frame at the end of Run, which is
            // the only frame that sees it, since Frame clears the queue.
            case "click":
                EngineLoop.Click(new Vector2(float.Parse(words[1]), float.Parse(words[2])));
                break;
            case "key":
                EngineLoop.Key(Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                List<Touch> touches = new List<Touch>();
                // Words after 'touch' are read in threes, phase x y: 'touch Began 10 20 Moved 30
                // 40' gives two touches, and an incomplete last group is ignored.
                for (int i = 1; i + 2 < words.Length; i += 3)
                {
                    touches.Add(new Touch { phase = Enum.Parse<TouchPhase>(words[i]), position = new Vector2(float.Parse(words[i + 1]), float.Parse(words[i + 2])) });
                }
                EngineLoop.Touches(touches.ToArray());
                break;
            case "send":
                // Find gives only active objects, so an inactive or unknown name throws here.
                GameObject.Find(words[1]).SendMessage(words[2]);
                break;
            case "load":
                Application.LoadLevel(words[1]);
                break;
            // Settings commands return without running a frame.
            case "screen":
                Screen.width = int.Parse(words[1]);
                Screen.height = int.Parse(words[2]);
                return;
            case "platform":
                Application.platform = Enum.Parse<RuntimePlatform>(words[1]);
                return;
            case "pref":
                if (words.Length > 2)
                {
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                }
                Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
                return;
            case "gui":
                // Only the last frame's draws are listed, since each frame clears the list first.
                EngineLoop.drawn.ForEach(Console.WriteLine);
                return;
            case "show":
                Show(words[1]);
                return;
            case "quit":
                Application.Quit();
                return;
            default:
                Console.WriteLine("Unknown command: " + words[0]);
                return;
        }
        EngineLoop.Frame();
    }

    /// <summary>An object, active or not: its state, components and their public fields.</summary>
    static void Show(string name)
    {
        // Unlike GameObject.Find, this also matches inactive objects; the first one made with the
        // name is shown.
        foreach (GameObject gameObject in EngineLoop.Objects)
        {
            if (gameObject.name == name)
            {
                Console.WriteLine(name + ": active " + gameObject.activeInHierarchy + ", children " + gameObject.transform.childCount);
                foreach (Component component in gameObject.GetComponents<Component>())
                {
                    List<string> fields = new List<string>();
                    // GetFields with no flags returns public fields, static ones included, so
                    // shared counters appear on every instance.
                    foreach (FieldInfo field in component.GetType().GetFields())
                    {
                        fields.Add(field.Name + " " + Describe(field.GetValue(component)));
                    }
                    Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields));
                }
                return;
            }
        }
        Console.WriteLine("No object " + name);
    }

    static string Describe(object value)
    {
        if (value is Array array)
        {
            List<string> items = new List<string>();
            foreach (object item in array)
            {
                items.Add(Describe(item));
            }
            return "[" + string.Join(", ", items) + "]";
        }
        // Engine objects and styles print by name, so a placeholder shows the field it was made
        // for; null prints as 'null'.
        return value is UnityEngine.Object obj ? obj.name : value is GUIStyle style ? style.name : value?.ToString() ?? "null";
    }
}
