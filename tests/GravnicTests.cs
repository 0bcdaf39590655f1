/*
 * Drives the Gravnic scenes end to end through Harness. Each test starts a scene, feeds it key,
 * click and menu commands, then checks where the blocks ended up, which overlays are visible, and
 * what was written to PlayerPrefs and Steam stats. Block positions come from every object tagged
 * SpawnPoint, so each assertion fixes both the count and the order of the blocks. The waits in the
 * command lists give moves, fades and reloads time to finish before anything is read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GravnicTests
{
    /// <summary>
    /// Returns world positions in the order FindGameObjectsWithTag yields them. An empty array
    /// means no block is left in the scene.
    /// </summary>
    static Vector3[] Blocks()
    {
        return GameObject.FindGameObjectsWithTag("SpawnPoint").Select(b => b.transform.position).ToArray();
    }

    [Fact]
    public void WholeLevelIsWonAndItsAchievementsStored()
    {
        Harness.Start("MG_MainMenu");
        // The menu presses pick the SimpleMind group and slot 0. The half-second wait lets the
        // scene load before the single right move.
        Harness.Do("press MenuController setUpMainLevel SimpleMind", "press MenuController startLevel 0", "wait 0.5", "key RightArrow", "wait 2");

        Assert.Equal(new[] { new Vector3(6, 3, 0) }, Blocks());
        Assert.Empty(GameObject.FindGameObjectsWithTag("SpecialItem"));
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        Assert.Equal("1 OUT OF 105", Harness.Find<Text>("AchievementsTotal").text);
        // One mark for this level is stored under its prefs key, and Steam achievement 0 is
        // unlocked by the same win.
        Assert.Equal(1, PlayerPrefs.GetInt("MGLevel10_Achievements"));
        Assert.True(Harness.SteamAchieved(0));
    }

    [Fact]
    public void BlocksSlideTogetherUntilACellBlocks()
    {
        Harness.Start("MG_LevelCreator", Harness.ScratchAssets());
        // Puts tile 0 at 8,3 and tile 5 at 3,3 and 5,3.
        Harness.Do(Build.Tiles(0, "8,3", 5, "3,3", "5,3"));
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "key RightArrow", "wait 0.1", "key LeftArrow", "wait 1");
        // These are the positions of the rightward slide. The block from 5,3 stops at 7,3 against
        // the cell at 8,3, and the one from 3,3 stops behind it at 6,3.
        Assert.Equal(new[] { new Vector3(6, 3, 0), new Vector3(7, 3, 0) }, Blocks());
    }

    [Fact]
    public void SpikesKillABlockAndTheLevelComesBack()
    {
        Harness.Start("MG_GameScene", null, ("LoadLevelMainType", "SimpleMind"), ("LoadLevelID", 0));
        Harness.Do("wait 0.2", "key UpArrow", "wait 0.5");
        // The up move drives the block into spikes, which marks the player dead and removes every
        // block.
        Assert.True(Harness.Find<OVGravnicsPlayer>("Player").isDead);
        Assert.Empty(Blocks());

        Harness.Do("wait 3");
        // Three seconds are enough for the level to reload with its block back at the start cell.
        Assert.Equal(new[] { new Vector3(3, 3, 0) }, Blocks());
        Assert.False(Harness.Find<OVGravnicsPlayer>("Player").isDead);
    }

    [Fact]
    public void NoMoveWhilePausedInTheCreator()
    {
        Harness.Start("MG_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(0, "8,3", 5, "3,3"));
        // Still in edit mode: the two Escapes open and close the pause menu, with 1.5 s for each
        // fade, and the arrow key moves nothing.
        Harness.Do("key Escape", "wait 1.5", "key Escape", "wait 1.5", "key RightArrow", "wait 1");
        Assert.Equal(new[] { new Vector3(3, 3, 0) }, Blocks());
        // In test mode but paused, the arrow key is still ignored.
        Harness.Do("press LevelCreator testLevel", "wait 0.1", "key Escape", "wait 1.5", "key RightArrow", "wait 1");
        Assert.Equal(new[] { new Vector3(3, 3, 0) }, Blocks());
        // After unpausing, the same key slides the block to 7,3, next to the cell at 8,3.
        Harness.Do("key Escape", "wait 1.5", "key RightArrow", "wait 1");
        Assert.Equal(new[] { new Vector3(7, 3, 0) }, Blocks());
    }
}
