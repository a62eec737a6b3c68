/// <summary>
/// Counter of the brewed beer.
/// </summary>
public class BeerText : ResourceText
{
    protected override Resource SelectResource(ResourceSettings resourceSettings)
    {
        return resourceSettings.Beer;
    }
}
