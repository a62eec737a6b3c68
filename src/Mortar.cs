using UnityEngine;

/// <summary>
/// The mortar: a click starts a brew when the stores reach the level's minimums, each click of a
/// running brew turns them into beer, and the bar drains over time until the brew stops at 0.
/// </summary>
public class Mortar : MonoBehaviour
{
    [SerializeField] private MinigameSettings minigameSettings;
    [SerializeField] private MinigameSounds minigameSounds;
    private float secondsSinceDecrease;

    public bool IsMinigameRunning { get; private set; }

    private void OnMouseDown()
    {
        ResourceSettings resources = ScriptableObjectManager.resourceSettings;
        MinigameStateData stateData = minigameSettings.stateData;
        if (IsMinigameRunning)
        {
            // The multiplier is read at the bar's stage before this click raises it.
            resources.Beer.Increase(minigameSettings.CurrentBeerOnClick * stateData.CurrentMultiplier);
            resources.Yeast.Decrease(minigameSettings.CurrentYeastConsumedOnClick);
            resources.Water.Decrease(minigameSettings.CurrentWaterConsumedOnClick);
            resources.Ginger.Decrease(minigameSettings.CurrentGingerConsumedOnClick);
            stateData.increaseProgress(minigameSettings.ProgressBarIncreaseOnClick);
        }
        else if (resources.Yeast.CurrentValue >= minigameSettings.CurrentMinStartingYeast
            && resources.Water.CurrentValue >= minigameSettings.CurrentMinStartingWater
            && resources.Ginger.CurrentValue >= minigameSettings.CurrentMinStartingGinger)
        {
            minigameSettings.ResetStateData();
            secondsSinceDecrease = 0f;
            IsMinigameRunning = true;
            minigameSounds.PlayMinigameStartSound();
            stateData.StartedEvent.Invoke();
        }
        else
        {
            minigameSounds.PlayDisabledSound();
        }
    }

    private void Update()
    {
        if (!IsMinigameRunning)
            return;

        secondsSinceDecrease += Time.deltaTime;
        while (IsMinigameRunning && secondsSinceDecrease >= minigameSettings.secondsBeforeProgressBarDecreases)
        {
            secondsSinceDecrease -= minigameSettings.secondsBeforeProgressBarDecreases;
            minigameSettings.stateData.decreaseProgress(minigameSettings.ProgressBarDecreaseOnTick);
            if (minigameSettings.stateData.CurrentProgressBarLevel <= 0)
            {
                IsMinigameRunning = false;
                minigameSettings.stateData.StoppedEvent.Invoke();
            }
        }
    }
}
