/*
 * Text display for an unbounded resource. Its current value is written as an integer into the
 * TextUI on the same object.
 */
using UnityEngine;
using UnityEngine.Events;

public abstract class ResourceText : ResourceVisualizer
{
    protected TextUI ui;
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        ui = GetComponent<TextUI>();
    }
    private void OnApplicationQuit()
    {
        resource.ChangedEvent.RemoveListener(UpdateUI);
    }
    protected override void UpdateUI()
    {
        ui.value.text = floatAsIntString(resource.CurrentValue);
    }
}
