/*
 * Base for UI elements that register in UIManager's list on Awake, with Hide and Show toggling the
 * GameObject.
 */
using UnityEngine;

public abstract class UIElement : MonoBehaviour
{
    [SerializeField] public bool hideOnStart;

    private void Awake()
    {
        UIManager.UIElements.Add(this);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
