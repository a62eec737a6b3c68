/// <summary>
/// Counter of the stored yeast.
/// </summary>
public class YeastText : LimitedResourceText
{
    protected override LimitedResource SelectLimitedResource(ResourceSettings resourceSettings)
    {
        return resourceSettings.Yeast;
    }
}
