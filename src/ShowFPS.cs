using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Show FPS to Test Game Time out
/// </summary>
public class ShowFPS : MonoBehaviour
{
    /// <summary>
    /// Frame rate is averaged over windows of at least one real second, independent of
    /// Time.timeScale.
    /// </summary>
    private float m_UpdateShowDeltaTime = 1.0f;//更新帧率的时间间隔  

    private float m_LastUpdateShowTime = 0f;    //上一次更新帧率的时间  

    private int m_FrameUpdate = 0;//帧数  

    private float m_FPS = 0;


    // Use this for initialization
    void Start()
    {
        m_LastUpdateShowTime = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        m_FrameUpdate++;
        if (Time.realtimeSinceStartup - m_LastUpdateShowTime >= m_UpdateShowDeltaTime)
        {
            // Dividing by the actual elapsed time handles windows longer than one second: 75
            // frames over 1.25 s gives 60.
            m_FPS = m_FrameUpdate / (Time.realtimeSinceStartup - m_LastUpdateShowTime);
            m_FrameUpdate = 0;
            m_LastUpdateShowTime = Time.realtimeSinceStartup;
        }
    }

    void OnGUI()
    {
        GUIStyle style = new GUIStyle();
        style.normal.background = null;    //这是设置背景填充的  
        // Color takes 0..1 components, so values above 1 are clamped and the result is white.
        style.normal.textColor = new Color(255, 255, 255);   //设置字体颜色的  
        style.fontSize = 32;       //当然，这是字体大小  
        GUI.Label(new Rect(10, 130, 300, 300), "FPS: " + m_FPS, style);//在指定位置显示FPS  

    }
}
