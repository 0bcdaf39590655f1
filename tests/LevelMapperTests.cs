/*
 * Exercises OVLevelMapper directly, outside the scene flow. It checks the mapping from game, group
 * and slot to level file names, labels and the next-level rule, and how saved achievement marks
 * update PlayerPrefs and Steam. SteamMapper starts the MC main menu first, so prefs and Steam
 * stats are fresh, and then attaches a new OVSteamController.
 */
using UnityEngine;
using Xunit;

public class LevelMapperTests
{
    static OVLevelMapper SteamMapper(OVLevelMapper.GameName game)
    {
        Harness.Start("MC_MainMenu");
        OVLevelMapper mapper = new OVLevelMapper();
        mapper.initLevelMapper(game);
        mapper.SetSteamController(new GameObject("Steam").AddComponent<OVSteamController>());
        return mapper;
    }

    [Fact]
    public void LevelNameFollowsGameGroupAndSlot()
    {
        OVLevelMapper mapper = new OVLevelMapper();
        mapper.initLevelMapper(OVLevelMapper.GameName.MindCubes);
        mapper.setLevelType("TwistedMind");
        mapper.setSubLevelID(14);
        // Slot 14 of TwistedMind maps to the boss level and has no next level.
        Assert.Equal("LevelBoss", mapper.getCurrentLevelName());
        Assert.False(mapper.hasNextLevel());

        mapper.initLevelMapper(OVLevelMapper.GameName.MindReflection);
        mapper.setLevelType("CalmMind");
        mapper.setSubLevelID(1);
        // In MR, CalmMind slot 1 maps to MRLevel16; moving on gives MRLevel17.
        Assert.Equal("MRLevel16", mapper.getCurrentLevelName());
        Assert.Equal("THE JUMPING MIND", mapper.getCurrentmainLevelTypeAsGUIString());
        mapper.setSubLevelIDToNextLevel();
        Assert.Equal("MRLevel17", mapper.getCurrentLevelName());
    }

    [Fact]
    public void AchievementsAreSavedOnlyWhenHigherAndUnlockedOnSteam()
    {
        OVLevelMapper mapper = SteamMapper(OVLevelMapper.GameName.MindCubes);
        mapper.setLevelType(OVLevelMapper.LevelType.bright);
        // Setting the type by enum also writes its name to the LoadLevelMainType pref.
        Assert.Equal("BrightMind", PlayerPrefs.GetString("LoadLevelMainType"));
        mapper.setSubLevelID(4);
        PlayerPrefs.SetInt("TotalAchievements", 10);

        mapper.saveAchievementsForSubLevel(1);
        mapper.saveAchievementsForSubLevel(3);
        // The order 1, 3, 2 checks that a lower value never replaces a stored higher one.
        mapper.saveAchievementsForSubLevel(2);

        Assert.Equal(3, PlayerPrefs.GetInt("Level27_Achievements"));
        // The total rises by the stored gain only: 10 plus 3 gives 13.
        Assert.Equal(13, PlayerPrefs.GetInt("TotalAchievements"));
        Assert.Equal(102, mapper.getSteamAchievementNumber());
        // Three marks unlock the three ids from 102 upward, and only those.
        Assert.True(Harness.SteamAchieved(102) && Harness.SteamAchieved(103) && Harness.SteamAchieved(104));
        Assert.False(Harness.SteamAchieved(101) || Harness.SteamAchieved(105));
    }

    [Fact]
    public void GravnicAggressiveLevelsKeepTheirOwnAchievements()
    {
        OVLevelMapper mapper = SteamMapper(OVLevelMapper.GameName.MindGravnic);
        mapper.setLevelType("SimpleMind");
        mapper.setSubLevelID(14);
        mapper.saveAchievementsForSubLevel(1);

        mapper.setLevelType("AggressiveMind");
        mapper.setSubLevelID(0);
        Assert.Equal("MGLevel17", mapper.getCurrentLevelName());
        // AggressiveMind slot 0 has its own file and starts with no marks, even though SimpleMind
        // slot 14 has one.
        Assert.Equal(0, mapper.getAchievementsForSubLevel(0));
        mapper.saveAchievementsForSubLevel(1);
        Assert.True(Harness.SteamAchieved(225));
        // One mark from each level makes 2.
        Assert.Equal(2, PlayerPrefs.GetInt("TotalAchievements"));
    }
}
