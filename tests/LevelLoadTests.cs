/*
 * Checks that loaded levels match their binary files in StreamingAssets, and that the creator's
 * save and load keep tiles and links intact. A file holding a different type must be refused with
 * a logged error. ReadLevel deserializes the saved OVSaveObject list directly, so the scene can be
 * compared position by position. Poses flattens each level child into one string, so a single list
 * comparison covers tag, pose and link names.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelLoadTests
{
    static List<OVSaveObject> ReadLevel(string path)
    {
        // The cast throws InvalidCastException if the file holds any other type.
        using (FileStream file = File.OpenRead(path))
            return (List<OVSaveObject>)new BinaryFormatter().Deserialize(file);
    }

    static List<string> Poses(GameObject level)
    {
        List<string> poses = new List<string>();
        foreach (Transform t in level.transform)
            if (t.name != "Player") poses.Add(t.tag + t.position + t.rotation + t.GetComponent<OVTeleporter>()?.referenceTeleporterName + t.GetComponent<OVActivatorButton>()?.referenceName);
        return poses;
    }

    [Theory]
    [InlineData("MC", "CalmMind", 5, "Level15", "THE CALM MIND", 4)]
    [InlineData("MR", "SimpleMind", 0, "MRLevel1", "THE BREAKABLE MIND", 0)]
    [InlineData("MG", "BrightMind", 10, "MGLevel61", "THE ENDANGERED MIND", 8)]
    public void GameSceneLoadsTheLevelOfThePrefs(string prefix, string group, int slot, string file, string groupLabel, int background)
    {
        Harness.Start(prefix + "_GameScene", null, ("LoadLevelMainType", group), ("LoadLevelID", slot));
        Harness.Do("wait 0.5");

        GameObject level = GameObject.Find(file);
        List<OVSaveObject> saved = ReadLevel(Path.Combine(Application.dataPath, "StreamingAssets", prefix, file));
        // Only direct children of the level root other than Player are compared, and their order
        // must match the order in the file.
        Assert.Equal(saved.Select(s => s.returnPos()).ToList(), level.GetComponentsInChildren<Collider>().Where(c => c.transform.parent == level.transform && c.name != "Player").Select(c => c.transform.position).ToList());
        if (prefix == "MC")
            Assert.Equal(GameObject.FindGameObjectsWithTag("SpawnPoint")[0].transform.position, GameObject.Find("Player").transform.position);
        Assert.Equal(groupLabel, Harness.Find<Text>("LevelName").text);
        Assert.Equal((slot + 1).ToString(), Harness.Find<Text>("LevelNumber").text);
        // The same background index picks both the sprite and the music clip.
        Assert.Equal("Background " + background, Harness.Find<SpriteRenderer>("BackgroundImage").sprite.name);
        Assert.Equal("Music " + background, Harness.Find<AudioSource>("LevelCreator").clip.name);
    }

    [Fact]
    public void CreatorLevelFileKeepsTilesPosesAndLinks()
    {
        Harness.Start("MR_LevelCreator", Harness.ScratchAssets());
        // Eight clicks place eight objects; the two tile 9 clicks yield the two Teleporter-tagged
        // ones.
        Harness.Do("wait 0.1", "press LevelCreator changeTile 0", "click 2 2", "click 4 3",
            "press LevelCreator changeTile 3", "click 3 3",
            "press LevelCreator changeTile 14", "click 5 5",
            "press LevelCreator changeTile 9", "click 6 6", "click 8 6",
            "press LevelCreator changeTile 19", "click 6 8", "click 8 8");
        GameObject area = GameObject.Find("Area");
        List<string> before = Poses(area);
        Assert.Equal(8, before.Count);
        Assert.Equal(2, before.Count(p => p.StartsWith("Teleporter")));

        Harness.Do("press LevelCreator saveLevel RoundTrip", "press LevelCreator loadLevel RoundTrip");

        // The reloaded level sits under TestLevel and must give the same strings in the same
        // order, link names included.
        Assert.Equal(before, Poses(GameObject.Find("TestLevel")));
        OVTeleporter teleporter = Object.FindObjectsOfType<OVTeleporter>()[0];
        // The two teleporters point at each other.
        Assert.Equal(teleporter.name, GameObject.Find(teleporter.referenceTeleporterName).GetComponent<OVTeleporter>().referenceTeleporterName);
        // Exactly one button is an Activator, and the object it names is a Receiver.
        OVActivatorButton button = Object.FindObjectsOfType<OVActivatorButton>().Single(b => b.activatorButtonType == OVActivatorButton.ActivatorButtonType.Activator);
        Assert.Equal(OVActivatorButton.ActivatorButtonType.Receiver, GameObject.Find(button.referenceName).GetComponent<OVActivatorButton>().activatorButtonType);
    }

    [Fact]
    public void WorkshopFileHoldingAnotherTypeIsRefused()
    {
        string path = Path.Combine(Harness.ScratchAssets(), "StreamingAssets", "Foreign");
        using (FileStream file = File.Create(path))
            new BinaryFormatter().Serialize(file, new List<string> { "not a tile" });
        Harness.Start("MC_Workshop");
        List<string> log = new List<string>();
        // Capturing starts after Start, because Start replaces Debug.Output.
        UnityEngine.Debug.Output = log.Add;
        Harness.Do("wait 0.1", "press MenuController startSteamworkshopLevel " + path);
        Assert.Contains(log, l => l.StartsWith("Error: A level file can not hold the type System.Collections.Generic.List`1[[System.String"));
    }
}
