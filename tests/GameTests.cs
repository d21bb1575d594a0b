/*
 * Drives the game through Program.Run as typed lines would and checks the status line it returns:
 * the scene in brackets, the time scale, the player's x and the names of active objects. The
 * constructor sends console output to a buffer, empties PlayerPrefs and loads the main menu again,
 * so no saved flag and no scene object from an earlier test is left. Play goes from the menu into
 * a level and waits out its three-second load.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, since the engine's state is static: each test starts a clean game at the main menu.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Set before Start, so whatever the load prints lands in this test's buffer.
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        // Start runs a zero-length frame whose load clears the earlier scene's objects and
        // coroutines.
        Program.Start();
    }

    /// <summary>
    /// For "[Mission] timeScale=1 active: Mission, missionPanel" this gives Mission and
    /// missionPanel. With no active object it gives one empty name.
    /// </summary>
    static string[] Active(string status) => status.Split("active: ")[1].Split(", ");

    static void Play(string level)
    {
        Program.Run("next");
        Program.Run(level);
        // 3 seconds is 192 frames of 1/64 s, the full loading delay that the theory test checks.
        Program.Run("wait 3");
    }

    [Fact]
    public void NextGoesToMission()
    {
        Assert.StartsWith("[Mission]", Program.Run("next"));
    }

    [Fact]
    public void ExitAsksBeforeQuitting()
    {
        var asking = Active(Program.Run("exit"));
        Assert.Contains("exitPanel", asking);
        Assert.DoesNotContain("mainMenuPanel", asking);
        var back = Active(Program.Run("no"));
        Assert.Contains("mainMenuPanel", back);
        Assert.DoesNotContain("exitPanel", back);
        Assert.False(Application.hasQuit);
        Program.Run("exit");
        Program.Run("yes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void StoreLinksOpen()
    {
        Program.Run("moregames");
        Assert.Contains("opens https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
        Program.Run("rate");
        Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.alien.zombie.survival.shoot.war", output.ToString());
    }

    [Fact]
    public void MissionPanelsOpenAndClose()
    {
        Program.Run("next");
        foreach (var (open, back, panel) in new[] { ("spider", "backFromSpider", "SpiderLevelPAnel"), ("dog", "backFromDog", "DoglevelPanel"), ("wolf", "backFromWolf", "WolfLevelPanel") })
        {
            Assert.Contains(panel, Active(Program.Run(open)));
            var closed = Active(Program.Run(back));
            Assert.DoesNotContain(panel, closed);
            Assert.Contains("missionPanel", closed);
        }
        Assert.StartsWith("[mainMenu]", Program.Run("backFormMissonPanel"));
    }

    [Theory]
    [InlineData("spider", "spiderlevel1", "Demo_1", 2, "[Demo]")]
    [InlineData("dog", "doglevel3", "Demo_7", 4, "[Demo 2]")]
    [InlineData("wolf", "wolflevel4", "Demo_12", 5, "[Demo 3]")]
    public void StartingALevelLoadsItsSceneAfterThreeSeconds(string mission, string level, string flag, int waves, string scene)
    {
        Program.Run("next");
        Program.Run(mission);
        Assert.Contains("loadingpanel", Active(Program.Run(level)));
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Assert.Equal(waves, PlayerPrefs.GetInt("Waves"));
        // 2.9 × 64 = 185.6 rounds to 186 frames, 2.90625 s, just short of 3. Then 0.1 × 64 = 6.4
        // rounds to 6, giving 192 frames, exactly 3 s.
        Assert.StartsWith("[Mission]", Program.Run("wait 2.9"));
        Assert.StartsWith(scene, Program.Run("wait 0.1"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeBringsAllBack()
    {
        Play("spiderlevel1");
        var paused = Program.Run("puuse");
        Assert.Contains("timeScale=0", paused);
        Assert.Contains("PausePanel", Active(paused));
        foreach (var hidden in new[] { "pauseBtn", "Fire_Btn", "basee", "gameui" })
            Assert.DoesNotContain(hidden, Active(paused));
        var resumed = Program.Run("resume");
        Assert.Contains("timeScale=1", resumed);
        // Equal also checks order, which is the order Build creates the objects in, with
        // comletePanel and PausePanel hidden.
        Assert.Equal(new[] { "ShowPanels", "pauseBtn", "basee", "gameui", "Fire_Btn", "Player", "Joystick", "Main_Ui_Controller" }, Active(resumed));
    }

    [Fact]
    public void SensitivityIsSavedAndShownAtTheNextPause()
    {
        Play("spiderlevel1");
        Program.Run("puuse");
        Assert.Equal(3f, Program.pausePanel.S.value);
        // Run sets the slider's value and then calls Value_Change, as the slider's change event
        // would.
        Program.Run("slider 5");
        Assert.Equal(5f, PlayerPrefs.GetFloat("Sense", 0));
        Program.Run("restart");
        Program.Run("puuse");
        Assert.Equal(5f, Program.pausePanel.S.value);
    }

    [Fact]
    public void RestartHomeAndNextLeaveTheLevel()
    {
        Play("doglevel1");
        Program.Run("joystick 1");
        // The trailing space keeps values such as x=10 or x=1.5 from matching.
        Assert.Contains("x=1 ", Program.Run("wait 1"));
        // Restart rebuilds the scene, so the new Player starts at x 0.
        Assert.StartsWith("[Demo 2] timeScale=1 x=0 ", Program.Run("restart"));
        Program.Run("puuse");
        Assert.StartsWith("[mainMenu] timeScale=1 ", Program.Run("home"));
        Play("wolflevel1");
        Assert.StartsWith("[Mission]", Program.Run("next"));
    }

    [Fact]
    public void JoystickMovesThePlayerOnlyWhileTimeRuns()
    {
        Play("spiderlevel1");
        Program.Run("joystick 2");
        Assert.Contains("x=2 ", Program.Run("wait 1"));
        Program.Run("puuse");
        // With timeScale at 0, each frame's deltaTime is 0, so another second leaves x at 2.
        Assert.Contains("x=2 ", Program.Run("wait 1"));
    }

    [Fact]
    public void StartingALevelUnlocksTheNext()
    {
        Assert.Contains("lock2", Active(Program.Run("next")));
        Program.Run("spiderlevel1");
        Program.Run("wait 3");
        Program.Run("home");
        // Mission is rebuilt from scratch, so lock2 being hidden can only come from what starting
        // the level saved.
        var locks = Active(Program.Run("next"));
        Assert.DoesNotContain("lock2", locks);
        Assert.Contains("lock3", locks);
    }
}
