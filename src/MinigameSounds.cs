/*
 * Holds the minigame's start clip and disabled-click clip, and plays each through the shared
 * SoundManager.
 */
using UnityEngine;

public class MinigameSounds : MonoBehaviour
{
    [SerializeField] private AudioClip minigameStartSound;
    [SerializeField] private AudioClip disabledClickSound;

    public void PlayDisabledSound()
    {
        SoundManager.Instance.PlaySound(disabledClickSound);
    }

    public void PlayMinigameStartSound()
    {
        SoundManager.Instance.PlaySound(minigameStartSound);
    }
}
