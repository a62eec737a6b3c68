/*
 * A resource whose value cannot go above the current level's maximum in its LimitedResourceLevels.
 * While the mortar minigame runs, it ignores every increase.
 */
using UnityEngine;

public class LimitedResource : Resource
{
    private float MaxValue;
    private LimitedResourceLevels settings;

    public LimitedResource(LimitedResourceLevels settings)
    {
        this.settings = settings;
    }

    public override void Increase(float amount)
    {
        // While the minigame runs, the call returns before firing ChangedEvent, so listeners get
        // no update.
        if(StructureManager.Instance.mortar.IsMinigameRunning) return;

        if (CurrentValue + amount < settings.CurrentMaxValue())
            CurrentValue += amount;
        else
            CurrentValue = settings.CurrentMaxValue();

        ChangedEvent.Invoke();
    }
}
