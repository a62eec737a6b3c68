/*
 * Each test runs on a new instance, so it gets its own GameScene: the static scene list is cleared
 * and the Awake resets run again. The console is redirected into a StringWriter so that sounds and
 * printed output can be checked. Parallel runs are turned off for the whole assembly because the
 * tests share static state: SceneObjects, ScriptableObjectManager.resourceSettings, the singletons
 * and the Console. The values asserted, such as the starting minimum of 50 and the 10 beer per
 * click, come from the JSON settings.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the game scene as the start builds it.
/// </summary>
public class JobTests
{
    private readonly GameScene scene = new GameScene();
    private readonly StringWriter console = new StringWriter();

    public JobTests()
    {
        // This runs after the field initializers, so anything printed while the scene was being
        // built goes to the previous writer, not to this one.
        Console.SetOut(console);
    }

    private static ResourceSettings Resources
    {
        get { return ScriptableObjectManager.resourceSettings; }
    }

    private static void Fill(float amount)
    {
        Resources.Yeast.Increase(amount);
        Resources.Water.Increase(amount);
        Resources.Ginger.Increase(amount);
    }

    [Fact]
    public void SoundMethodsPlayTheirClipThroughTheSoundManager()
    {
        // No Start call is needed here: SoundManager.Instance is already set by Awake during
        // construction.
        GameObject.Find("Menu").GetComponent<ButtonSounds>().PlayDisabledClickSound();
        GameObject.Find("acqua").GetComponent<StructureSounds>().PlayUpgradeSound();
        // The output must be exactly these two lines, in this order.
        Assert.Equal(new[] { "sound: button disabled", "sound: acqua upgrade" }, console.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void HoveringAStructureShowsItsTooltipAndLeavingHidesIt()
    {
        scene.Start();
        scene.Frame();
        GameObject.Find("acqua").SendMessage("OnMouseOver");
        Assert.True(scene.tooltip.activeSelf);
        Assert.Equal("    Water Production: 0.5/s\nClick = + 1", scene.tooltipText.text);
        // Only the acqua icon is shown; the "mortAcqua" icon at index 3 stays hidden.
        Assert.True(scene.icons[0].activeSelf);
        Assert.False(scene.icons[3].activeSelf);

        GameObject.Find("acqua").SendMessage("OnMouseExit");
        Assert.False(scene.tooltip.activeSelf);
    }

    [Fact]
    public void UIManagerHidesTheElementsMarkedHideOnStart()
    {
        // The flag must be set before Start, which is when UIManager reads it.
        scene.counters[3].hideOnStart = true;
        scene.Start();
        Assert.False(scene.counters[3].gameObject.activeSelf);
        Assert.True(scene.counters[0].gameObject.activeSelf);
    }

    [Fact]
    public void AwakeResetsBothSettingsAssetsUnlessTheyKeepTheirLevels()
    {
        GameObject managers = GameObject.Find("Managers");
        Fill(100f);
        scene.resourceSettings.yeastSettings.setLevel(2);
        scene.resourceSettings.beerSettings.setLevel(1);
        scene.minigameSettings.mortarLevel = 2;
        // SendMessage calls Awake again directly, because it does not check the awake flag that
        // activation uses.
        managers.SendMessage("Awake");
        Assert.Equal(0f, Resources.Yeast.CurrentValue);
        Assert.Equal(0, scene.resourceSettings.yeastSettings.currentLevel);
        Assert.Equal(0, scene.resourceSettings.beerSettings.currentLevel);
        Assert.Equal(0, scene.minigameSettings.mortarLevel);

        // Kept mortar level: the beer level follows it after the resource settings' reset.
        JsonUtility.FromJsonOverwrite("{\"dontResetLevelOnPlay\": true}", scene.minigameSettings);
        scene.resourceSettings.yeastSettings.setLevel(2);
        scene.minigameSettings.mortarLevel = 3;
        managers.SendMessage("Awake");
        Assert.Equal(0, scene.resourceSettings.yeastSettings.currentLevel);
        Assert.Equal(3, scene.minigameSettings.mortarLevel);
        Assert.Equal(3, scene.resourceSettings.beerSettings.currentLevel);
        // The state data takes the multipliers of the kept level: 2.5 + (6 - 2.5) / 3 * stage 1.
        Assert.Equal(2.5f + 3.5f / 3f, scene.minigameSettings.stateData.CurrentMultiplier, 4);

        JsonUtility.FromJsonOverwrite("{\"dontResetLevelsOnPlay\": true}", scene.resourceSettings);
        scene.resourceSettings.yeastSettings.setLevel(2);
        managers.SendMessage("Awake");
        Assert.Equal(2, scene.resourceSettings.yeastSettings.currentLevel);
    }

    [Fact]
    public void CountersShowTheirStoreAsAWholeNumberUntilTheGameQuits()
    {
        scene.Start();
        Assert.Equal("0", scene.counters[0].value.text);
        Resources.Yeast.Increase(42.9f);
        Resources.Beer.Increase(12.5f);
        // 42.9 is shown as 42 because floatAsIntString casts to int, which truncates.
        Assert.Equal("42", scene.counters[0].value.text);
        Assert.Equal("12", scene.counters[3].value.text);
        // Taking 50 from 42.9 leaves the store at 0, not at a negative value.
        Resources.Yeast.Decrease(50f);
        Assert.Equal("0", scene.counters[0].value.text);

        Application.Quit();
        Resources.Beer.Increase(10f);
        // After Quit the counter no longer follows the store: it still shows 12 after 10 more
        // beer.
        Assert.Equal("12", scene.counters[3].value.text);
    }

    [Fact]
    public void ABrewTurnsTheStoresIntoBeerUntilTheBarDrains()
    {
        scene.Start();
        Fill(100f);
        Mortar mortar = StructureManager.Instance.mortar;
        MinigameStateData stateData = scene.minigameSettings.stateData;
        int started = 0;
        int stopped = 0;
        stateData.StartedEvent.AddListener(() => started++);
        stateData.StoppedEvent.AddListener(() => stopped++);
        GameObject.Find("mortaio").SendMessage("OnMouseDown");
        Assert.True(mortar.IsMinigameRunning);
        Assert.Equal(1, started);
        Assert.Contains("sound: brew start", console.ToString());

        // At the starting point 50 the bar is at stage 1 of 3: 10 beer times 1 + (3 - 1) / 3.
        GameObject.Find("mortaio").SendMessage("OnMouseDown");
        Assert.Equal(10f * (1f + 2f / 3f), Resources.Beer.CurrentValue, 4);
        Assert.Equal(95f, Resources.Yeast.CurrentValue);
        Assert.Equal(95f, Resources.Water.CurrentValue);
        Assert.Equal(95f, Resources.Ginger.CurrentValue);
        // The click raised the bar from its starting point of 50 to 60.
        Assert.Equal(60f, stateData.CurrentProgressBarLevel);

        // The test expects the stores not to refill while a brew runs, so yeast stays at 95.
        Fill(100f);
        Assert.Equal(95f, Resources.Yeast.CurrentValue);

        // 5 off the bar each 0.5 s: 60 drains in 6 s.
        int frames = 0;
        // The limit of 100 frames stops the loop if the bar never drains.
        while (mortar.IsMinigameRunning && frames < 100)
        {
            scene.Frame();
            frames++;
        }
        // 60 frames of 0.1 s make 6 s, which is 12 ticks of 5 each, draining exactly the 60 on the
        // bar.
        Assert.Equal(60, frames);
        Assert.Equal(0f, stateData.CurrentProgressBarLevel);
        Assert.Equal(1, stopped);
    }

    [Fact]
    public void AClickWithAStoreShortOfTheMinimumPlaysTheDisabledSound()
    {
        scene.Start();
        Fill(100f);
        // This leaves ginger at 49, one below the starting minimum of 50.
        Resources.Ginger.Decrease(51f);
        GameObject.Find("mortaio").SendMessage("OnMouseDown");
        Assert.False(StructureManager.Instance.mortar.IsMinigameRunning);
        // The whole output is this one line, so the refused click printed nothing else.
        Assert.Equal("sound: brew disabled\n", console.ToString());
        Assert.Equal(100f, Resources.Yeast.CurrentValue);
    }

    [Fact]
    public void TheStartPrintsTheCountersAfterEachTypedLine()
    {
        // After the third line ReadLine returns null, so Main returns.
        Console.SetIn(new StringReader("menu fill resources\nmortaio OnMouseDown\nmortaio OnMouseDown\n"));
        Program.Main();
        Assert.Contains("Yeast 100 | Water 100 | Ginger 100 | Beer 0", console.ToString());
        // The first click starts the brew and the second one brews: 10 × 5/3 ≈ 16.67 beer, printed
        // as 16.
        Assert.Contains("Yeast 95 | Water 95 | Ginger 95 | Beer 16", console.ToString());
    }
}
