/*
 * Asset holding the level data for yeast, water, ginger and beer, plus the live resource objects
 * built from it. Reset replaces all four resources with fresh instances at zero. Levels go back to
 * 0 unless the flag is set.
 */
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu]
public class ResourceSettings : ScriptableObject, IResettingScriptableObject
{
    [SerializeField] private bool dontResetLevelsOnPlay;

    [Header("Upgrade level settings")]
    [SerializeField] public LimitedResourceLevels yeastSettings = new LimitedResourceLevels(4);
    [SerializeField] public LimitedResourceLevels waterSettings = new LimitedResourceLevels(4);
    [SerializeField] public LimitedResourceLevels gingerSettings = new LimitedResourceLevels(4);
    [SerializeField] public ResourceLevels beerSettings = new ResourceLevels(4);
    public LimitedResource Yeast { get; private set; }
    public LimitedResource Water { get; private set; }
    public LimitedResource Ginger { get; private set; }
    public Resource Beer { get; private set; }


    public void Reset()
    {
        // Each LimitedResource keeps this settings object, so its cap follows later level changes
        // without being rebuilt.
        Yeast = new LimitedResource(yeastSettings);
        Water = new LimitedResource(waterSettings);
        Ginger = new LimitedResource(gingerSettings);
        Beer = new Resource();
        if (!dontResetLevelsOnPlay)
        {
            yeastSettings.ResetLevel();
            waterSettings.ResetLevel();
            gingerSettings.ResetLevel();
            beerSettings.ResetLevel();
        }
    }

    /// <summary>
    /// Editor context menu helpers. Each needs Reset to have created the resources first. The
    /// capped fills stop at the current maximum, and they do nothing while the minigame runs.
    /// </summary>
    [ContextMenu("fill resources")]
    private void fillResources()
    {
        fillYeast();
        fillWater();
        fillGinger();
    }

    [ContextMenu("fill yeast")]
    private void fillYeast()
    {
        Yeast.Increase(9999f);
    }

    [ContextMenu("fill water")]
    private void fillWater()
    {
        Water.Increase(9999f);
    }

    [ContextMenu("fill ginger")]
    private void fillGinger()
    {
        Ginger.Increase(9999f);
    }

    [ContextMenu("Add 1000 beer")]
    private void add1000Beer()
    {
        Beer.Increase(1000f);
    }
}
