// Example host: builds the scene in code, in place of Unity's scene files, and plays typed commands.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Both build scenes are made by Scene, so loading scene 1 rebuilds the same objects; Start
        // also loads scene 0 and runs its first frame.
        Player.Start(Scene, Scene);
        // Each line is a command split on single spaces; the loop ends at the end of input or once
        // the game quits.
        for (string[] word; !Player.quitting && (word = Console.ReadLine()?.Split(' ')) != null;)
        {
            // Unknown commands are skipped; a missing or non-numeric argument throws.
            if (word[0] == "click")
                Player.Click(float.Parse(word[1]), float.Parse(word[2]));
            else if (word[0] == "wait")
                Player.Play(float.Parse(word[1]));
            else if (word[0] == "send")
                GameObject.Find(word[1]).SendMessage(word[2]);
        }
        // With an infinite span, this steps until something quits the game.
        Player.Play(float.PositiveInfinity);
    }

    public static void Scene()
    {
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        Add<Mouse>("Mouse").gameObject.tag = "Player";
        AudioManager audioManager = Add<AudioManager>("AudioManager");
        audioManager.sources = new[] { Loop(audioManager, "rain"), Loop(audioManager, "wind") };
        GameManager gameManager = Add<GameManager>("GameManager");
        (gameManager.timeToNext, gameManager.blackUp, gameManager.blackDown, gameManager.audioManager) =
            (5, Add<Animator>("BlackUp"), Add<Animator>("BlackDown"), audioManager);
        // Calm sits at x = -3 and Bad at x = 3; with the camera at the origin and 100 pixels a
        // unit, screen clicks at (-300, 0) and (300, 0) land on them.
        foreach (var (name, x) in new[] { ("Calm", -3), ("Bad", 3) })
        {
            ObjectBehaviour behaviour = Add<ObjectBehaviour>(name, x, 0);
            Set(behaviour, "gameManager", gameManager);
            Set(behaviour, "badVibrations", name == "Bad");
        }
        Add<ClickBehavior>("Bell", 0, 2).gameObject.AddComponent<AudioSource>().clip = Clip("ding");
        Add<VignetteBehaviour>("Vignette").gameObject.layer = 8;
        YayPants pants = Add<AudioSource>("Pants").gameObject.AddComponent<YayPants>();
        (pants.yay, pants.whoosh) = (Clip("yay"), Clip("whoosh"));
        Loop(Add<SoundTrack>("SoundTrack"), "music");
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // An animated, clickable object.
    static T Add<T>(string name, float x, float y) where T : Component, new()
    {
        // The collider shares the object's transform, so this positions the whole object, and
        // Physics2D.Raycast as defined here hits within half a unit of that point.
        GameObject gameObject = Add<Animator>(name).gameObject;
        gameObject.AddComponent<Collider2D>().transform.position = new Vector3(x, y, 0);
        return gameObject.AddComponent<T>();
    }

    // Sets a private serialized field, as scene loading does.
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>
    /// One second long, which sets when a non-looping source stops reporting isPlaying.
    /// </summary>
    static AudioClip Clip(string name) => new() { name = name, length = 1 };

    // Looping, played as on awake.
    static AudioSource Loop(Component on, string clip)
    {
        AudioSource source = on.gameObject.AddComponent<AudioSource>();
        (source.clip, source.loop) = (Clip(clip), true);
        source.Play();
        return source;
    }
}
