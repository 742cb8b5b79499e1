/*
 * Checks the game by driving its frame loop directly: each test starts play mode afresh with two
 * builds of Program.Scene, advances time with Play, Click, Step or SendMessage, and inspects live
 * objects by name or by type. Time moves only in 0.02-second frames, so the spans given to Play
 * fall a little short of or past the moments they test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that no two tests share the stand-in at once.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a freshly reset player
    /// at scene 0.
    /// </summary>
    public GameTests() => Player.Start(Program.Scene, Program.Scene);

    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static T[] All<T>() => Resources.FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray();

    [Fact]
    public void SceneTimer()
    {
        Player.Play(4.9f);
        Assert.Single(Player.routines);
        Assert.DoesNotContain(All<Animator>(), a => a.GetBool("Fechar"));
        // The test expects the change between 4.9 and 5.1 seconds, then the scene switch between
        // 5.8 and 6.1 seconds, then quitting about 5.2 seconds later.
        Player.Play(0.2f);
        Assert.Equal(2, All<Animator>().Count(a => a.GetBool("Fechar")));
        Player.Play(0.7f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Player.Play(0.3f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Player.Play(5.2f);
        Assert.True(Player.quitting);
    }

    [Fact]
    public void MusicAcrossScenes()
    {
        SoundTrack first = Find<SoundTrack>("SoundTrack");
        Player.Play(6.1f);
        // Scene builds a SoundTrack on every load, yet after scene 1 loads only the first one may
        // be live.
        Assert.Equal(new[] { first }, All<SoundTrack>());
        Assert.Single(All<GameObject>(), o => o.name == "SoundTrack");
    }

    [Fact]
    public void Cursor()
    {
        Transform mouse = GameObject.Find("Mouse").transform;
        Assert.Equal(new Vector3(0, 0, 0), mouse.position);
        Input.mousePosition = new Vector3(150, -250, 0);
        Player.Step();
        // 150 and -250 pixels from a camera at the origin give 1.5 and -2.5 units.
        Assert.Equal(new Vector3(1.5f, -2.5f, 0), mouse.position);
    }

    [Fact]
    public void SoundObject()
    {
        Player.Click(0, 200);
        Player.Play(0.5f);
        Player.Click(0, 200);
        Player.Play(0.6f);
        // The test expects silence 0.6 seconds after the second click, though every clip lasts one
        // second.
        Assert.False(Find<AudioSource>("Bell").isPlaying);
        Player.Click(0, 200);
        Assert.True(Find<AudioSource>("Bell").isPlaying);
    }

    [Fact]
    public void CalmObject()
    {
        AudioSource[] noise = Find<AudioManager>("AudioManager").sources;
        Player.Click(300, 0);
        Player.Click(0, -200);
        // Clicks on Bad at (3, 0) and on empty ground at (0, -2) must set stopAnimation on no
        // animator.
        Assert.DoesNotContain(All<Animator>(), a => a.GetBool("stopAnimation"));
        Player.Click(-300, 0);
        Assert.All(All<Animator>(), a => Assert.True(a.GetBool("stopAnimation")));
        Assert.All(noise, source => Assert.False(source.isPlaying));
    }

    [Fact]
    public void YayPants()
    {
        GameObject.Find("Pants").SendMessage("Yay");
        Player.Play(0.5f);
        GameObject.Find("Pants").SendMessage("Whoosh");
        Player.Play(0.6f);
        Assert.False(Find<AudioSource>("Pants").isPlaying);
    }

    [Fact]
    public void VignetteVolume()
    {
        PostProcessVolume volume = Assert.Single(All<PostProcessVolume>());
        Vignette vignette = (Vignette)Assert.Single(volume.settings);
        Assert.Equal((8, 100f, true, 0f), (volume.gameObject.layer, volume.priority, vignette.enabled.value, vignette.intensity.value));
        GameObject.Find("Vignette").SendMessage("VignetteClosing");
        Assert.Equal(0.5f, vignette.intensity.value);
        GameObject.Find("Vignette").SendMessage("VignetteOpening");
        Assert.Equal(0f, vignette.intensity.value);
    }
}
