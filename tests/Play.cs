using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the program: the game's statics as they are at launch, an
/// empty save folder of its own, and the example host at the title.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string saves = Directory.CreateTempSubdirectory("save").FullName;

    protected Play()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", saves);
        NewRun();
        Host.Start();
    }

    public void Dispose() => Directory.Delete(saves, true);

    // The game's statics as they are at launch.
    static readonly (FieldInfo field, object value)[] launch = typeof(key_enter_script).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null)))
        .ToArray();

    /// <summary>The game's statics back to their launch values, as in a new run.</summary>
    protected static void NewRun()
    {
        foreach (var (field, value) in launch) field.SetValue(null, value);
    }

    protected static string Do(string command) => Host.Do(command);

    protected static string Scene => Engine.scene;

    protected static void Open(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static T Find<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

    protected static T[] All<T>() where T : Component => UnityEngine.Object.FindObjectsOfType<T>();

    protected static string Shown(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static Image Icon(string name) => GameObject.Find(name).GetComponent<Image>();

    /// <summary>The clips of the sounds playing now, in the order they started.</summary>
    protected static string[] Sounds => All<AudioSource>().Select(s => s.clip.name).ToArray();

    protected static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    /// <summary>The game scene after its first frame, with the trial check left as it is.</summary>
    protected static key_enter_script Game()
    {
        Open("game");
        return Find<key_enter_script>();
    }

    /// <summary>
    /// One enemy from the spawner's wave 1 table for the band of waveTime, started, with no more
    /// to follow.
    /// </summary>
    protected static enemy_move Spawn(float waveTime = 450)
    {
        key_enter_script.wave_time = waveTime;
        Find<apear_script>().instantiate_time = -1;
        Frames(2);
        key_enter_script.wave_time = 590;
        enemy_move enemy = All<enemy_move>().Last();
        Frames(1);
        return enemy;
    }

    /// <summary>The letter that the prompt asks for.</summary>
    protected static string Prompt(string text = "keyboard_player") => Shown(text).Substring(0, 1);
}
