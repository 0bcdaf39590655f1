/*
 * In-game behaviour shared by the three game prefixes MC, MR and MG. It covers pause, the restart
 * variants, next level, localized won-menu counts, the grey reset fade, music and LUT choice,
 * fade-timed scene changes, and the moving axe and saw hazards. Level starts a game scene from
 * prefs, and Mover picks whatever object moves in that game. Theories run the same steps once per
 * prefix, with the move command and expected start cell passed in.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class IngameTests
{
    /// <summary>
    /// The extra prefs come after the group and slot, so an extra with the same key is written last
    /// and wins. The object cast gives the array the (string, object) element type Concat needs.
    /// </summary>
    static void Level(string prefix, string group, int slot, params (string, object)[] prefs)
    {
        Harness.Start(prefix + "_GameScene", null, new[] { ("LoadLevelMainType", (object)group), ("LoadLevelID", slot) }.Concat(prefs).ToArray());
        Harness.Do("wait 0.2");
    }

    static Vector3 Mover(string prefix)
    {
        // In MC the mover is the Player. Otherwise it is the last SpawnPoint object found.
        return prefix == "MC" ? GameObject.Find("Player").transform.position : GameObject.FindGameObjectsWithTag("SpawnPoint").Last().transform.position;
    }

    [Theory]
    [InlineData("MC")]
    [InlineData("MR")]
    [InlineData("MG")]
    public void EscapePausesAndContinues(string prefix)
    {
        Level(prefix, "SimpleMind", 0);
        Harness.Do("key Escape", "wait 1.5");
        Assert.Equal(1f, Harness.Find<CanvasGroup>("PauseMenu").alpha);
        // For MC only, pausing also marks the player dead; unpausing clears it.
        if (prefix == "MC") Assert.True(Harness.Find<OVPlayerController>("Player").isDead);
        Harness.Do("key Escape", "wait 1.5");
        Assert.Equal(0f, Harness.Find<CanvasGroup>("PauseMenu").alpha);
        if (prefix == "MC") Assert.False(Harness.Find<OVPlayerController>("Player").isDead);
    }

    [Theory]
    [InlineData("MC", "key RightArrow", 3, 3)]
    [InlineData("MR", "click 5 3", 5, 3)]
    [InlineData("MG", "key RightArrow", 3, 3)]
    public void RestartWithFadeBringsTheLevelBack(string prefix, string move, float x, float y)
    {
        Level(prefix, "SimpleMind", 0);
        Harness.Do(move, "wait 0.3");
        // The move must have left the start cell, or the restart check below would prove nothing.
        Assert.NotEqual(new Vector3(x, y, 0), Mover(prefix));
        Harness.Do("press MenuController restartLevelWithFade", "wait 3");
        Assert.Equal(new Vector3(x, y, 0), Mover(prefix));
        // The restart also brings back the one SpecialItem.
        Assert.Single(GameObject.FindGameObjectsWithTag("SpecialItem"));
    }

    [Fact]
    public void RestartReloadsAtOnceAndHidesTheWonMenu()
    {
        Level("MG", "SimpleMind", 0);
        Harness.Do("key RightArrow", "wait 2", "press MenuController restartLevel");
        // restartLevel reloads at once, with no wait needed before the check.
        Assert.Equal(new Vector3(3, 3, 0), Mover("MG"));
        Harness.Do("wait 1.1");
        Assert.Equal(0f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        // The second move is cut off 0.05 s in by a restart. A fresh move after the reload still
        // ends at 6,3.
        Harness.Do("key RightArrow", "wait 0.05", "press MenuController restartLevel", "wait 0.5", "key RightArrow", "wait 1");
        Assert.Equal(new Vector3(6, 3, 0), Mover("MG"));
    }

    [Fact]
    public void NextLevelTakesTheNextSlotAndTheLastSlotHidesTheButton()
    {
        // Slot 13 of TwistedMind still has a next slot, so the button starts active.
        Level("MC", "TwistedMind", 13);
        GameObject next = Harness.Find<OVIngameMenu>("MenuController").nextLevelButton.gameObject;
        Assert.True(next.activeSelf);
        Harness.Do("press MenuController nextLevel", "wait 0.5");
        // Halfway through the fade the grey ramp sits near -0.5, checked to one decimal place.
        Assert.Equal(-0.5f, Harness.Find<Grayscale>("Camera").rampOffset, 1);
        Harness.Do("wait 2");
        Assert.Equal(new Vector3(12, 3, -1), GameObject.Find("Player").transform.position);
        // The label shows slot 14 plus one. As the last slot, it hides the next button.
        Assert.Equal("15", Harness.Find<Text>("LevelNumber").text);
        Assert.False(next.activeSelf);
    }

    [Fact]
    public void WonMenuCountsInTheSavedLanguage()
    {
        Level("MR", "SimpleMind", 0, ("Language", "French"), ("TotalAchievements", 7));
        Harness.Do("click 5 3", "wait 4");
        Assert.Equal("1 SUR 3", Harness.Find<Text>("Achievements").text);
        // The total is the seeded 7 plus the 1 just earned.
        Assert.Equal("8 SUR 315", Harness.Find<Text>("AchievementsTotal").text);
    }

    [Fact]
    public void ResetLevelFadesToGreyAndBack()
    {
        Level("MC", "SimpleMind", 0);
        Harness.Do("key RightArrow", "wait 0.5", "press LevelCreator resetLevel", "wait 0.5");
        Grayscale grayscale = Harness.Find<Grayscale>("Camera");
        Assert.True(grayscale.enabled);
        // Half a second after the reset the player is still where the move left it, and the grey
        // effect is on.
        Assert.Equal(new Vector3(4, 3, 0), Mover("MC"));
        Harness.Do("wait 0.6");
        Assert.Equal(new Vector3(3, 3, 0), Mover("MC"));
        Harness.Do("wait 1");
        // After the fade back, the ramp returns to 0 and the effect is switched off.
        Assert.Equal(0f, grayscale.rampOffset);
        Assert.False(grayscale.enabled);
    }

    [Fact]
    public void MusicFollowsTheSlotAndLutsComeFromTheHelper()
    {
        Level("MC", "CalmMind", 4);
        AudioSource music = Harness.Find<AudioSource>("LevelCreator");
        // Slot 4 of CalmMind plays Music 3. After nextLevel it plays Music 4.
        Assert.Equal("Music 3", music.clip.name);
        Assert.Contains(Harness.Find<AmplifyColorEffect>("Camera").LutTexture, Harness.Find<OVLutChangeHelper>("LevelCreator").luts);
        Harness.Do("press MenuController nextLevel", "wait 2.5");
        Assert.Equal("Music 4", music.clip.name);
        Assert.True(music.isPlaying);

        Harness.Start("MG_GameScene", null, ("LoadLevelMainType", "SimpleMind"), ("LoadLevelID", 0));
        // The flag is set before any wait runs. The test only checks that some clip named Music is
        // chosen.
        Harness.Find<OVLevelCreator>("LevelCreator").playRandomBackgroundMusic = true;
        Harness.Do("wait 0.1");
        Assert.StartsWith("Music ", Harness.Find<AudioSource>("LevelCreator").clip.name);
    }

    [Fact]
    public void MainMenuAndOtherScenesLoadAfterTheFade()
    {
        Level("MG", "SimpleMind", 0);
        Harness.Do("press MenuController mainMenuScene", "wait 0.9");
        // At 0.9 s the fade still holds the old scene; by 1.1 s the main menu has loaded.
        Assert.Equal("MG_GameScene", Engine.CurrentScene);
        Harness.Do("wait 0.2");
        Assert.Equal("MG_MainMenu", Engine.CurrentScene);

        Level("MC", "SimpleMind", 0);
        // Only LevelCreator is passed, and the MC prefix appears in the resulting scene name.
        Harness.Do("press MenuController changeScene LevelCreator", "wait 1.1");
        Assert.Equal("MC_LevelCreator", Engine.CurrentScene);
    }

    [Fact]
    public void AxeRestsThenMovesUpAndDown()
    {
        Harness.Start("MC_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(17, "5,5"));
        Transform axe = GameObject.FindGameObjectsWithTag("Spikes")[0].transform;
        // 300 samples about 0.017 s apart cover roughly 5.1 s of motion.
        float[] heights = new float[300];
        for (int i = 0; i < heights.Length; i++)
        {
            Harness.Do("wait 0.017");
            heights[i] = axe.position.y;
        }
        // The first 88 samples rest at 5, the peak reaches 8.2, and from sample 200 the axe is
        // back down at 5. Samples 285 and 299 match, so it stays still at the end.
        Assert.All(heights.Take(88), h => Assert.Equal(5f, h));
        Assert.Equal(8.2f, heights.Max(), 1);
        Assert.Equal(5f, heights.Skip(200).Min(), 1);
        Assert.Equal(heights[285], heights[299]);
    }

    [Fact]
    public void SawTurnsByTheContactNormal()
    {
        Harness.Start("MC_LevelCreator", Harness.ScratchAssets());
        // Tile 0 at 8,3 is the wall and tile 13 at 5,3 is the saw.
        Harness.Do(Build.Tiles(0, "8,3", 13, "5,3"));
        Harness.Do("wait 0.1");
        OVBounceMove saw = GameObject.FindGameObjectsWithTag("MovingSaw")[0].GetComponent<OVBounceMove>();
        saw.setMovement(false);
        Harness.Do("wait 0.5");
        // With movement off, the saw has zero velocity and stays on its cell.
        Assert.Equal((Vector3.zero, new Vector3(5, 3, 0)), (saw.GetComponent<Rigidbody>().velocity, saw.transform.position));
        saw.setMovement(true);
        saw.setMovement(true);
        // Turning movement on twice still gives speed 2, not double.
        Assert.Equal(new Vector3(2, 0, 0), saw.GetComponent<Rigidbody>().velocity);
        Harness.Do("wait 1.2");
        Assert.Equal(new Vector3(-2, 0, 0), saw.GetComponent<Rigidbody>().velocity);
        // After hitting the wall near 8, the saw heads left and is already back below x 7.
        Assert.True(saw.transform.position.x < 7);
    }

    [Fact]
    public void DebugLevelSelectorHidesItsElementsAtStart()
    {
        Harness.Start("MC_GameScene");
        // The component is added after the scene starts, and its fields are set before any wait
        // lets it run.
        OVDebugLevelSelector selector = new GameObject("Debug").AddComponent<OVDebugLevelSelector>();
        selector.disableElementsOnStart = true;
        selector.disableElements = new[] { GameObject.Find("HUD") };
        Harness.Do("wait 0.1");
        // Unity's bool conversion makes a null result false, and GameObject.Find finds only active
        // objects.
        Assert.False(GameObject.Find("HUD"));
    }
}
