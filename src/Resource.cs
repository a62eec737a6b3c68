/*
 * An unbounded numeric resource that fires ChangedEvent after every change.
 */
using UnityEngine;
using UnityEngine.Events;

public class Resource
{
    public float additiveBonus;
    public float multiplicativeBonus;
    protected float minValue;
    public float CurrentValue { get; protected set; }
    public UnityEvent ChangedEvent = new UnityEvent();

    public Resource()
    {
        CurrentValue = 0f;
        minValue = 0f;
    }

    public virtual void Increase(float amount)
    {

        CurrentValue += amount;
        ChangedEvent.Invoke();
    }
    /// <summary>
    /// A decrease that would reach or pass minValue sets the value to 0 instead: 5 minus 8 gives 0,
    /// and 5 minus 5 gives 0 too.
    /// </summary>
    public virtual void Decrease(float amount)
    {
        if (CurrentValue - amount > minValue)
            CurrentValue -= amount;
        else
            CurrentValue = 0f;

        ChangedEvent.Invoke();
    }
}
