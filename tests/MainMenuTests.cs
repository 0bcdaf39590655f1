/*
 * Main menu behaviour. It covers which categories the achievement total unlocks in each game, the
 * counter and lock labels, per-level marks, fade-timed scene changes, the volume steps, and
 * language switching that carries over to later scenes. Selectors and Unlocked read the category
 * buttons in order, so their arrays line up index for index. Host.Start without Harness.Start
 * keeps the prefs, which is how persistence across restarts is checked.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests
{
    static GameObject[] Selectors() { return Harness.Find<OVMenuController>("MenuController").levelCategoriesSelectors; }

    static bool[] Unlocked() { return Selectors().Select(s => s.GetComponent<Button>().interactable).ToArray(); }

    [Fact]
    public void CategoriesUnlockCounterShowsAndTheLastCategoryReopens()
    {
        // 60 achievements, German, and a last category saved in prefs.
        Harness.Start("MC_MainMenu", null, ("TotalAchievements", 60), ("Language", "German"), ("LoadLevelMainType", "CalmMind"));
        Harness.Do("wait 1.1");
        Assert.Equal(new[] { true, true, true, false, false, false, false }, Unlocked());
        // The unlock hint is hidden on an open category and shown on a locked one.
        Assert.False(Selectors()[2].transform.FindChild("Index").gameObject.activeSelf);
        Assert.True(Selectors()[3].transform.FindChild("Index").gameObject.activeSelf);
        Assert.Equal("60 VON 315", Harness.Find<Text>("Counter").text);
        // Because a last category is saved, its sub-level menu is open instead of the main menu.
        Assert.Equal(1f, Harness.Find<CanvasGroup>("SubLevelMenu").alpha);
        Assert.Equal(0f, Harness.Find<CanvasGroup>("MainMenu").alpha);
        Assert.Equal(Selectors()[1].GetComponent<Text>().text, Harness.Find<Text>("Header").text);

        // Typing M I N D unlocks every category.
        Harness.Do("key M I N D");
        Assert.All(Unlocked(), Assert.True);
        Harness.Do("press MenuController quit");
        Assert.True(Engine.QuitRequested);

        Host.Start("MC_MainMenu");
        Harness.Do("wait 1.1");
        Assert.Equal(1f, Harness.Find<CanvasGroup>("MainMenu").alpha);
        Assert.Equal(0f, Harness.Find<CanvasGroup>("SubLevelMenu").alpha);
        // After a restart with the same prefs, the main menu shows and the fourth category is
        // locked again.
        Assert.False(Unlocked()[3]);
    }

    [Theory]
    [InlineData("MC", 300, 7, "300 OUT OF 315")]
    [InlineData("MR", 300, 6, "300 OUT OF 315")]
    [InlineData("MG", 45, 5, "45 OUT OF 105")]
    public void EachGameTypeHasItsOwnThresholds(string prefix, int total, int unlocked, string counter)
    {
        Harness.Start(prefix + "_MainMenu", null, ("TotalAchievements", total));
        Harness.Do("wait 0.1");
        // With these totals MC opens 7 categories, MR 6 and MG 5.
        Assert.Equal(unlocked, Unlocked().Count(u => u));
        Assert.Equal(counter, Harness.Find<Text>("Counter").text);
    }

    [Theory]
    [InlineData("MC", "Level2", new[] { true, true, false })]
    [InlineData("MG", "MGLevel8", new[] { true, false, false })]
    public void CategoryShowsEachLevelsMarks(string prefix, string level, bool[] marks)
    {
        Harness.Start(prefix + "_MainMenu", null, (level + "_Achievements", 2));
        Harness.Do("press MenuController setUpMainLevel SimpleMind");
        Transform button = Harness.Find<OVMenuController>("MenuController").levelButtons[1].transform;
        // Two stored marks light the first two of the three marks on button 1.
        Assert.Equal(marks, new[] { "Achievement1", "Achievement2", "Achievement3" }.Select(a => button.FindChild(a).gameObject.activeSelf));
        // Button 0 has no active child at all.
        Assert.DoesNotContain(Harness.Find<OVMenuController>("MenuController").levelButtons[0].transform.Cast<Transform>(), t => t.gameObject.activeSelf);
    }

    [Fact]
    public void LevelButtonStartsTheLevelAndScenesChangeAfterTheFade()
    {
        Harness.Start("MR_MainMenu");
        Harness.Do("press MenuController changeScene MR_LevelCreator", "wait 0.5");
        // The scene stays at 0.5 s and changes by 1.1 s, once the fade is done.
        Assert.Equal("MR_MainMenu", Engine.CurrentScene);
        Harness.Do("wait 0.6");
        Assert.Equal("MR_LevelCreator", Engine.CurrentScene);

        Host.Start("MR_MainMenu");
        Harness.Do("press MenuController setUpMainLevel CalmMind");
        Assert.Equal("CalmMind", PlayerPrefs.GetString("LoadLevelMainType"));
        Harness.Do("press MenuController startLevel 4", "wait 0.1");
        // startLevel stores the slot next to the group that setUpMainLevel already wrote.
        Assert.Equal((4, "CalmMind"), (PlayerPrefs.GetInt("LoadLevelID"), PlayerPrefs.GetString("LoadLevelMainType")));
        Assert.Equal("MR_GameScene", Engine.CurrentScene);
        Assert.True(GameObject.Find("MRLevel20"));
    }

    [Fact]
    public void VolumeStepsByTenWithinItsBoundsAndScalesEverySource()
    {
        Harness.Start("MC_MainMenu");
        Harness.Do("wait 0.1");
        AudioSource music = Harness.Find<AudioSource>("MenuController");
        Assert.Equal(100, PlayerPrefs.GetInt("Vol"));
        Harness.Do("press Options DecreaseVol", "press Options DecreaseVol", "press Options DecreaseVol");
        // From 100, three steps give 70. The expected volumes equal 0.7 times 0.8 and 0.7 times
        // 0.5.
        Assert.Equal(0.56f, music.volume, 3);
        Assert.Equal(0.35f, Harness.Find<AudioSource>("Options").volume, 3);
        Assert.Equal("70", Harness.Find<Text>("Volume").text);
        for (int i = 0; i < 5; i++) Harness.Do("press Options IncreaseVol");
        // Five steps up from 70 stop at 100.
        Assert.Equal(100, PlayerPrefs.GetInt("Vol"));
        for (int i = 0; i < 11; i++) Harness.Do("press Options DecreaseVol");
        // Eleven steps down from 100 stop at 0.
        Assert.Equal((0, 0f), (PlayerPrefs.GetInt("Vol"), music.volume));

        Host.Start("MC_MainMenu");
        Harness.Do("wait 0.1");
        // The saved 0 survives a restart because the prefs file is kept.
        Assert.Equal("0", Harness.Find<Text>("Volume").text);
    }

    [Fact]
    public void LanguageSwitchRewritesTheLabelsAndIsAppliedAtTheNextStart()
    {
        Harness.Start("MC_MainMenu");
        // Language index 3 gives the German labels below.
        Harness.Do("wait 0.1", "press Localizer SetLanguage 3");
        Assert.Equal("SPIEL STARTEN", Harness.Find<Text>("StartGameLabel").text);
        Assert.Equal("0 VON 315", Harness.Find<Text>("Counter").text);
        Assert.Equal("FREISCHALTEN MIT 26", Selectors()[1].transform.FindChild("Index").GetComponent<Text>().text);
        Assert.Equal("VOLUMEN", Harness.Find<Text>("VolumeTitle").text);

        // Setting the field directly takes effect within one wait and is saved to prefs.
        Harness.Find<OVLanguageChanger>("Localizer").language = OVLanguageChanger.Language.French;
        Harness.Do("wait 0.1");
        Assert.Equal("DÉMARRER JEU", Harness.Find<Text>("StartGameLabel").text);
        Assert.Equal("LE VOLUME", Harness.Find<Text>("VolumeTitle").text);
        Assert.Equal("French", PlayerPrefs.GetString("Language"));

        Host.Start("MC_LevelCreator");
        Harness.Do("wait 0.1");
        Assert.Equal("CONTINUER", Harness.Find<Text>("continueLabel").text);
        Assert.Equal("SOL", Harness.Find<Dropdown>("TileDropdown").options[0].text);
        Assert.Equal("SOL", Harness.Find<Dropdown>("TileDropdown").captionText.text);
        // Set before the next Host.Start so the game scene loads SimpleMind.
        PlayerPrefs.SetString("LoadLevelMainType", "SimpleMind");
        Host.Start("MC_GameScene");
        Harness.Do("wait 0.2");
        Assert.Equal("L'ESPRIT SIMPLE", Harness.Find<Text>("LevelName").text);

        List<string> log = new List<string>();
        PlayerPrefs.SetString("Language", "Klingon");
        Host.Start("MC_MainMenu");
        // Output is captured after the scene start and before the wait, so messages logged during
        // the wait are collected.
        UnityEngine.Debug.Output = log.Add;
        Harness.Do("wait 0.1");
        // An unknown language name falls back to English and logs an error.
        Assert.Equal("START GAME", Harness.Find<Text>("StartGameLabel").text);
        Assert.Contains(log, l => l.StartsWith("Error: OVLanguageChanegr"));
    }
}
