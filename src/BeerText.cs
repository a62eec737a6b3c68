/// <summary>
/// Counter of the brewed beer.
/// </summary>
public class BeerText : ResoruceText
{
    protected override Resource SelectResource(ResourceSettings resourceSettings)
    {
        return resourceSettings.Beer;
    }
}
