/*
 * Drives the level creator of the MC, MR and MG scenes through Harness command strings and checks
 * the scene objects, save files and menus that result. Each test starts a scene with
 * Harness.Start, feeds Build.Tiles lists and press, click, rclick, key and wait commands through
 * Harness.Do, then finds objects by tag, by name, or by At, which looks a collider up by its
 * position. Debug.Output is a static field, so a log capture installed by a test outlives it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LapinerTools.Steam.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CreatorTests
{
    static GameObject At(float x, float y, float z = 0)
    {
        // Single throws when the point holds no collider or several, so each lookup also checks
        // that exactly one sits there; Vector3 == lets the position differ by less than 1e-5.
        return Object.FindObjectsOfType<Collider>().Select(c => c.gameObject).Single(g => g.transform.position == new Vector3(x, y, z));
    }

    [Fact]
    public void PlacedTilesTurnFromTheirGroundAndPairUp()
    {
        Harness.Start("MC_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(0, "3,2", "5,6", "7,3", "10,2", "7,8", "11,8",
            3, "3,3", "5,5", "8,3", 6, "10,3", 11, "8,8", 12, "12,8",
            9, "2,9", "4,9", 19, "6,9", "8,9", 2, "3,2", 9, "13,9", 0));

        // The expected points lie half or quarter units away from the coordinates given to
        // Build.Tiles, for example 3,2.5 against 3,2, so each lookup pins how far a tile was moved
        // and its up vector pins which way it turned.
        Assert.Equal(Vector3.up, At(3, 2.5f).transform.up);
        Assert.Equal(Vector3.down, At(5, 5.5f).transform.up);
        Assert.Equal(Vector3.right, At(7.5f, 3).transform.up);
        Assert.Equal("Door", At(10, 3.25f).tag);
        Assert.Equal(Vector3.up, At(8, 7.5f).transform.up);
        Assert.Equal(Vector3.down, At(12, 8.5f).transform.up);
        OVTeleporter first = At(2, 9).GetComponent<OVTeleporter>(), second = At(4, 9).GetComponent<OVTeleporter>();
        Assert.Equal(second.name, first.referenceTeleporterName);
        Assert.Equal(first.name, second.referenceTeleporterName);
        OVActivatorButton button = At(6, 9).GetComponent<OVActivatorButton>(), wall = At(8, 9).GetComponent<OVActivatorButton>();
        // The button names the wall as its partner, and the wall is set up as the Receiver.
        Assert.Equal(wall.name, button.referenceName);
        Assert.Equal(OVActivatorButton.ActivatorButtonType.Receiver, wall.activatorButtonType);
        Assert.Equal("FakeGround", At(3, 2, -1).tag);
        // No collider may be left at 13,9, although Build.Tiles lists that point.
        Assert.DoesNotContain(Object.FindObjectsOfType<Collider>(), c => c.transform.position == new Vector3(13, 9, 0));
    }

    [Fact]
    public void RightClickDeletesATileWithItsPartnerButNotTheBackground()
    {
        Harness.Start("MR_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(19, "6,9", "8,9", 0, "3,3"));
        // Right-clicking 8,9 must remove the wall and, with it, its button at 6,9; right-clicking
        // 5,5, where no tile was placed, must leave the 165 background objects counted below.
        Harness.Do("rclick 8 9", "rclick 5 5");
        Assert.Empty(GameObject.FindGameObjectsWithTag("ActivatorButton"));
        Assert.Single(GameObject.FindGameObjectsWithTag("Ground"));
        Assert.Equal(165, GameObject.FindGameObjectsWithTag("Background").Length);
    }

    [Fact]
    public void EditorMenuSavesOverridesAndLoadsThroughTheDropdowns()
    {
        string assets = Harness.ScratchAssets();
        Harness.Start("MC_LevelCreator", assets);
        Harness.Do(Build.Tiles(0, "3,3"));
        // Typing a name into SaveInput and then pressing save stores the current layout under that
        // name.
        Harness.Do("press SaveInput set_text One", "press EditorMenu distrubution_saveNewLevel");
        Harness.Do(Build.Tiles(0, "4,3", "5,3"));
        Harness.Do("press SaveInput set_text Two", "press EditorMenu distrubution_saveNewLevel");
        // Each save lands in StreamingAssets/Workshops/DistributionMC plus the name, in a file
        // named after the name itself.
        Assert.True(File.Exists(Path.Combine(assets, "StreamingAssets", "Workshops", "DistributionMCTwo", "Two")));
        Dropdown load = Harness.Find<Dropdown>("LoadDropdown");
        // The options are sorted before comparing, so the check holds whatever order the dropdown
        // lists them in.
        Assert.Equal(new[] { "One", "Two" }, load.options.Select(o => o.text).OrderBy(t => t));
        Assert.Equal(2, Harness.Find<Dropdown>("OverrideDropdown").options.Count);

        // Traced: One is saved with one ground and Two with three; overriding One stores the
        // three, the two right-clicks leave one, and loading One must bring the count back to 3.
        int one = load.options.FindIndex(o => o.text == "One");
        Harness.Do("press OverrideDropdown set_value " + one, "press EditorMenu distrubution_overrideLevel");
        Harness.Do("rclick 4 3", "rclick 5 3", "press LoadDropdown set_value " + one, "press EditorMenu distrubution_loadLevel", "wait 0.1");
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Ground").Length);
    }

    [Fact]
    public void TestPlayRunsTheLevelAndReturnsToEditing()
    {
        Harness.Start("MC_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(5, "3,3", 7, "4,3"));
        Vector3 idle = GameObject.Find("Player").transform.position;
        Harness.Do("key RightArrow", "wait 0.5");
        Assert.Equal(idle, GameObject.Find("Player").transform.position);
        // After testLevel switches to play, the background is gone and one roll right must bring
        // the player to 4,3.
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "key RightArrow", "wait 0.5");
        Assert.False(GameObject.Find("Background"));
        Assert.Equal(new Vector3(4, 3, 0), GameObject.Find("Player").transform.position);
        Assert.Empty(GameObject.FindGameObjectsWithTag("SpecialItem"));
        // Each 1.5 s wait comes before the pause menu's alpha is read: 1 once Escape pauses, 0
        // once continueLevel resumes.
        Harness.Do("key Escape", "wait 1.5");
        Assert.Equal(1f, Harness.Find<CanvasGroup>("PauseMenu").alpha);
        Harness.Do("press EditorMenu continueLevel", "wait 1.5");
        Assert.Equal(0f, Harness.Find<CanvasGroup>("PauseMenu").alpha);

        // A second testLevel press returns to editing, with the background back, the player gone
        // and the SpecialItem restored.
        Harness.Do("press LevelCreator testLevel", "wait 0.1");
        Assert.True(GameObject.Find("Background"));
        Assert.False(GameObject.Find("Player"));
        Assert.Single(GameObject.FindGameObjectsWithTag("SpecialItem"));
        Assert.True(Harness.Find<OVLevelCreator>("LevelCreator").inCreatorMode);

        Harness.Do(Build.Tiles(17, "5,0"));
        // With the tile added at 5,0, two right rolls must end in death, and 2.5 s later the
        // player is back at 3,3.
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "key RightArrow", "wait 0.3", "key RightArrow", "wait 2.5");
        Assert.True(Harness.Find<OVPlayerController>("Player").isDead);
        Harness.Do("wait 2.5");
        Assert.Equal(new Vector3(3, 3, 0), GameObject.Find("Player").transform.position);
    }

    [Fact]
    public void CubeTestPlayWithoutDebugModeReturnsToEditingAndComesBackAfterADeath()
    {
        Harness.Start("MC_LevelCreator", Harness.ScratchAssets());
        OVLevelCreator levelCreator = Harness.Find<OVLevelCreator>("LevelCreator");
        // Test play runs here with debugMode off, and the captured log lets the end of the test
        // check that no line begins with Error.
        levelCreator.debugMode = false;
        List<string> log = new List<string>();
        UnityEngine.Debug.Output = log.Add;
        Harness.Do(Build.Tiles(0, "3,2", "4,2", 5, "3,3", 3, "4,3"));
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "press LevelCreator testLevel", "wait 0.1");
        Assert.True(levelCreator.inCreatorMode);
        Assert.True(GameObject.Find("Background"));

        // One right roll kills the cube in this layout, and 3 s later the player must be back at
        // 3,3.
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "key RightArrow", "wait 0.5");
        Assert.True(Harness.Find<OVPlayerController>("Player").isDead);
        Harness.Do("wait 3");
        Assert.Equal(new Vector3(3, 3, 0), GameObject.Find("Player").transform.position);
        Assert.DoesNotContain(log, l => l.StartsWith("Error"));
    }

    [Fact]
    public void ScriptErrorIsPrintedAndTheNextCommandRuns()
    {
        Harness.Start("MR_LevelCreator", Harness.ScratchAssets());
        List<string> log = new List<string>();
        UnityEngine.Debug.Output = log.Add;
        // The load press must log a line starting with "Error: " without stopping the next
        // command, which still places one ground.
        Harness.Do("press EditorMenu distrubution_loadLevel");
        Harness.Do(Build.Tiles(0, "3,3"));
        Assert.Contains(log, l => l.StartsWith("Error: "));
        Assert.Single(GameObject.FindGameObjectsWithTag("Ground"));
    }

    [Theory]
    [InlineData("MC", "key RightArrow")]
    [InlineData("MR", "click 3 3")]
    [InlineData("MG", "key RightArrow")]
    public void SubmissionTestWonFillsTheUpload(string prefix, string play)
    {
        string assets = Harness.ScratchAssets();
        Harness.Start(prefix + "_LevelCreator", assets);
        // MR gets its own layout and is played by clicking 3,3 rather than by the arrow key.
        Harness.Do(prefix == "MR" ? Build.Tiles(5, "3,3", 6, "3,4") : Build.Tiles(0, "4,2", 5, "3,3", 6, "4,3"));
        Harness.Do("press SubmissionInput set_text Mine", "press SubmissionDescriptionInput set_text Short", "press EditorMenu startLevelSubmissionTest");
        // The expected folder is DistributionMCMine for every prefix, MR and MG included.
        string folder = Path.Combine(assets, "StreamingAssets", "Workshops", "DistributionMCMine");
        Assert.True(File.Exists(Path.Combine(folder, "Mine")));
        Harness.Do("wait 1.5", play, "wait 3");

        // After the win the WonMenu shows and the Steam upload item holds the saved folder, the
        // typed name and description, and an icon file that exists.
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        var item = SteamWorkshopUIUpload.Instance.m_itemData;
        Assert.Equal((folder, "Mine", "Short"), (item.ContentPath, item.Name, item.Description));
        Assert.True(File.Exists(item.IconPath));
    }
}
