/*
 * Checks GameManager's loading sequence in the example scene. Load rebuilds the scene and calls
 * Awake, and may also start Start as a coroutine. Each test then advances game time with
 * Program.RunUntil and asserts which objects are active or muted. Engine.NewScene clears the
 * static scene and coroutines, so each test starts fresh.
 */
using UnityEngine;
using Xunit;

//One class, so the tests run one after another: the scene is the engine's, shared by all.
public class GameManagerTests {
    private GameObject label, background;
    private AudioSource music;

    //Builds the example's scene and calls Awake, then runs Start as the engine does, unless told not to
    private GameManager Load(bool debug, bool runStart = true) {
        GameManager manager = Program.BuildScene(debug);
        // GameObject.Find sees only active objects, so these lookups must come before anything
        // hides them.
        label = GameObject.Find("LoadingScreen_Label");
        background = GameObject.Find("LoadingScreen_Background");
        music = (AudioSource)GameObject.Find("Music").GetComponent(typeof(AudioSource));
        manager.Awake();
        // StartCoroutine runs Start up to its first yield at once; its later steps need frames.
        if (runStart) { manager.StartCoroutine(manager.Start()); }
        return manager;
    }

    [Fact]
    public void AwakePutsTheMaskUpMutesTheAudioCapsTheFrameRateAndStretchesTheBackground() {
        GameManager manager = Load(false, false);

        Assert.True(manager.menuMask.activeSelf);
        Assert.True(music.mute);
        Assert.True(manager.audio.mute);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1500, background.transform.localScale.y);
    }

    [Fact]
    public void LoadingScreenBlinksThenGivesWayToTheHudTheSoundAndNoMask() {
        GameManager manager = Load(false);
        GameObject[] hud = System.Array.ConvertAll(Program.hudNames, GameObject.Find);

        // Calls are cumulative: at the 60 frames a second Awake sets, this runs frames 1 to 30 and
        // ends at 0.5 s.
        Program.RunUntil(0.51f);
        Assert.False(label.activeSelf);
        Program.RunUntil(1.01f);
        Assert.True(label.activeSelf);
        Program.RunUntil(1.9f);
        Assert.True(background.activeSelf);
        Assert.True(manager.menuMask.activeSelf);
        // 1.9 s and 2.1 s bracket the moment loading is expected to finish.
        Program.RunUntil(2.1f);
        Assert.False(label.activeSelf);
        Assert.False(background.activeSelf);
        Assert.All(hud, gameObject => Assert.True(gameObject.activeSelf));
        Assert.False(music.mute);
        Assert.False(manager.audio.mute);
        Assert.False(manager.menuMask.activeSelf);
    }

    [Fact]
    public void LoadingScreenWaitsForLoadingToBeDone() {
        GameManager manager = Load(false, false);

        // Without Start's coroutine, no frame moves the scene past its loading screen.
        Program.RunUntil(3);

        Assert.True(background.activeSelf);
        Assert.True(manager.menuMask.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DebugOptionsShowAfterLoadingOnlyWhenEnabled(bool debugEnabled) {
        GameManager manager = Load(debugEnabled);

        Program.RunUntil(1.9f);
        Assert.False(manager.debugOptions.activeSelf);
        Program.RunUntil(2.1f);
        Assert.Equal(debugEnabled, manager.debugOptions.activeSelf);
    }
}
