/*
 * Upgrade level data for a resource: upgrade cost and click production per level. NewLevelEvent
 * fires whenever a level is set.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class ResourceLevels
{
    [SerializeField] [Range(0, 3)] public int currentLevel;
    [SerializeField] private float[] upgradeCosts;
    [SerializeField] private float[] clickProduction;
    public UnityEvent NewLevelEvent { get; set; } = new UnityEvent();

    public ResourceLevels(int levels)
    {
        clickProduction = new float[levels];
        upgradeCosts = new float[levels];
    }

    public void IncreaseLevel()
    {
        setLevel(currentLevel + 1);
    }

    public void ResetLevel()
    {
        setLevel(0);
    }

    /// <summary>
    /// Levels outside 0 up to upgradeCosts.Length minus one are ignored, but the event still fires.
    /// With four levels, IncreaseLevel at 3 tries 4, keeps 3, and still notifies listeners.
    /// </summary>
    public void setLevel(int newLevel)
    {
        if (newLevel >= 0 && newLevel < upgradeCosts.Length)
        {
            currentLevel = newLevel;
        }
        NewLevelEvent.Invoke();
    }

    public float CurrentClickProduction()
    {
        return ClickProductionByLevel(currentLevel);
    }

    public float ClickProductionByLevel(int resourceLevel)
    {
        return clickProduction[resourceLevel];
    }

    /// <summary>
    /// Indexed by the current level, so the cost stored at index n is the price to move up from
    /// level n.
    /// </summary>
    public float NextLevelUpgradeCost
    {
        get { return upgradeCosts[currentLevel]; }
    }
}
