/*
 * Publishes itself in a static field so other scripts can show a message in the box or hide it,
 * which toggles the whole object it sits on.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// The tooltip box, hidden until a structure is hovered.
/// </summary>
public class TooltipManager : MonoBehaviour
{
    public static TooltipManager _instance;

    [SerializeField] private TMP_Text textComponent;

    private void Awake()
    {
        _instance = this;
    }

    private void Start()
    {
        // Hiding waits for Start, after Awake has already stored the instance.
        gameObject.SetActive(false);
    }

    public void SetAndShowToolTip(string message)
    {
        gameObject.SetActive(true);
        textComponent.text = message;
    }

    public void HideToolTip()
    {
        gameObject.SetActive(false);
    }
}
