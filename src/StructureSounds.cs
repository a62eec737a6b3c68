/*
 * Plays a structure's click and upgrade clips through the shared SoundManager; derived types can
 * replace PlayClickSound.
 */
using UnityEngine;

public class StructureSounds : MonoBehaviour
{
    [SerializeField] private AudioClip clickSound;
    [SerializeField] private AudioClip upgradeSound;

    public virtual void PlayClickSound()
    {
        SoundManager.Instance.PlaySound(clickSound);
    }

    public void PlayUpgradeSound()
    {
        SoundManager.Instance.PlaySound(upgradeSound);
    }
}
