/*
 * Per-level tuning for the mortar minigame, serialized inline inside MinigameSettings. Every array
 * holds one entry per upgrade level, and the constructor sizes them all alike. MinigameSettings
 * reads them by mortarLevel.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

[Serializable]
public class MinigameLevels
{
    /// <summary>
    /// The multiplier range that MinigameStateData interpolates across the progress bar stages.
    /// </summary>
    [Header("Multiplier")]
    [SerializeField] public float[] minMultiplier;
    [SerializeField] public float[] maxMultiplier;

    /// <summary>
    /// Resource thresholds the player needs before the minigame can start.
    /// </summary>
    [Header("Minimum resources")]
    [SerializeField] public float[] minYeast;
    [SerializeField] public float[] minWater;
    [SerializeField] public float[] minGinger;

    [Header("Consumed resources / produced beer")]
    [SerializeField] public float[] yeastConsumedOnClick;
    [SerializeField] public float[] waterConsumedOnClick;
    [SerializeField] public float[] gingerConsumedOnClick;

    public MinigameLevels(int levels)
    {
        minMultiplier = new float[levels];
        maxMultiplier = new float[levels];
        minYeast = new float[levels];
        minGinger = new float[levels];
        minWater = new float[levels];
        yeastConsumedOnClick = new float[levels];
        waterConsumedOnClick = new float[levels];
        gingerConsumedOnClick = new float[levels];
    }
}
