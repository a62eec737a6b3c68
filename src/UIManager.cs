using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds every UI element that woke, and hides those marked hideOnStart.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static List<UIElement> UIElements = new List<UIElement>();

    private void Start()
    {
        foreach (UIElement element in UIElements)
        {
            if (element.hideOnStart)
                element.Hide();
        }
    }
}
