/*
 * Shared test plumbing. Start points PlayerPrefs at one temp file, wipes it, seeds the given
 * prefs, resets Steam stats and silences Debug output, then starts the scene through Host. Do
 * passes commands to Host.Run one by one and discards their output. ScratchAssets makes a
 * throwaway Assets folder that the creator tests use as their data path. Build turns tile IDs and
 * cells into creator commands. Parallel runs are turned off because every test shares the one
 * prefs file, the Steam stats and the Host's running scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the host with fresh PlayerPrefs and feeds it commands.</summary>
public static class Harness
{
    /// <summary>
    /// One fixed file is used for every test, so isolation depends on Start wiping it.
    /// </summary>
    public static string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");

    public static void Start(string scene, string dataPath = null, params (string key, object value)[] prefs)
    {
        // FilePath must be set before DeleteAll so that the wipe hits the test file.
        PlayerPrefs.FilePath = Prefs;
        PlayerPrefs.DeleteAll();
        foreach ((string key, object value) in prefs)
            if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
        // Passing true also clears achievements, so SteamAchieved starts false for every id.
        Steamworks.SteamUserStats.ResetAllStats(true);
        // Tests that want to read the log must set Output after Start, because Start replaces it
        // here.
        UnityEngine.Debug.Output = _ => { };
        // Prefs are written before the scene starts so it can read them while loading.
        Host.Start(scene, dataPath);
    }

    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Host.Run(c, TextWriter.Null);
    }

    /// <summary>
    /// GameObject.Find returns null for an inactive or missing object, which then throws
    /// NullReferenceException here.
    /// </summary>
    public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>A scratch Assets folder holding copies of the given level folders.</summary>
    public static string ScratchAssets(params string[] folders)
    {
        // A fresh Guid in N form gives each call its own folder. The path ends in Assets so it can
        // serve as a data path.
        string root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"), "Assets");
        string source = Path.Combine(Host.ProjectFolder(), "Assets", "StreamingAssets");
        // Workshops exists even when no folders are copied.
        Directory.CreateDirectory(Path.Combine(root, "StreamingAssets", "Workshops"));
        foreach (string folder in folders)
        {
            Directory.CreateDirectory(Path.Combine(root, "StreamingAssets", folder));
            // Copies only the top-level files of each folder; subfolders are skipped.
            foreach (string file in Directory.GetFiles(Path.Combine(source, folder)))
                File.Copy(file, Path.Combine(root, "StreamingAssets", folder, Path.GetFileName(file)));
        }
        return root;
    }

    public static bool SteamAchieved(int id)
    {
        // The achievement id is passed as its decimal string.
        Steamworks.SteamUserStats.GetAchievement(id.ToString(), out bool achieved);
        return achieved;
    }
}

/// <summary>Builds a level in a creator scene with clicks: tile ID, then the cells it goes to.</summary>
public static class Build
{
    public static string[] Tiles(params object[] tilesAndCells)
    {
        // The leading wait gives the creator scene time before the first click.
        System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string> { "wait 0.1" };
        foreach (object item in tilesAndCells)
            commands.Add(item is int tile ? "press LevelCreator changeTile " + tile : "click " + ((string)item).Replace(",", " "));
        return commands.ToArray();
    }
}
