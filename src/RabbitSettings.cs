/// <summary>
/// Four groups of scene objects, one array per resource type: yeast, water, ginger and beer.
/// </summary>
[System.Serializable]
public class RabbitSettings
{
    [UnityEngine.SerializeField] public UnityEngine.GameObject[] yeastRabbits;
    [UnityEngine.SerializeField] public UnityEngine.GameObject[] waterRabbits;
    [UnityEngine.SerializeField] public UnityEngine.GameObject[] gingerRabbits;
    [UnityEngine.SerializeField] public UnityEngine.GameObject[] beerRabbits;
}
