using UnityEngine;

/// <summary>
/// Shows one resource of the settings and redraws it on each of its changes.
/// </summary>
public abstract class ResourceVisualizer : MonoBehaviour
{
    protected Resource resource;

    protected abstract Resource SelectResource(ResourceSettings resourceSettings);

    protected abstract void Initialize(ResourceSettings resourceSettings);

    protected abstract void UpdateUI();

    /// <summary>
    /// Runs after ScriptableObjectManager's Awake, whose reset builds the resources listened to.
    /// </summary>
    private void Start()
    {
        ResourceSettings resourceSettings = ScriptableObjectManager.resourceSettings;
        resource = SelectResource(resourceSettings);
        Initialize(resourceSettings);
        resource.ChangedEvent.AddListener(UpdateUI);
        UpdateUI();
    }

    protected string floatAsIntString(float value)
    {
        return ((int)value).ToString();
    }
}
