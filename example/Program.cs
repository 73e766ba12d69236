using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The start: plays the engine's part for the game's one scene. Builds the scene's objects, hands the
/// Inspector's values into GameManager, calls Awake, runs Start and then runs frames for 3 s of game time,
/// printing each change it sees.
/// </summary>
public static class Program {
    public static readonly string[] hudNames = { "HUD_Currency", "HUD_PeopleButton", "HUD_ShopButton", "HUD_StatsButton", "HUD_GameButton", "HUD_GameCenterButton" };

    public static GameManager BuildScene(bool debug) {
        Engine.NewScene();
        new GameObject("Music").AddComponent<AudioSource>();
        new GameObject("GameMenu_MusicVolume").AddComponent<UISlider>();
        new GameObject("LoadingScreen_Background");
        new GameObject("LoadingScreen_Label").AddComponent<UILabel>();
        //The HUD stands active, covered by the loading screen
        foreach (string name in hudNames) { new GameObject(name); }
        GameObject managerObject = new GameObject("GameManager");
        managerObject.AddComponent<AudioSource>();
        GameManager manager = managerObject.AddComponent<GameManager>();
        //Handed in as the Inspector does; both stand hidden in the scene
        manager.menuMask = new GameObject("MenuMask");
        manager.menuMask.SetActive(false);
        manager.debugOptions = new GameObject("DebugOptions");
        manager.debugOptions.SetActive(false);
        manager.debugEnabled = debug;
        return manager;
    }

    /// <summary>
    /// Runs frames at Application.targetFrameRate until game time reaches the given time.
    /// </summary>
    public static void RunUntil(float time, Action onFrame = null) {
        int rate = Application.targetFrameRate;
        for (int frame = (int)Math.Round(Time.time * rate) + 1; frame <= time * rate; frame++) {
            Engine.Frame(frame / (float)rate);
            if (onFrame != null) { onFrame(); }
        }
    }

    public static void Main(string[] args) {
        GameManager manager = BuildScene(Array.IndexOf(args, "--debug") >= 0);
        GameObject label = GameObject.Find("LoadingScreen_Label");
        GameObject background = GameObject.Find("LoadingScreen_Background");
        AudioSource music = (AudioSource)GameObject.Find("Music").GetComponent(typeof(AudioSource));
        Dictionary<string, Func<object>> watched = new Dictionary<string, Func<object>>() {
            { "LoadingScreen_Label active", () => label.activeSelf },
            { "LoadingScreen_Background active", () => background.activeSelf },
            { "LoadingScreen_Background height", () => background.transform.localScale.y },
            { "MenuMask active", () => manager.menuMask.activeSelf },
            { "DebugOptions active", () => manager.debugOptions.activeSelf },
            { "Music mute", () => music.mute },
            { "GameManager audio mute", () => manager.audio.mute },
        };
        foreach (string name in hudNames) {
            GameObject hud = GameObject.Find(name);
            watched[name + " active"] = () => hud.activeSelf;
        }
        Dictionary<string, object> seen = new Dictionary<string, object>();
        Action printChanges = () => {
            foreach (KeyValuePair<string, Func<object>> pair in watched) {
                object value = pair.Value();
                if (!seen.ContainsKey(pair.Key) || !value.Equals(seen[pair.Key])) {
                    seen[pair.Key] = value;
                    Console.WriteLine("{0,6:0.000} s  {1} = {2}", Time.time, pair.Key, value);
                }
            }
        };

        printChanges();
        manager.Awake();
        Console.WriteLine("Frame rate: " + Application.targetFrameRate);
        manager.StartCoroutine(manager.Start());
        printChanges();
        RunUntil(3, printChanges);
    }
}
