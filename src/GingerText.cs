/// <summary>
/// Counter of the stored ginger.
/// </summary>
public class GingerText : LimitedResourceText
{
    protected override LimitedResource SelectLimitedResource(ResourceSettings resourceSettings)
    {
        return resourceSettings.Ginger;
    }
}
