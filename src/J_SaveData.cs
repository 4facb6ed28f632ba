using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's save store. Ints and floats are kept apart, a value set is readable at once, and
/// Save writes them all to a file under Application.persistentDataPath that the next run reads.
/// </summary>
public static class J_SaveData
{
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
    static string loadedFrom;

    static string FilePath => Path.Combine(Application.persistentDataPath, "save_data.txt");

    // Reads the file once for each place it is kept. One line a value: "int" or "float", the
    // key and the value, tab-separated.
    static void Load()
    {
        string file = FilePath;
        if (file == loadedFrom) return;
        loadedFrom = file;
        ints.Clear();
        floats.Clear();
        if (!File.Exists(file)) return;
        foreach (string line in File.ReadAllLines(file))
        {
            string[] part = line.Split('\t');
            if (part.Length != 3) continue;
            if (part[0] == "int") ints[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
            if (part[0] == "float") floats[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
        }
    }

    public static void SetInt(string key, int value)
    {
        Load();
        ints[key] = value;
    }

    public static void SetFloat(string key, float value)
    {
        Load();
        floats[key] = value;
    }

    public static int GetInt(string key, int defaultValue)
    {
        Load();
        return ints.TryGetValue(key, out int value) ? value : defaultValue;
    }

    public static float GetFloat(string key, float defaultValue)
    {
        Load();
        return floats.TryGetValue(key, out float value) ? value : defaultValue;
    }

    public static void Save()
    {
        Load();
        var lines = new List<string>();
        foreach (var pair in ints) lines.Add("int\t" + pair.Key + "\t" + pair.Value.ToString(CultureInfo.InvariantCulture));
        foreach (var pair in floats) lines.Add("float\t" + pair.Key + "\t" + pair.Value.ToString("R", CultureInfo.InvariantCulture));
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(FilePath, lines);
    }
}
