// What each scene of the game holds, as the editor's scene files would: the objects, their scripts
// and the fields set on them. The art and sound are blank placeholders named after their field.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static readonly string[] Names = { "mainmenu", "selectMode", "mission", "Level1", "Level2", "Level3", "Level4", "Game", "Game_N" };
    static readonly string[] Birds = { "duck", "seagull", "eagle", "owl" };

    /// <summary>Clears the engine and loads mainmenu.</summary>
    public static void Start()
    {
        EngineLoop.Start(Names, Fill);
    }

    static void Fill(string scene)
    {
        if (scene == "mainmenu")
        {
            Add<Sound>(new GameObject("Sound"));
            Add<Main_Menu>(new GameObject("Main_Menu"));
        }
        else if (scene == "mission")
        {
            MissionSelection selection = Add<MissionSelection>(new GameObject("MissionSelection"));
            selection.birds = Array.ConvertAll(Birds, bird => Child(selection.gameObject, bird));
        }
        else if (scene.StartsWith("Level"))
        {
            Add<LevelSelection>(new GameObject("LevelSelection"));
        }
        else if (scene.StartsWith("Game"))
        {
            Game();
        }
    }

    /// <summary>Four missions of eight levels, each level two birds: one straight ahead of the
    /// player, one off to the side. Then the player with the guns, the camera and the fire button.</summary>
    static void Game()
    {
        Level_Handler handler = Add<Level_Handler>(new GameObject("Level_Handler"));
        handler.Mission = new GameObject[4];
        GameObject[][] levels = new GameObject[4][];
        for (int m = 0; m < 4; m++)
        {
            handler.Mission[m] = Child(handler.gameObject, "Mission_" + (m + 1));
            levels[m] = new GameObject[8];
            for (int n = 0; n < 8; n++)
            {
                levels[m][n] = Child(handler.Mission[m], "Level_" + (m + 1) + "_" + (n + 1));
                levels[m][n].AddComponent<EnemyCounter>();
                Bird(levels[m][n], Birds[m] + "_ahead", new Vector3(0, 0, 50));
                Bird(levels[m][n], Birds[m] + "_aside", new Vector3(30, 0, 50));
            }
        }
        handler.Level_Mission_01 = levels[0];
        handler.Level_Mission_02 = levels[1];
        handler.Level_Mission_03 = levels[2];
        handler.Level_Mission_04 = levels[3];
        Add<MissionHandler>(new GameObject("MissionHandler"));

        GameObject player = new GameObject("Player");
        player.AddComponent<AudioSource>();
        player.AddComponent<FPSController>();
        GameObject camera = Child(player, "Camera");
        GunHanddle guns = player.AddComponent<GunHanddle>();
        guns.guns = new[] { Child(camera, "Rifle"), Child(camera, "Shotgun") };
        guns.guns[1].SetActive(false);
        guns.sight = camera.AddComponent<Camera>();
        FPSInputController input = Add<FPSInputController>(player);
        input.btn_Textures = new[] { new Texture2D { name = "fireUp" }, new Texture2D { name = "fireDown" } };
        input.btn_GUITexture = new GameObject("FireButton").AddComponent<GUITexture>();
        input.btn_GUITexture.texture = input.btn_Textures[0];
        // Bottom right, in screen pixels from the bottom-left corner, clear of the aiming half.
        input.btn_GUITexture.pixelInset = new Rect(824, 75, 150, 150);
        input.btn_Name = "Fire";
        input.nightVision = camera.AddComponent<NightVision>();
        input.nightVision.enabled = false;
        player.AddComponent<mobilebuttons>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static void Bird(GameObject level, string name, Vector3 position)
    {
        GameObject bird = Child(level, name);
        bird.transform.position = position;
        bird.AddComponent<SphereCollider>().radius = 2;
    }

    /// <summary>Adds the script and gives each of its styles, textures, clips and fonts a blank
    /// placeholder named after the field.</summary>
    static T Add<T>(GameObject gameObject) where T : Component
    {
        T script = gameObject.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(script, new GUIStyle { name = field.Name });
            }
            else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Font))
            {
                UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(script, art);
            }
        }
        return script;
    }
}
