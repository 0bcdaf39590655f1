/*
 * Plays the cube game through Harness and checks where the cube ends up, whether it dies and
 * revives, and what the menus, saved achievements and animator triggers show. Scenes start from
 * the main menu, from the game scene with level prefs handed to Harness.Start, or from a workshop
 * level saved in the creator. Roll sends one arrow key and then waits 0.3 s, so moves are counted
 * in presses.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CubeTests
{
    static OVPlayerController Cube() { return Harness.Find<OVPlayerController>("Player"); }

    static void Roll(string key, int times)
    {
        for (int i = 0; i < times; i++) Harness.Do("key " + key, "wait 0.3");
    }

    [Fact]
    public void WholeLevelIsWonThenTheNextOneStarts()
    {
        Harness.Start("MC_MainMenu");
        Harness.Do("press MenuController setUpMainLevel SimpleMind", "press MenuController startLevel 0", "wait 0.5");
        Assert.Equal(new Vector3(3, 3, 0), Cube().transform.position);
        Harness.Do("key RightArrow", "wait 0.1");
        Assert.True(Cube().isRotating);
        Roll("RightArrow", 4);
        Harness.Do("wait 1");

        // The cube ends at 7,3 and wins, after which achievement 1 of 3 is shown, stored in
        // PlayerPrefs and reported to Steam.
        Assert.Equal(new Vector3(7, 3, 0), Cube().transform.position);
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        Assert.Equal("1 OUT OF 3", Harness.Find<Text>("Achievements").text);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1_Achievements"));
        Assert.True(Harness.SteamAchieved(0));

        // nextLevel must bring level 2 with the cube alive at 3,3 and the WonMenu hidden.
        Harness.Do("press MenuController nextLevel", "wait 2.5");
        Assert.Equal("2", Harness.Find<Text>("LevelNumber").text);
        Assert.Equal(new Vector3(3, 3, 0), Cube().transform.position);
        Assert.False(Cube().isDead);
        Assert.Equal(0f, Harness.Find<CanvasGroup>("WonMenu").alpha);
    }

    [Fact]
    public void SpikesKillAndTheLevelComesBack()
    {
        Harness.Start("MC_GameScene", null, ("LoadLevelMainType", "SimpleMind"), ("LoadLevelID", 0));
        Harness.Do("wait 0.2");
        Roll("RightArrow", 2);
        Roll("UpArrow", 2);
        // Two rolls right and two up end in death; the grayscale effect is on a second later, and
        // two seconds after that the level is back with its SpecialItem and no achievement.
        Assert.True(Cube().isDead);
        Harness.Do("wait 1");
        Assert.True(Harness.Find<UnityStandardAssets.ImageEffects.Grayscale>("Camera").enabled);

        Harness.Do("wait 2");
        Assert.False(Cube().isDead);
        Assert.Equal(new Vector3(3, 3, 0), Cube().transform.position);
        Assert.Single(GameObject.FindGameObjectsWithTag("SpecialItem"));
        Assert.Equal("0 OUT OF 3", Harness.Find<Text>("InGameAchievements").text);
    }

    [Fact]
    public void BlockedCellsStopTheCubeAndTheGiantDiesOnTheThirdHit()
    {
        Harness.Start("MC_GameScene", null, ("LoadLevelMainType", "TwistedMind"), ("LoadLevelID", 14));
        Harness.Do("wait 0.2");
        Assert.Equal(new Vector3(12, 3, -1), Cube().transform.position);
        Roll("UpArrow", 1);
        Roll("LeftArrow", 2);
        // The up roll and the two left rolls move the cube only one cell, from x 12 to 11, so two
        // of the three presses were blocked.
        Assert.Equal(new Vector3(11, 3, -1), Cube().transform.position);

        Roll("RightArrow", 3);
        Animator giant = Harness.Find<Animator>("Giant");
        // The first three right rolls hit the Giant twice and the fourth brings Die, so the third
        // hit is the one that kills.
        Assert.Equal(new[] { "Take Damage", "Take Damage" }, giant.triggers);
        Roll("RightArrow", 1);
        Assert.Equal("Die", giant.triggers.Last());
        Roll("RightArrow", 3);
        Harness.Do("wait 1");
        Assert.Equal(new Vector3(15, 3, -1), Cube().transform.position);
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        // This won level shows no next-level button.
        Assert.False(Harness.Find<OVIngameMenu>("MenuController").nextLevelButton.gameObject.activeSelf);
    }

    [Fact]
    public void WorkshopLevelPausesFreezesSpikeBallsAndIsWon()
    {
        string assets = Harness.ScratchAssets();
        Harness.Start("MC_LevelCreator", assets);
        Harness.Do(Build.Tiles(0, "2,3", "6,3", 5, "3,3", 6, "5,3", 10, "8,8", 3, "3,5"));
        Harness.Do("press LevelCreator saveLevel Mine");
        string path = Path.Combine(assets, "StreamingAssets", "Mine");

        Harness.Start("MC_Workshop", assets);
        Harness.Do("wait 0.1", "press MenuController startSteamworkshopLevel " + path, "wait 1.5");
        Roll("UpArrow", 2);
        Harness.Do("wait 1");
        Assert.Equal(new Vector3(3, 3, 0), Cube().transform.position);
        Assert.False(Cube().isDead);
        Rigidbody spikeBall = GameObject.FindGameObjectsWithTag("SpikeBall")[0].GetComponent<Rigidbody>();
        // The spike ball is given a downward speed so that its freezing can be seen.
        spikeBall.velocity = new Vector3(0, -1, 0);

        // Escape right after a move leaves the pause menu hidden; the next Escape must leave the
        // cube dead with the spike ball stopped in place, and a third one revives the cube and
        // gives the ball its speed back.
        Harness.Do("key RightArrow", "key Escape", "wait 1.5");
        Assert.Equal(0f, Harness.Find<CanvasGroup>("PauseMenu").alpha);
        Harness.Do("key Escape", "wait 1.5");
        Assert.True(Cube().isDead);
        Assert.Equal(Vector3.zero, spikeBall.velocity);
        Vector3 frozenAt = spikeBall.transform.position;
        Harness.Do("wait 0.5");
        Assert.Equal(frozenAt, spikeBall.transform.position);
        Harness.Do("key Escape", "wait 1.5");
        Assert.False(Cube().isDead);
        Assert.Equal(new Vector3(0, -1, 0), spikeBall.velocity);

        Roll("RightArrow", 1);
        Harness.Do("wait 1");
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        // Restarting puts the cube back at 3,3 and hides the WonMenu; stopping shows
        // WorkshopBlendOver.
        Harness.Do("press MenuController restartSteamWorkShopLevel", "wait 1.5");
        Assert.Equal(new Vector3(3, 3, 0), Cube().transform.position);
        Assert.Equal(0f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        Harness.Do("press MenuController stopSteamworkshopLevel", "wait 1.5");
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WorkshopBlendOver").alpha);
    }
}
