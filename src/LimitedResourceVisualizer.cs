using UnityEngine;

/// <summary>
/// Shows one capped resource of the settings.
/// </summary>
public abstract class LimitedResourceVisualizer : ResourceVisualizer
{
    protected abstract LimitedResource SelectLimitedResource(ResourceSettings resourceSettings);

    protected override Resource SelectResource(ResourceSettings resourceSettings)
    {
        return SelectLimitedResource(resourceSettings);
    }
}
