using UnityEngine;

public class AudioMgr : MonoBehaviour
{
    public static AudioMgr Instance;

    public enum AudioType
    {
        AcShot,
    }

    /// <summary>
    /// One clip for each AudioType, in the enum's order.
    /// </summary>
    public AudioClip[] clips;

    private AudioSource audioSource;

    void Awake()
    {
        Instance = this;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlayAudio(AudioType audioType)
    {
        audioSource.PlayOneShot(clips[(int)audioType]);
    }
}
