/*
 * Tests the rules underneath the jobs on small setups. Some build a full GameScene only to get
 * reset resource settings; others create settings or components directly. Objects made with new
 * GameObject join the static scene list already active, so AddComponent wakes their components at
 * once.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void ALimitedResourceStopsAtTheMaxOfItsCurrentLevel()
    {
        // The constructor is enough here: Awake has already reset the resources, so no Start call
        // is needed.
        new GameScene();
        ResourceSettings resources = ScriptableObjectManager.resourceSettings;
        resources.Yeast.Increase(150f);
        // At level 0 the cap is 100; after IncreaseLevel it is 200.
        Assert.Equal(100f, resources.Yeast.CurrentValue);
        resources.yeastSettings.IncreaseLevel();
        resources.Yeast.Increase(150f);
        Assert.Equal(200f, resources.Yeast.CurrentValue);
    }

    [Fact]
    public void SetLevelIgnoresALevelOutOfRangeButStillTellsItsListeners()
    {
        // Four levels make 0 to 3 the valid range, so 4 and -1 are ignored, yet all three calls
        // still raise the event.
        ResourceLevels levels = new ResourceLevels(4);
        int told = 0;
        levels.NewLevelEvent.AddListener(() => told++);
        levels.setLevel(3);
        levels.setLevel(4);
        levels.setLevel(-1);
        Assert.Equal(3, levels.currentLevel);
        Assert.Equal(3, told);
    }

    [Fact]
    public void TheMortarLevelStopsAtTheLastLevel()
    {
        MinigameSettings settings = ScriptableObject.CreateInstance<MinigameSettings>();
        // Five increases stop at the last level, 3.
        for (int i = 0; i < 5; i++)
            settings.IncreaseLevel();
        Assert.Equal(3, settings.mortarLevel);
    }

    [Fact]
    public void TheBarStagePicksTheMultiplierAndTheBarStaysWithin0And100()
    {
        MinigameSettings settings = ScriptableObject.CreateInstance<MinigameSettings>();
        settings.levelSettings.minMultiplier[0] = 1f;
        settings.levelSettings.maxMultiplier[0] = 3f;
        settings.progressBarStages = new[] { 25f, 50f, 75f };
        settings.progressBarStaringPoint = 60f;
        MinigameStateData stateData = ScriptableObject.CreateInstance<MinigameStateData>();
        stateData.Reset(settings);
        // 60 is past the stages at 25 and 50, so the stage is 2 and the multiplier is 1 + (3 −
        // 1)/3 × 2 ≈ 2.33.
        Assert.Equal(2, stateData.CurrentStage);
        Assert.Equal(1f + 2f / 3f * 2f, stateData.CurrentMultiplier, 4);

        stateData.increaseProgress(70f);
        // 60 + 70 is capped at 100, which is stage 3 and the maximum multiplier of 3; taking 120
        // then stops at 0, which gives the minimum of 1.
        Assert.Equal(100f, stateData.CurrentProgressBarLevel);
        Assert.Equal(3, stateData.CurrentStage);
        Assert.Equal(3f, stateData.CurrentMultiplier);
        stateData.decreaseProgress(120f);
        Assert.Equal(0f, stateData.CurrentProgressBarLevel);
        Assert.Equal(1f, stateData.CurrentMultiplier);
    }

    [Fact]
    public void TheMenuButtonsLoadTheGameTheCreditsAndTheMenu()
    {
        StringWriter console = new StringWriter();
        Console.SetOut(console);
        SceneLoader loader = new GameObject("Menu").AddComponent<SceneLoader>();
        loader.StartGame();
        loader.CreditsButton();
        loader.BackButton();
        // The SceneManager stub only prints the scene index it is asked to load.
        Assert.Equal("load scene 1\nload scene 2\nload scene 0\n", console.ToString());
    }

    [Fact]
    public void TheBackgroundWrapsItsOffsetBackByOneTile()
    {
        ILPIANO background = new GameObject("Background").AddComponent<ILPIANO>();
        background.speed = 1f;
        background.materio = new Material { mainTextureOffset = new Vector2(0.95f, 0.95f) };
        Time.deltaTime = 0.1f;
        background.gameObject.SendMessage("Update");
        // 0.95 moved by speed × deltaTime = 0.1 reaches 1.05, and wrapping back one tile gives
        // 0.05 on each axis.
        Assert.Equal(0.05f, background.materio.mainTextureOffset.x, 4);
        Assert.Equal(0.05f, background.materio.mainTextureOffset.y, 4);
    }
}
