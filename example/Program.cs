using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: builds the scenes, runs the frames at 60 a second and turns the typed
/// commands into keys, clicks and waiting. After each command it shows what the scene's UI shows.
/// </summary>
public static class Host
{
    public static bool quit;

    static Host() => Application.quitting += () => quit = true;

    public static void Main()
    {
        Start();
        Console.Write(Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Console.Write(Do(line));
    }

    public static void Start()
    {
        quit = false;
        Scenes.Register();
        Engine.Load("title");
        Engine.Frame();
    }

    /// <summary>Carries out one command and returns what it shows.</summary>
    public static string Do(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return "";
        switch (word[0])
        {
            case "press" when word.Length > 1 && word.Skip(1).All(k => Key(k) != null):
                foreach (string k in word.Skip(1))
                {
                    Input.Hold(Key(k).Value);
                    Engine.Frame();
                    Input.Release(Key(k).Value);
                    Engine.Frame();
                }
                break;
            case "hold" when word.Length == 3 && Key(word[1]) != null && Seconds(word[2]) != null:
                Input.Hold(Key(word[1]).Value);
                Run(Seconds(word[2]).Value);
                Input.Release(Key(word[1]).Value);
                Engine.Frame();
                break;
            case "click" when word.Length == 2:
                Button button = GameObject.Find(word[1])?.GetComponent<Button>();
                if (button == null) return "no button '" + word[1] + "' in this scene\n";
                button.onClick.Invoke();
                break;
            case "mouse" when word.Length == 1:
                Input.Click();
                Engine.Frame();
                break;
            case "wait" when word.Length == 2 && Seconds(word[1]) != null:
                Run(Seconds(word[1]).Value);
                break;
            default:
                return "unknown command: " + line.Trim() + " (press KEY..., hold KEY SECONDS, click BUTTON, mouse, wait SECONDS)\n";
        }
        if (quit) return "";
        // What a player sees next: one more frame draws what the command's input did, and a
        // scene that this frame loads runs its first frame before it is shown.
        string scene = Engine.scene;
        Engine.Frame();
        if (Engine.scene != scene) Engine.Frame();
        return Screen();
    }

    // Frames for this many seconds, or until the game quits.
    static void Run(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0 && !quit; i--) Engine.Frame();
    }

    static KeyCode? Key(string name) =>
        name.Length == 1 && char.IsAsciiLetter(name[0]) ? Enum.Parse<KeyCode>(name.ToUpperInvariant()) : (KeyCode?)null;

    static float? Seconds(string text) =>
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float s) && s >= 0 ? s : (float?)null;

    /// <summary>The scene's name, its texts, sliders and images, and the enemies and traps.</summary>
    public static string Screen()
    {
        var screen = new StringBuilder("== " + SceneManager.GetActiveScene().name + "\n");
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            screen.Append("  " + text.gameObject.name + ": " + text.text + "\n");
        foreach (Slider slider in UnityEngine.Object.FindObjectsOfType<Slider>())
            screen.Append(string.Format(CultureInfo.InvariantCulture, "  {0}: {1:0.##}/{2:0.##}\n", slider.gameObject.name, slider.value, slider.maxValue));
        foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
            screen.Append("  " + image.gameObject.name + ": " + image.sprite?.name + ", " + Colour(image.color) + "\n");
        screen.Append("  Enemy " + GameObject.FindGameObjectsWithTag("Enemy").Length + ", Trap " + GameObject.FindGameObjectsWithTag("Trap").Length + "\n");
        return screen.ToString();
    }

    static string Colour(Color c) => c == Color.white ? "white" : c == Color.black ? "black" : c.ToString();
}
