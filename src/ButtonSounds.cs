/*
 * Plays the configured sound clip when a disabled button is clicked.
 */
using UnityEngine;

public class ButtonSounds : MonoBehaviour
{
    [SerializeField] AudioClip disabledSound;

    public void PlayDisabledClickSound()
    {
        SoundManager.Instance.PlaySound(disabledSound);
    }
}
