/// <summary>
/// Counter of the stored water.
/// </summary>
public class WaterText : LimitedResourceText
{
    protected override LimitedResource SelectLimitedResource(ResourceSettings resourceSettings)
    {
        return resourceSettings.Water;
    }
}
