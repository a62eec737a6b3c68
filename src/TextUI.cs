/*
 * UI element exposing two TextMeshPro fields, a label and a value.
 */
using UnityEngine;
using TMPro;

public class TextUI : UIElement
{
    [SerializeField] public TMP_Text label;
    [SerializeField] public TMP_Text value;
}
