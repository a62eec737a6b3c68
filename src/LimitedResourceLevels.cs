/*
 * Adds per-level passive production and capacity to the base level data. The current-level getters
 * index both arrays by the inherited currentLevel. Any level outside the array length throws
 * IndexOutOfRangeException.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

[Serializable]
public class LimitedResourceLevels : ResourceLevels
{
    [SerializeField] private float[] tickProduction;
    [SerializeField] private float[] maxValues;

    public LimitedResourceLevels(int levels) : base(levels)
    {
        // Both arrays get the same length as the base arrays, one slot per level.
        tickProduction = new float[levels];
        maxValues = new float[levels];
    }

    public float CurrentMaxValue()
    {
        return MaxValueByLevel(currentLevel);
    }

    public float CurrentTickProduction()
    {
        return TickProductionByLevel(currentLevel);
    }


    public float TickProductionByLevel(int resourceLevel)
    {
        return tickProduction[resourceLevel];
    }

    public float MaxValueByLevel(int resourceLevel)
    {
        return maxValues[resourceLevel];
    }
}
