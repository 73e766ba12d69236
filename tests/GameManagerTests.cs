using UnityEngine;
using Xunit;

//One class, so the tests run one after another: the scene is the engine's, shared by all.
public class GameManagerTests {
    [Fact]
    public void AwakePutsTheMaskUpMutesTheAudioCapsTheFrameRateAndStretchesTheBackground() {
        GameManager manager = Program.BuildScene(false);
        GameObject background = GameObject.Find("LoadingScreen_Background");
        AudioSource music = (AudioSource)GameObject.Find("Music").GetComponent(typeof(AudioSource));

        manager.Awake();

        Assert.True(manager.menuMask.activeSelf);
        Assert.True(music.mute);
        Assert.True(manager.audio.mute);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1500, background.transform.localScale.y);
    }
}
