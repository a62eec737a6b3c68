/*
 * Asset holding the mortar minigame's configuration and current upgrade level. Each Current*
 * property indexes the MinigameLevels arrays by mortarLevel. CurrentBeerOnClick reads instead from
 * the beer levels in ResourceSettings. Reset keeps the beer level matched to the mortar level and
 * then rebuilds the linked MinigameStateData.
 */
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu]
public class MinigameSettings : ScriptableObject, IResettingScriptableObject
{
    [SerializeField] private bool dontResetLevelOnPlay;

    [Header("Upgrade level settings")]
    [SerializeField] public MinigameLevels levelSettings = new MinigameLevels(4);

    /// <summary>
    /// Index into every levelSettings array. Its range, 0 to 3, matches the four levels created
    /// above.
    /// </summary>
    [SerializeField] [Range(0, 3)] public int mortarLevel;

    [Header("Minigame progress bar")]
    [SerializeField] [Range(0f, 100f)] public float[] progressBarStages;
    [SerializeField] [Range(0f, 100f)] public float progressBarStaringPoint;
    [SerializeField] [Range(0f, 100f)] public float ProgressBarDecreaseOnTick;
    [SerializeField] [Range(0f, 100f)] public float ProgressBarIncreaseOnClick;
    [SerializeField] [Range(0.01f, 1f)] public float secondsBeforeProgressBarDecreases;



    [SerializeField] public readonly bool useResources;

    [SerializeField] public MinigameStateData stateData;

    public float CurrentMinStartingYeast
    {
        get { return levelSettings.minYeast[mortarLevel]; }
    }
    public float CurrentMinStartingWater
    {
        get { return levelSettings.minWater[mortarLevel]; }
    }
    public float CurrentMinStartingGinger
    {
        get { return levelSettings.minGinger[mortarLevel]; }
    }
    public float CurrentYeastConsumedOnClick
    {
        get { return levelSettings.yeastConsumedOnClick[mortarLevel]; }
    }
    public float CurrentWaterConsumedOnClick
    {
        get { return levelSettings.waterConsumedOnClick[mortarLevel]; }
    }
    public float CurrentGingerConsumedOnClick
    {
        get { return levelSettings.gingerConsumedOnClick[mortarLevel]; }
    }
    /// <summary>
    /// Beer per click is tracked by the beer ResourceLevels rather than by this asset, so it
    /// depends on Reset or upgrades keeping the two levels matched.
    /// </summary>
    public float CurrentBeerOnClick
    {
        get { return ScriptableObjectManager.resourceSettings.beerSettings.CurrentClickProduction(); }
    }
    public float CurrentMinMultiplier
    {
        get { return levelSettings.minMultiplier[mortarLevel]; }
    }

    public float CurrentMaxMultiplier
    {
        get { return levelSettings.maxMultiplier[mortarLevel]; }
    }

    /// <summary>
    /// Either both levels go back to 0, or the saved mortarLevel is pushed onto the beer levels.
    /// The state data is rebuilt last in both branches because it copies multipliers for whatever
    /// mortarLevel is set by then.
    /// </summary>
    public void Reset()
    {
        if (!dontResetLevelOnPlay)
        {
            mortarLevel = 0;
            ResetStateData();
            ScriptableObjectManager.resourceSettings.beerSettings.ResetLevel();
        } else
        {
            ScriptableObjectManager.resourceSettings.beerSettings.setLevel(mortarLevel);
        }
        ResetStateData();
    }

    public void ResetStateData()
    {
        stateData.Reset(this);
    }

    /// <summary>
    /// The bound comes from the length of minGinger. With four levels, level 2 becomes 3, and a
    /// call at level 3 leaves it at 3.
    /// </summary>
    public void IncreaseLevel()
    {
        if ((mortarLevel + 1) < levelSettings.minGinger.Length)
        {
            mortarLevel++;
        }
    }
}
