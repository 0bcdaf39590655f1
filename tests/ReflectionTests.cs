/*
 * Mind Reflection scenes. It covers a full win, death against a wall and the reload, restart ball
 * bookkeeping, frozen reflectors, and a chain of teleporters, buttons and a breaking reflector.
 * CreatorLevel builds a level with clicks and enters test mode. Ball takes the last OVBall found,
 * which these tests treat as the ball in play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ReflectionTests
{
    static OVBall Ball() { return Object.FindObjectsOfType<OVBall>().Last(); }

    static void CreatorLevel(params object[] tiles)
    {
        Harness.Start("MR_LevelCreator", Harness.ScratchAssets());
        Harness.Do(Build.Tiles(tiles));
        // The short wait lets test mode start before the tests click.
        Harness.Do("press LevelCreator testLevel", "wait 0.1");
    }

    [Fact]
    public void WholeLevelIsWonAndItsAchievementsStored()
    {
        Harness.Start("MR_MainMenu");
        // Clicking 5,3 releases the ball, and four seconds let it reach the finish.
        Harness.Do("press MenuController setUpMainLevel SimpleMind", "press MenuController startLevel 0", "wait 0.5", "click 5 3", "wait 4");

        Assert.True(Ball().isFinish);
        Assert.False(GameObject.FindGameObjectsWithTag("SpecialItem").Any());
        Assert.Equal(1f, Harness.Find<CanvasGroup>("WonMenu").alpha);
        Assert.Equal("1 OUT OF 3", Harness.Find<UnityEngine.UI.Text>("Achievements").text);
        Assert.Equal(1, PlayerPrefs.GetInt("MRLevel1_Achievements"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalAchievements"));
        Assert.True(Harness.SteamAchieved(0));
    }

    [Fact]
    public void DeathOnAWallPlaysParticlesAndResetsTheLevel()
    {
        // Tile 0 at 5,6 is a wall straight ahead of the ball at 5,3.
        CreatorLevel(0, "5,6", 5, "5,3");
        Harness.Do("click 5 3", "wait 0.5");
        OVBall dead = Ball();
        Assert.True(dead.deathParticles[0].isPlaying);
        // On impact, the ball stops and plays its death particles.
        Assert.Equal(OVBall.BallState.NotMoving, dead.ballState);
        Harness.Do("wait 0.5");
        // Half a second later, the dead ball is deactivated while the Player object stays.
        Assert.False(dead.gameObject.activeSelf);
        Assert.True(GameObject.Find("Player"));

        Harness.Do("wait 3");
        // After the reload, a new ball is at the start cell, its particles are off and the grey
        // ramp is back at 0.
        Assert.Equal(new Vector3(5, 3, 0), Ball().transform.position);
        Assert.False(Ball().deathParticles[0].isPlaying);
        Assert.Equal(0f, Harness.Find<UnityStandardAssets.ImageEffects.Grayscale>("Camera").rampOffset);
    }

    [Fact]
    public void RestartLeavesOnlyTheNewLevelsBallInPlay()
    {
        Harness.Start("MR_GameScene", null, ("LoadLevelMainType", "SimpleMind"), ("LoadLevelID", 0));
        Harness.Do("wait 0.2", "press MenuController restartLevel", "wait 0.1");
        // After a restart, the player's balls list holds only the new level's ball.
        Assert.Equal(new[] { Ball() }, Harness.Find<OVBallPlayer>("Player").balls);
    }

    [Fact]
    public void FrozenReflectorFlipsOnlyBeforeTheFirstBallStarts()
    {
        // Frozen reflector at 3,3, reflector at 3,5, wall at 5,9, ball at 5,3.
        CreatorLevel(16, "3,3", 14, "3,5", 0, "5,9", 5, "5,3");
        OVRefletor frozen = GameObject.FindGameObjectsWithTag("FrozenReflector")[0].GetComponent<OVRefletor>();
        Harness.Do("click 3 3");
        Assert.Equal(OVRefletor.ReflektorState.UpRight, frozen.currentState);
        // Rotations are compared as strings, so tiny float differences are rounded away.
        Assert.Equal(Quaternion.Euler(0, 0, 45).ToString(), frozen.transform.rotation.ToString());

        // Once the ball has been released, clicks on either reflector leave both at UpRight.
        Harness.Do("click 5 3", "click 3 3", "click 3 5");
        Assert.Equal(OVRefletor.ReflektorState.UpRight, frozen.currentState);
        Assert.Equal(OVRefletor.ReflektorState.UpRight, GameObject.FindGameObjectsWithTag("Reflector")[0].GetComponent<OVRefletor>().currentState);
    }

    [Fact]
    public void TeleporterButtonAndBreakingReflectorLetTheBallOn()
    {
        // Teleporters at 5,4 and 8,4, buttons at 8,5 and 8,7, a breaking reflector at 8,8, tile 6
        // at 6,8 and the ball at 5,2.
        CreatorLevel(9, "5,4", "8,4", 19, "8,5", "8,7", 15, "8,8", 6, "6,8", 5, "5,2");
        Harness.Do("click 5 2", "wait 3");

        Assert.True(Ball().isFinish);
        // The ball finishes at 6,8 after the breaking reflector and the door are gone, and one of
        // the two buttons is left.
        Assert.Equal(new Vector3(6, 8, 0), Ball().transform.position);
        Assert.Empty(GameObject.FindGameObjectsWithTag("BreakingReflector"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Door"));
        Assert.Single(GameObject.FindGameObjectsWithTag("ActivatorButton"));
    }

    [Fact]
    public void AggressiveMindTurnsTheCamera()
    {
        Harness.Start("MR_GameScene", null, ("LoadLevelMainType", "AggressiveMind"), ("LoadLevelID", 0));
        Harness.Do("wait 2");
        // In AggressiveMind, two seconds after start the camera is turned 30 degrees around z.
        Assert.Equal(Quaternion.Euler(0, 0, 30).ToString(), Harness.Find<Transform>("Camera").rotation.ToString());
    }
}
