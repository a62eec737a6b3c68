using UnityEngine;

/// <summary>
/// Publishes the resource settings and restores both settings assets when the game scene wakes.
/// </summary>
public class ScriptableObjectManager : MonoBehaviour
{
    public static ResourceSettings resourceSettings;

    [SerializeField] private ResourceSettings resourceSettingsAsset;
    [SerializeField] private MinigameSettings minigameSettings;

    private void Awake()
    {
        resourceSettings = resourceSettingsAsset;
        // The resource settings go first, since MinigameSettings.Reset sets the beer level.
        resourceSettings.Reset();
        minigameSettings.Reset();
    }
}
