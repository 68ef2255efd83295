using UnityEngine;

public class SettingMenuUimgr : MonoBehaviour
{
    public static SettingMenuUimgr Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Has the scene's AudioMgr play the sound.
    /// </summary>
    public void SendMessage_AudioMgr(AudioMgr.AudioType audioType)
    {
        AudioMgr.Instance.PlayAudio(audioType);
    }

    public void ExitApp()
    {
        Application.Quit();
    }
}
