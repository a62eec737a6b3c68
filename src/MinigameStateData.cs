using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Running state of the minigame: bar level and the multiplier range copied from settings.
/// </summary>
[CreateAssetMenu]
public class MinigameStateData : ScriptableObject
{
    [SerializeField] private float[] progressBarStages;
    [SerializeField] private float minMultiplier;
    [SerializeField] private float maxMultiplier;
    public float CurrentProgressBarLevel { get; set; }

    public UnityEvent StartedEvent { get; private set; } = new UnityEvent();

    public UnityEvent StoppedEvent { get; private set; } = new UnityEvent();

    public UnityEvent ProgressBarLevelChanged { get; private set; } = new UnityEvent();

    /// <summary>
    /// Copies the current level's multipliers, so call it again after a level change.
    /// </summary>
    public void Reset(MinigameSettings settings)
    {
        minMultiplier = settings.CurrentMinMultiplier;
        maxMultiplier = settings.CurrentMaxMultiplier;
        CurrentProgressBarLevel = settings.progressBarStaringPoint;
        // Holds the settings' array itself, so edits to the settings' stages show up here too.
        progressBarStages = settings.progressBarStages;
    }

    /// <summary>
    /// Clamps at 0; observers are told even when the level was already 0.
    /// </summary>
    public void decreaseProgress(float amount)
    {
        if (CurrentProgressBarLevel - amount > 0)
            CurrentProgressBarLevel -= amount;
        else
            CurrentProgressBarLevel = 0;

        ProgressBarLevelChanged.Invoke();
    }

    /// <summary>
    /// Clamps at 100, the top of the bar's range.
    /// </summary>
    public void increaseProgress(float amount)
    {
        if (CurrentProgressBarLevel + amount < 100)
            CurrentProgressBarLevel += amount;
        else
            CurrentProgressBarLevel = 100;

        ProgressBarLevelChanged.Invoke();
    }

    /// <summary>
    /// Index of the first stage threshold not below the level, or the stage count above them all.
    /// Stages {25,50,75}, level 60 gives 2, level 80 gives 3.
    /// </summary>
    public int CurrentStage
    {
        get
        {
            int i = 0;
            // An empty stages array returns 0 without reading it.
            while (i < progressBarStages.Length && CurrentProgressBarLevel > progressBarStages[i])
                i++;
            return i;
        }
    }

    /// <summary>
    /// Interpolates by stage over the stage count. Min 1, max 3, three stages, stage 2 gives 1 +
    /// 2/3*2 ≈ 2.33, stage 3 gives the max.
    /// </summary>
    public float CurrentMultiplier
    {
        get { return minMultiplier + ((maxMultiplier - minMultiplier) / progressBarStages.Length * CurrentStage); }
    }
}
