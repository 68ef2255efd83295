/*
 * Runs a light-gun calibration screen. While idle it shows a background chosen by language and a
 * crosshair that follows the mouse. StartGunCalibration checks the device, hides the idle UI and
 * starts the GunCalibrationRun coroutine. The coroutine walks the player through shooting each
 * entry of TargetArray in order and reports each step to ReadWriteConfig.CalibrateLightgun: code 1
 * to begin, index+2 for each hit point, 6 to save and 0 to abandon. Init restores the idle panel
 * on enable and after success, failure or timeout. KeyState is cleared between steps so stale
 * presses are dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GunCalibration : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance wins and GetIns returns null before any
    /// Awake has run.
    /// </summary>
    static GunCalibration Instance;
    public enum State
    {
        normal,
        Calibration,
    }
    public State state;

    public UnityEngine.UI.Image[] TargetArray;
    public UnityEngine.UI.Text[] TextArray;
    public UnityEngine.UI.Image GunBG;
    public UnityEngine.UI.Image GunBG43;
    public UnityEngine.Sprite[] BGArray;
    public UnityEngine.GameObject goLoading;

    public UnityEngine.GameObject objCrosshair;
    public UnityEngine.UI.Image imgCrosshair;
    public UnityEngine.Sprite[] spriteCrosshair;

    public UnityEngine.UI.Text txtCalibrationTips;
    public UnityEngine.UI.Text txtCountdownTime;
    public UnityEngine.UI.Text txtCountdownTimeout;

    /// <summary>
    /// These hold text keys that ChangeLanguageString overwrites in place with the text
    /// Language.GetText returns for them.
    /// </summary>
    private string strTime="Time";
    private string strTimeout="Timeout";
    private string strTarget = "Target";
    private string strCrosshairSettingFinish="Crosshair Setting Saving";//校准完成 光枪设置保存中...
    private string strCrosshairSettingError= "Crosshair Setting Error";// 光枪校准异常,请重试或选择新设备

    private bool allow_crosshair = false;
    InputDeviceClass CalibrationDevice=null;
    void Awake()
    {
        Instance = this;
    }

    static public GunCalibration GetIns() {  
        return Instance;        
    }
    void OnEnable()
    {
        // Strings are translated before Init so the panel is rebuilt with the current language.
        ChangeLanguageString();
        Init();
        allow_crosshair = true;
    }
    void OnDisable()
    {
        // Dropping key state and hiding the crosshair keeps a pending press or a visible cursor
        // from carrying over when the panel closes.
        KeyState.ClearState();
        DisableLightgunCrosshair();
    }

    void Update()
    {
        if (objCrosshair.activeSelf)
        {
            // In widescreen 4:3 mode the mouse x is squeezed into a centred band three quarters of
            // the screen wide. With a width of 1920 the offset is 240, so a mouse x of 0 maps to
            // 240 and 1920 maps to 240 + 1440 = 1680.
            if (SystemConfigMain.is_ws && SystemConfigMain.is_43)
            {
                float x = Screen.currentResolution.width * 0.125f + Input.mousePosition.x * 3.0f / 4;
                objCrosshair.transform.position = new Vector3(x, Input.mousePosition.y, Input.mousePosition.z);
            }
            else
            {
                objCrosshair.transform.position = Input.mousePosition;
            }
        }

        // Any left click plays the shot sound, in either state.
        if (Input.GetMouseButtonDown(0))
        {
            PlayShootSound();
        }
    }



    void Init()
    {
        // BGArray needs at least five sprites. Any other language falls back to index 3, the same
        // sprite as Korean.
        switch (Language.state)
        {
            case Language.State.cn:
                GunBG.sprite = BGArray[0];
                break;
            case Language.State.cht:
                GunBG.sprite = BGArray[1];
                break;
            case Language.State.en:
                GunBG.sprite = BGArray[2];
                break;
            case Language.State.kor:
                GunBG.sprite = BGArray[3];
                break;
            case Language.State.spn:
                GunBG.sprite = BGArray[4];
                break;
            default:
                GunBG.sprite = BGArray[3];
                break;
        }
        state = State.normal;
        // is_show43 decides which of the two backgrounds is visible, and only one is shown at a
        // time.
        if (SystemConfigMain.is_show43)
        {
            GunBG43.gameObject.SetActive(true);
            GunBG.gameObject.SetActive(false);
        }
        else
        {
            GunBG43.gameObject.SetActive(false);
            GunBG.gameObject.SetActive(true);
        }
        goLoading.SetActive(false);

        txtCalibrationTips.gameObject.SetActive(false);
        txtCountdownTime.gameObject.SetActive(false);
        txtCountdownTimeout.gameObject.SetActive(true);

        state = State.normal;
        // Every target is hidden and the crosshair is restored, so the panel matches its idle look
        // even after calibration stopped midway.
        for (int i = 0; i < TargetArray.Length; i++)
        {
            TargetArray[i].gameObject.SetActive(false);
        }

        EnableLightgunCrosshair();
        txtCountdownTimeout.text = "";
    }

    void ChangeLanguageString()
    {
        strTarget = Language.GetText(strTarget);
        strTime = Language.GetText(strTime);
        strTimeout = Language.GetText(strTimeout);
        strCrosshairSettingError = Language.GetText(strCrosshairSettingError);
        strCrosshairSettingFinish = Language.GetText(strCrosshairSettingFinish);
    }

    public void PlayShootSound()
    {
        SettingMenuUimgr.Instance.SendMessage_AudioMgr(AudioMgr.AudioType.AcShot);
    }

    /// <summary>
    /// 启动光枪校准
    ///     UI初始化
    ///     光枪界面启动
    ///     读取键值
    ///     计数显示
    /// </summary>
    /// <param name="dev"></param>
    public void StartGunCalibration(InputDeviceClass dev)
    {
        // Null or non-LIGHTGUN devices are rejected before any state or UI changes.
        if (dev == null || dev.special != "LIGHTGUN")
        {
            TorvovanLogger.Log(string.Format("无效的光枪设备"));
            return;
        }

        state = State.Calibration;
        DisableLightgunCrosshair();
        for (int i = 0; i < TargetArray.Length; i++)
        {
            TargetArray[i].gameObject.SetActive(false);
        }
        // TargetArray must have at least one element, because the first target is shown
        // unconditionally.
        TargetArray[0].gameObject.SetActive(true);

        GunBG.gameObject.SetActive(false);
        GunBG43.gameObject.SetActive(false);

        CalibrationDevice = KeyState.OnConsolingInputDevice;

        txtCalibrationTips.gameObject.SetActive(true);
        txtCountdownTime.gameObject.SetActive(true);
        txtCountdownTimeout.gameObject.SetActive(false);

        StartCoroutine(GunCalibrationRun(dev));
    }

    /// <summary>
    /// 启动光枪校准, 输入超时30秒自动退出，校准成功后显示3秒再还原界面。
    /// </summary>
    /// <param name="dev"></param>
    /// <returns></returns>
    IEnumerator GunCalibrationRun(InputDeviceClass dev)
    {
        int vendor = dev.vendor;
        int product = dev.product;
        TorvovanLogger.Log(string.Format("开始校准,vendor:{0},product:{1},正在校准第1个点", vendor, product));

        int index = 0;       // 当前校准点，从0开始
        // TickCount is in milliseconds and marks the start of the current one-second countdown
        // step.
        int tk = Environment.TickCount;
        int CountTime = 30;      // 校准超时时间30秒
        bool isTimeOut = false;

        txtCountdownTime.text= strTime + ": " + CountTime;
        KeyState.ClearState();
        ReadWriteConfig.CalibrateLightgun(vendor, product, 1);    // 初始化
        while (index < TargetArray.Length)
        {
            if (CountTime <= 0)
            {
                isTimeOut = true;
                break;
            }
            else
            {
                // The label shows CountTime before it is decremented, so the first update still
                // reads 30. The loop ends once 30 decrements have brought CountTime to 0, about 30
                // seconds. Time spent in the pauses after a hit also counts, because the check
                // uses wall-clock ticks.
                if ((Environment.TickCount - tk) > 1000)  // 提示还有多少秒
                {
                    txtCountdownTime.text = strTime + ": " + (CountTime--);
                    tk = Environment.TickCount;
                }
                // The counter is shown one-based against a fixed total of 4, whatever
                // TargetArray's length is.
                txtCalibrationTips.text = string.Format("{0}: {1}/4", strTarget, index + 1);
            }

            if (KeyState.GetKey(KeyBoard.JOY_B1))
            {
                // Points are numbered from 2 because 0, 1 and 6 are used for fail, begin and save.
                // Target 0 becomes point 2 and target 3 becomes point 5.
                int key_index = index + 2;
                int res = ReadWriteConfig.CalibrateLightgun(vendor, product, key_index);            // 设置光枪校准的当前点
                if (res == -15)
                {
                    TorvovanLogger.Log(string.Format("校准第{0}个点失败,point:{1},COMM_SEND_FAILED 发送数据失败", index + 1, key_index));
                }else if (res == -2)
                {
                    TorvovanLogger.Log(string.Format("校准第{0}个点失败,point:{1}无效的配置目标 或 没有输入参数名", index + 1, key_index));
                }else if (res == -1)
                {
                    TorvovanLogger.Log(string.Format("校准第{0}个点失败,point:{1},程序内部错误", index + 1, key_index));
                }
                else
                {
                    TorvovanLogger.Log(string.Format("校准第{0}个点成功,point:{1},result:{2}", index + 1, key_index, res));
                }

                // Any non-zero result aborts the run, including values that the last branch logged
                // as success. The device is told to fail, the error shows for 4 seconds, and then
                // the idle panel returns.
                if (res !=0)
                {
                    TorvovanLogger.Log(string.Format(""));
                    txtCalibrationTips.text = strCrosshairSettingError;
                    ReadWriteConfig.CalibrateLightgun(vendor, product, 0);  // 设置光枪校准失败
                    yield return new WaitForSeconds(4.0f);

                    index = 6;  // 校正失败时 让index=6 退出校准过程
                    Init();
                    KeyState.ClearState();
                    yield break;
                }

                // The current target is hidden and the next one, if any, is shown before index
                // advances. After the last target, index equals TargetArray.Length and the loop
                // ends.
                TargetArray[index].gameObject.SetActive(false);  // 隐藏当前的点
                if ((index + 1) < TargetArray.Length) {
                    TargetArray[index + 1].gameObject.SetActive(true);   // 显示下一个点
                }
                index++;
                KeyState.ClearState();
                TorvovanLogger.Log(string.Format("正在校准第{0}个点", index + 1));
                yield return new WaitForEndOfFrame();
                yield return new WaitForSeconds(0.2f);   // 停顿了0.2秒
            }

            // Escape marks calibration as failed with 0 before quitting, so the device is not left
            // half-calibrated.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                TorvovanLogger.Log(string.Format("校准时退出程序"));
                ReadWriteConfig.CalibrateLightgun(vendor, product, 0);  //退出程序。没有校准完成，光枪不能正常使用
                SettingMenuUimgr.Instance.ExitApp();
            }
            // Polls roughly every 5 ms, and never more often than once per frame.
            yield return new WaitForSeconds(0.005f);
        }

        // isTimeOut is false only when every target was hit. The save code 6 is sent, and "saving"
        // with the loading indicator stays up for 3 seconds.
        if (!isTimeOut)
        {
            yield return new WaitForSeconds(0.3f);   // 停顿了0.3秒
            TorvovanLogger.Log(string.Format("校准完成"));
            ReadWriteConfig.CalibrateLightgun(vendor, product, 6); // 先保存
            txtCalibrationTips.text = strCrosshairSettingFinish;
            goLoading.SetActive(true);
            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(3f);  // 停顿了3秒
            Init();   // 把面板还原到正常状态
        }
        else {
            TorvovanLogger.Log(string.Format("30秒超时,自动结束校准"));
            ReadWriteConfig.CalibrateLightgun(vendor, product, 0);  // 设置光枪校准失败
            // The literal "Timeout" is used here rather than the translated strTimeout.
            txtCountdownTime.text = "Timeout";
            txtCalibrationTips.text = strCrosshairSettingError;
            yield return new WaitForSeconds(2f);  // 停顿了2秒
        }

        // Both the success and timeout paths end here, so success runs Init a second time.
        KeyState.ClearState();
        Init();// 把面板还原到正常状态
    }

    void EnableLightgunCrosshair()
    {
        // ReadWriteConfig.GunIndex must be a valid index into spriteCrosshair.
        imgCrosshair.sprite = spriteCrosshair[ReadWriteConfig.GunIndex];
        objCrosshair.SetActive(true);
    }

    void DisableLightgunCrosshair()
    {
        objCrosshair.SetActive(false);
    }
}
