/*
 * Drives level scripts through scene builders and simulated frames, then checks which objects are
 * active, the time scale, the loaded scene and console output. Each test builds its objects with
 * Scenes, advances them with Engine.RunFrames so their start and update code runs, and then reads
 * object state or PlayerPrefs. The base class clears saved data, sets time back to 1 and loads the
 * Test scene before every test, so any key a test does not set is absent when the scripts read it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    [Fact]
    public void Environment_FollowsSelectedEnv()
    {
        // No SelectedEnv key exists at this point, so the village is expected as the default.
        Env_Manager env = Scenes.LevelEnvironment();
        Engine.RunFrames(1);
        Assert.True(env.Village.activeSelf);
        Assert.False(env.City.activeSelf);
        // After 1 is saved, a newly built environment is expected to show the city and hide the
        // village.
        PlayerPrefs.SetInt("SelectedEnv", 1);
        env = Scenes.LevelEnvironment();
        Engine.RunFrames(1);
        Assert.True(env.City.activeSelf);
        Assert.False(env.Village.activeSelf);
    }

    [Fact]
    public void Environment_OtherValuesChangeNeither()
    {
        // The value 2 matches neither case, so both objects stay active as built.
        PlayerPrefs.SetInt("SelectedEnv", 2);
        Env_Manager env = Scenes.LevelEnvironment();
        Engine.RunFrames(1);
        Assert.True(env.City.activeSelf && env.Village.activeSelf);
    }

    [Fact]
    public void Hud_ShowsTheSelectedPlayersHealthImage()
    {
        PlayerPrefs.SetInt("SelectedPlayer", 2);
        HealthImages hud = Scenes.Hud();
        Engine.RunFrames(1);
        Assert.False(hud.pauseMenu.activeSelf);
        // The saved number is used as an index into Images, so 2 shows the third image and hides
        // the other three.
        Assert.True(hud.Images[2].activeSelf);
        Assert.False(hud.Images[0].activeSelf || hud.Images[1].activeSelf || hud.Images[3].activeSelf);
    }

    [Theory]
    [InlineData("Bat", 0)]
    [InlineData("ChainBat", 1)]
    [InlineData("Dagger", 2)]
    [InlineData("Knife", 3)]
    public void Weapons_ActiveFighterHoldsTheModelWhileAPickupExists(string tag, int model)
    {
        BatChecker fighters = Scenes.Fighters().GetComponent<BatChecker>();
        // GetChild(model) relies on both fighters holding the four weapon models in the same child
        // order as the InlineData indexes.
        GameObject kingModel = fighters.king.transform.GetChild(model).gameObject;
        GameObject ninaModel = fighters.nina.transform.GetChild(model).gameObject;
        // Turning nina's model on first shows that clearing the pickup turns off king's copy and
        // leaves nina's alone.
        ninaModel.SetActive(true);
        GameObject pickup = Scenes.Pickup(tag);
        Engine.RunFrames(1);
        Assert.True(kingModel.activeSelf);
        pickup.SetActive(false);
        // A further frame is needed before the deactivated pickup is noticed, since the check runs
        // during a frame.
        Engine.RunFrames(1);
        Assert.False(kingModel.activeSelf);
        Assert.True(ninaModel.activeSelf);
    }

    [Fact]
    public void Boss_RegistersThenFillsTheBarAndClosesItsUi()
    {
        BossHealth health = Scenes.Boss();
        // After the first frame the boss is found by name, the slider starts at amount, the boss
        // UI is shown and the ordinary enemy UI is hidden.
        Engine.RunFrames(1);
        Assert.Same(GameObject.Find("Boss"), health.Boss);
        Assert.Equal(health.amount, health.FakeHealth.value);
        Assert.True(health.FakeHealthBar.activeSelf && health.secondBg.activeSelf && health.bossHealth.activeSelf);
        Assert.True(health.PulseImage.activeSelf && health.BossImage.activeSelf);
        Assert.False(health.firstBg.activeSelf || health.EnemyHealth.activeSelf);
        // After 205 more frames the fill has reached 1 and the temporary bar is gone while the
        // pulse image is still on; 210 frames after that the pulse and boss image are off.
        Engine.RunFrames(205);
        Assert.Equal(1f, health.FakeHealth.value);
        Assert.False(health.FakeHealthBar.activeSelf);
        Assert.True(health.PulseImage.GetComponent<Image>().enabled);
        Engine.RunFrames(210);
        Assert.False(health.PulseImage.GetComponent<Image>().enabled);
        Assert.False(health.BossImage.activeSelf);
    }

    [Fact]
    public void Controls_PauseExitRestartAndNextLevel()
    {
        checkpointCollider controls = Scenes.Controls("3");
        // Output captures the console during the first frame so the banner-hidden message written
        // on start can be checked.
        Assert.Contains("Heyzap: banner hidden", Output(() => Engine.RunFrames(1)));
        Assert.False(controls.pausePanel.activeSelf);
        // Pausing and opening the shop both set timeScale to 0, and resume and close set it back
        // to 1.
        controls.pauseButton();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(controls.pausePanel.activeSelf);
        controls.resumeButton();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(controls.pausePanel.activeSelf);
        controls.Open_Shop();
        Assert.Equal(0f, Time.timeScale);
        controls.Close_Shop();
        Assert.Equal(1f, Time.timeScale);
        controls.exitButton();
        Assert.True(controls.exitPanel.activeSelf);
        controls.NoButton();
        Assert.False(controls.exitPanel.activeSelf);

        controls.pauseButton();
        // Restart reloads scene 3 with time back at 1; the failed Find shows the scene's objects
        // were replaced, while the held controls reference is still used for the calls below.
        controls.restartButton();
        Assert.Equal("3", ActiveScene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("checkpointCollider"));
        // NextButton reads the active scene name as a number and loads the next one, so 3 leads to
        // 4.
        controls.NextButton();
        Assert.Equal("4", ActiveScene);
        controls.pauseButton();
        // Leaving for the main menu from a paused game is expected to set timeScale back to 1.
        controls.YesButton();
        Assert.Equal("Main_Menu", ActiveScene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Controls_NextButtonNeedsANumericSceneName()
    {
        checkpointCollider controls = Scenes.Controls("Boss Arena");
        // A non-numeric scene name makes NextButton throw FormatException instead of loading a
        // scene.
        Assert.Throws<FormatException>(() => controls.NextButton());
    }

    [Fact]
    public void Back_LoadsTheMainMenuHalfASecondLater()
    {
        backbtn back = Scenes.Back();
        back.back();
        // The load lands between the 28th and 31st frame after back(), so the test brackets the
        // delay rather than pinning one frame.
        Engine.RunFrames(28);
        Assert.Equal("Settings", ActiveScene);
        Engine.RunFrames(3);
        Assert.Equal("Main_Menu", ActiveScene);
    }

    [Fact]
    public void Back_LoadsNothingWhileTimeIsFrozen()
    {
        backbtn back = Scenes.Back();
        // With timeScale 0 the delay never elapses, so even 120 frames leave Settings active.
        Time.timeScale = 0;
        back.back();
        Engine.RunFrames(120);
        Assert.Equal("Settings", ActiveScene);
    }
}
