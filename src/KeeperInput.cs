/*
 * Takes input events and device plug or unplug notices as JSON strings through static Action
 * delegates, parses them with LitJson and writes the results into static KeyState fields. Key
 * events run onInputKey then InputProcess, which records the current and previous key and device,
 * and then sends light-gun "I"/"A" maps to special slots and other maps to per-player key arrays
 * by their index in KeyBoard.keyMap. Plug events run onHotPlugInputDevice then
 * InputDevice_Process, which drops mice and filtered touchpads, passes light guns to GetLightGun,
 * and adds or removes joypads and keyboards in KeyState lists. Awake discards any joypads and
 * light guns recorded earlier.
 */
using System.Collections.Generic;
using System;
using LitJson;
using UnityEngine;
using System.Linq;



/// <summary>
/// All event handling is static, so callers can invoke the Action fields without a reference to
/// this component; only Awake needs the instance.
/// </summary>
public class KeeperInput : MonoBehaviour
{
    private void Awake()
    {
        TorvovanLogger.Log("----KeeperInput Awake");
        // Assigns a new list rather than clearing the old one, so any reference held elsewhere to
        // the previous list keeps its old entries.
        KeyState.InputDeviceList_JOYPAD = new List<InputDevice_JOYPAD>();
        KeyState.InputDeviceList_Lightgun.Clear();

        // New Key objects replace the earlier reload state, so a reload press held before Awake
        // does not carry over.
        KeyState.keyStates1p_lightgunReload = new Key(16);
        KeyState.keyStates2p_lightgunReload = new Key(16);
        // InputDevice_Process sets this flag to true when a light gun is plugged in; nothing in
        // this class sets it back to false except Awake.
        KeyState.LightGunPlug = false;
    }//end Awake

    /// <summary>
    /// 输入时间回调
    /// </summary>
    /// <param name="inputKey"></param>
    /// <param name="inputDevice"></param>
    public static Action<string, string> Action_OnInputKey = onInputKey;
    /// <summary>
    /// Both arguments are JSON; a null or empty inputKey is ignored without logging, and the try
    /// also wraps InputProcess, so an exception thrown while routing the key is logged with the
    /// same deserialization message.
    /// </summary>
    public static void onInputKey(string inputKey, string inputDevice)
    {
        if (!string.IsNullOrEmpty(inputKey))
        {
            InputKeyClass inputkeyclass;
            InputDeviceClass inputdeviceclass;
            try
            {
                inputkeyclass = JsonMapper.ToObject<InputKeyClass>(inputKey);
                inputdeviceclass = JsonMapper.ToObject<InputDeviceClass>(inputDevice);
                InputProcess(inputkeyclass, inputdeviceclass);
                return;
            }
            catch (System.Exception) { TorvovanLogger.Log("onInputKey,Json反序列化异常,可能是字符串错误"); }
        }

    }//end InputKey



    private static void InputProcess(InputKeyClass inputKey, InputDeviceClass inputDevice)
    {
        // The previous and current device and key are shifted on every event, before the empty-map
        // and touchpad checks, so even a discarded event replaces them.
        KeyState.LastConsolingInputDevice = KeyState.OnConsolingInputDevice;
        KeyState.OnConsolingInputDevice = inputDevice;
        KeyState.Last_inputKey = KeyState.OnConsoling_inputKey;
        KeyState.OnConsoling_inputKey = inputKey;
        // While ButtonConfiging is true an event with an empty map is not dropped here; it still
        // updates the joypad or keyboard fields, but the routing below is skipped because it
        // requires a non-empty map.
        if (!ButtonConfiging)
        {
            if (string.IsNullOrEmpty(inputKey.map))
            {
                TorvovanLogger.Log("map为空,跳过不处理");
                return;
            }
        }

        //ps4触控板   
            if (FilterTouchPad(inputDevice.product , inputDevice.vendor, inputDevice.name))
            {
                // This returns only after OnConsolingInputDevice and OnConsoling_inputKey were
                // already overwritten by the filtered event.
                return;
            }

        // Joypad events keep a one-step history in LastOnConsol_JOYPAD; every other device type
        // writes the keyboard fields instead.
        if (inputDevice.type.Equals("JOYPAD"))
        {
            #region  最新键信息放到OnConsoling_JOYPAD;上一次的键信息放到LastOnConsol_JOYPAD
            KeyState.LastOnConsol_JOYPAD.key = KeyState.OnConsoling_JOYPAD.key;
            KeyState.LastOnConsol_JOYPAD.Map = KeyState.OnConsoling_JOYPAD.Map;
            KeyState.LastOnConsol_JOYPAD.KeyType = KeyState.OnConsoling_JOYPAD.KeyType;
            KeyState.LastOnConsol_JOYPAD.State = KeyState.OnConsoling_JOYPAD.State;
            KeyState.LastOnConsol_JOYPAD.Value = KeyState.OnConsoling_JOYPAD.Value;
            KeyState.LastOnConsol_JOYPAD.name = KeyState.OnConsoling_JOYPAD.name;
            KeyState.LastOnConsol_JOYPAD.index = KeyState.OnConsoling_JOYPAD.index;
            KeyState.LastOnConsol_JOYPAD.product = KeyState.OnConsoling_JOYPAD.product;
            KeyState.LastOnConsol_JOYPAD.DeviceType = KeyState.OnConsoling_JOYPAD.DeviceType;
            KeyState.LastOnConsol_JOYPAD.vendor = KeyState.OnConsoling_JOYPAD.vendor;
            KeyState.LastOnConsol_JOYPAD.special = KeyState.OnConsoling_JOYPAD.special;

            // The old values were copied out field by field above, so these assignments do not
            // change LastOnConsol_JOYPAD.
            KeyState.OnConsoling_JOYPAD.key = inputKey.key;
            KeyState.OnConsoling_JOYPAD.Map = inputKey.map;
            KeyState.OnConsoling_JOYPAD.KeyType = inputKey.type;
            KeyState.OnConsoling_JOYPAD.State = inputKey.state;
            KeyState.OnConsoling_JOYPAD.Value = inputKey.value;
            KeyState.OnConsoling_JOYPAD.name = inputDevice.name;
            KeyState.OnConsoling_JOYPAD.index = inputDevice.index;
            KeyState.OnConsoling_JOYPAD.product = inputDevice.product;
            KeyState.OnConsoling_JOYPAD.DeviceType = inputDevice.type;
            KeyState.OnConsoling_JOYPAD.vendor = inputDevice.vendor;
            KeyState.OnConsoling_JOYPAD.special = inputDevice.special;

            // The joypad path also sets the keyboard map field, so readers of
            // OnConsoling_KEYBOARD_Map see the latest map whatever the device type.
            KeyState.OnConsoling_KEYBOARD_Map = inputKey.map;
            #endregion
        }
        else
        {
            KeyState.OnConsoling_KEYBOARD_Key = inputKey.key;
            KeyState.OnConsoling_KEYBOARD_Map = inputKey.map;
            // 1 marks a keyboard key as active; the release paths below set this, the key and the
            // port back to -1.
            KeyState.OnConsoling_KEYBOARD =1;
            KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort = inputDevice.port;
        }//end 是手柄
        //是否为光枪开启换弹键

        if (!string.IsNullOrEmpty(inputKey.map))
        {
            if (inputDevice.special.Equals("LIGHTGUN"))
            {
                // Light-gun "I" and "A" events end at the return below and never reach the keyMap
                // loop; other maps from a light gun fall through to it.
                if (inputKey.map.Equals("I") || inputKey.map.Equals("A"))//光枪开启换弹键
                {
                    // PRESS, LARGE and SMALL count as pressed; any other state string is treated
                    // as a release.
                    if (inputKey.state.Equals("PRESS") || inputKey.state.Equals("LARGE") || inputKey.state.Equals("SMALL"))
                    {

                        // A light gun whose product is 22353 and vendor is 1155 always drives the
                        // second player; every other light gun drives the first, whatever its
                        // port. Map "I" goes to the reload key and map "A" to key slot KeyBoard.JOY_B1.
                        if (inputDevice.product == 22353 && inputDevice.vendor == 1155)//大圣手枪
                        {
                            if (inputKey.map.Equals("I"))
                            {
                                // A press passes the device to SetKeyState, while the matching
                                // release calls it without one.
                                KeyState.keyStates2p_lightgunReload.SetKeyState(true, inputDevice);
                            }
                            else
                            {
                                KeyState.keyStates2p[KeyBoard.JOY_B1].SetKeyState(true, inputDevice);
                            }
                        }
                        else
                        {
                            if (inputKey.map.Equals("I"))
                            {
                                KeyState.keyStates1p_lightgunReload.SetKeyState(true, inputDevice);
                            }
                            else
                            {
                                KeyState.keyStates1p[KeyBoard.JOY_B1].SetKeyState(true, inputDevice);
                            }

                        }
                    }
                    else
                    {

                        if (inputDevice.product == 22353 && inputDevice.vendor == 1155)//大圣手枪
                        {
                            if (inputKey.map.Equals("I")){
                                KeyState.keyStates2p_lightgunReload.SetKeyState(false);
                            }
                            else
                            {
                                KeyState.keyStates2p[KeyBoard.JOY_B1].SetKeyState(false);
                            }
                        }
                        else
                        {
                            if (inputKey.map.Equals("I"))
                            {
                                KeyState.keyStates1p_lightgunReload.SetKeyState(false);
                            }
                            else
                            {
                                KeyState.keyStates1p[KeyBoard.JOY_B1].SetKeyState(false);
                            }
                        }
                        // A light-gun release clears the keyboard indicators whichever player it
                        // belongs to.
                        KeyState.OnConsoling_KEYBOARD_Key = -1;
                        KeyState.OnConsoling_KEYBOARD = -1;
                        KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort = -1;
                        // OnConsoling_JOYPAD is reset only for guns routed to the first player,
                        // matching the keyMap loop, where only a player-one release resets it.
                        if (!(inputDevice.product == 22353 && inputDevice.vendor == 1155))
                            KeyState.OnConsoling_JOYPAD = KeyState.OnConsoling_JOYPAD_NUll;
                        KeyState.OnConsoling_KEYBOARD_Map = "";
                        // Each release restores the long-press timer to KeyState.longPressTime.
                        KeyState.longPressTime_temp = KeyState.longPressTime;
                    }
                    return;
                }//end 光枪开启换弹键
            }//end 是光枪

            #region   非0键序号
            // A linear search finds the first a where keyMap[a] equals the map, and a then picks
            // the slot in keyStates1p or keyStates2p; the break means a repeated entry in keyMap
            // uses its earliest index, and a map with no match changes no key state. For example,
            // a map equal to keyMap[3] from port 1 sets keyStates2p[3].
            for (int a = 0; a < KeyBoard.keyMap.Length; a++)
            {
                if (inputKey.map.Equals(KeyBoard.keyMap[a]))
                {
                    if (inputKey.state.Equals("PRESS") || inputKey.state.Equals("LARGE") || inputKey.state.Equals("SMALL"))
                    {
                        // Port 1 drives player two; every other port value, including 0, drives
                        // player one.
                        if (inputDevice.port == 1)
                            KeyState.keyStates2p[a].SetKeyState(true, inputDevice);
                        else
                            KeyState.keyStates1p[a].SetKeyState(true, inputDevice);
                    }
                    else
                    {
                        // On release both players clear the keyboard indicators, but the
                        // player-two branch leaves OnConsoling_JOYPAD as it is.
                        if (inputDevice.port == 1)
                        {
                            KeyState.keyStates2p[a].SetKeyState(false);
                            KeyState.OnConsoling_KEYBOARD_Key = -1;
                            KeyState.OnConsoling_KEYBOARD = -1;
                            KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort = -1;
                            KeyState.OnConsoling_KEYBOARD_Map = "";
                        }
                        else
                        {
                            KeyState.keyStates1p[a].SetKeyState(false);
                            KeyState.OnConsoling_KEYBOARD_Key = -1;
                            KeyState.OnConsoling_KEYBOARD = -1;
                            KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort = -1;
                            KeyState.OnConsoling_JOYPAD = KeyState.OnConsoling_JOYPAD_NUll;
                            KeyState.OnConsoling_KEYBOARD_Map = "";
                        }
                        // The long-press timer is restored for a release on either port.
                        KeyState.longPressTime_temp = KeyState.longPressTime;

                    }
                    break;
                }
            }//非0键序号
        #endregion

        }



    }//end 判断passageway类型



    public static Action<bool, string> Action_OnHotPlugInputDevice = onHotPlugInputDevice;
    /// <summary>
    /// Logs the raw plug flag and device JSON, then does all its work in InputDevice_Process.
    /// </summary>
    public static void onHotPlugInputDevice(bool plug,string inputDevice)
    {
        TorvovanLogger.Log("-----------检测到设备plug:  " + plug.ToString());
        TorvovanLogger.Log("-----------检测到设备inputDevice:  " + inputDevice);
        InputDevice_Process(plug, inputDevice);
    }//end void hook_MonitorIn


    /// <summary>
    /// 每一次插拔
    /// 检查一次插拔设备是否是游戏手柄,适配ui   
    /// 排除光枪
    /// </summary>
    private static void InputDevice_Process(bool plug,string inputDevice)
    {
        // The default object stays in place if parsing fails, and its type and special are "",
        // which match none of the branches below, so the method then only logs the joypad count;
        // FilterTouchPad returns false for vendor 0 before reading the null name.
        InputDeviceCheck idc = new InputDeviceCheck();
        try
        {
            idc = JsonMapper.ToObject<InputDeviceCheck>(inputDevice);
        }
        catch (System.Exception)
        {
            TorvovanLogger.Log("Json解析异常,可能是字符串异常: " + inputDevice);
        }

        // Mice are dropped before any list or flag is changed.
        if (idc.type.Equals("MOUSE"))
        {
            TorvovanLogger.Warning("插入设备为鼠标,忽略");
            return;
        }
        // For example, vendor 1 and product 2 give "absRange_1_2" and "keymap_1_2"; only plugged
        // joypads store them.
        string absRange_vendor_product = "absRange_" + idc.vendor + "_" + idc.product;
        string keymap_vendor_product = "keymap_" + idc.vendor + "_" + idc.product;

        if (FilterTouchPad(idc.product,idc.vendor,idc.name))
        {
            return;
        }

        // special is checked before type, so a light gun that reports JOYPAD never enters
        // InputDeviceList_JOYPAD or sets isJoypadChange.
        if (idc.special.Equals("LIGHTGUN"))
        {
            GetLightGun( JsonMapper.ToObject<InputDevice_JOYPAD>(inputDevice), plug);
            if (plug)
            {
                KeyState.LightGunPlug = true;//通知ui刷新;
            }
            return;//特殊的手柄设备 , 处理完毕
        }

        if (idc.type.Equals("JOYPAD"))
        {
            // Set on both plug and unplug of a joypad.
            KeyState.isJoypadChange = true;
            if (plug)
            {
                try
                {
                    // Set before parsing, so it stays true even if the parse below throws and
                    // nothing is added.
                    KeyState.isJoypadPlug = true;
                    InputDevice_JOYPAD inputdevice = JsonMapper.ToObject<InputDevice_JOYPAD>(inputDevice);
                    //字符串拼接,保存在新手柄
                    inputdevice.keymap_vendor_product = keymap_vendor_product;
                    inputdevice.absRange_vendor_product = absRange_vendor_product;

                    // A joypad is identified by index, product and vendor together; a repeat plug
                    // of the same triple is ignored and leaves newInputJoypad unchanged.
                    if (KeyState.InputDeviceList_JOYPAD.Find(
                        e => e.index == idc.index
                        && e.product == idc.product && e.vendor == idc.vendor) == null)
                    {
                        KeyState.InputDeviceList_JOYPAD.Add(inputdevice);
                        KeyState.newInputJoypad = inputdevice;                  //更新最新插入手柄  KeyState.newInputJoypad 
                    }

                }
                catch (System.Exception) { }
            }
            else
            {
                try
                {
                    //拿到识别码index和 product 和vendor
                    InputDevice_JOYPAD ijp = KeyState.InputDeviceList_JOYPAD.Find(
                         e => e.index == idc.index
                        && e.product == idc.product && e.vendor == idc.vendor);
                    if (ijp != null)
                    {
                        KeyState.InputDeviceList_JOYPAD.Remove(ijp);
                    }


                }
                catch (System.Exception)
                {
                    TorvovanLogger.Log(string.Format("删除已经拔掉的手柄设备异常"));
                }
            }//end 拔掉手柄
        }//是手柄
        else if (idc.type.Equals("KEYBOARD"))
        {
            // Any keyboard event, plug or unplug, sets isJoypadPlug to false.
            KeyState.isJoypadPlug = false;
            if (plug)
            {
                try
                {
                    InputDevice_KEYBOARD Keyboard = JsonMapper.ToObject<InputDevice_KEYBOARD>(inputDevice);
                    // Keyboards are appended with no duplicate check, so plugging the same index
                    // twice adds two entries.
                    KeyState.InputDeviceList_KEYBOARD.Add(Keyboard);
                    TorvovanLogger.Log(string.Format("输入设备已经插入,序号为:{0},名称为{1}", idc.index, idc.name));
                }
                catch (System.Exception) { }
            }
            else
            {
                try
                {
                    // Unplugged keyboards are set to null rather than removed, so the remaining
                    // entries keep their positions; every slot with the same index is nulled, and
                    // null slots are skipped.
                    for (int i = 0; i < KeyState.InputDeviceList_KEYBOARD.Count; i++)
                    {
                        if (KeyState.InputDeviceList_KEYBOARD[i] != null && idc.index == KeyState.InputDeviceList_KEYBOARD[i].index)
                        {
                            TorvovanLogger.Log(string.Format("输入设备已经插入,序号为:{0},名称为{1},成为设备中的第{2}号键盘", idc.index, idc.name, i + 1));
                            KeyState.InputDeviceList_KEYBOARD[i] = null;
                        }
                    }
                }
                catch (System.Exception) { TorvovanLogger.Log(string.Format("删除已经拔掉的键盘设备异常")); }
            }//end 拔掉键盘
        }//是键盘
        TorvovanLogger.Log(string.Format("当前手柄数量:{0}", KeyState.InputDeviceList_JOYPAD.Count));

    }//end InputDevice_Process

    /// <summary>
    /// Read by InputProcess to let key events with an empty map through while buttons are being set
    /// up.
    /// </summary>
    public static bool ButtonConfiging = false;

    #region ps4 触摸板过滤
    /// <summary>
    /// 判断是否为ps4触控板
    /// </summary>
    /// <param name="product"></param>
    /// <param name="vendor"></param>
    /// <param name="name"></param>
    public static bool FilterTouchPad(int product,int vendor,string name)
    {
        if (vendor == 1356 && product == 1476 && name.Equals("Sony Computer Entertainment Wireless Controller Touchpad"))
        {
            TorvovanLogger.Warning("ps4触控板,忽略");
            return true;
        }
        if (vendor == 1356 && product == 2508 && name.Equals("Sony Interactive Entertainment Wireless Controller Touchpad"))
        {
            TorvovanLogger.Warning("ps4触控板,忽略");
            return true;
        }
        return false;
    }

    #endregion



    #region 光枪获取 && 通用光枪数据 

    /// <summary>
    /// 光枪插入时加入光枪列表,拔出时从列表移除
    /// </summary>
    /// <param name="dev"></param>
    /// <param name="plug"></param>
    /// <returns></returns>
    public static bool GetLightGun(InputDevice_JOYPAD dev, bool plug = false)
    {//暂定获取手枪出口

        if (dev.special.Equals("LIGHTGUN") && dev.type.Equals("JOYPAD"))
        {
            if (plug)
            {
                if (KeyState.InputDeviceList_Lightgun.Find(e => e.vendor == dev.vendor && e.product == dev.product && e.index == dev.index) == null)//判断是否已经有同样的光枪设?
                    KeyState.InputDeviceList_Lightgun.Add(dev);
                TorvovanLogger.Log("已插入通用光枪" + dev.keymap_vendor_product + "; index: " + dev.index);
            }
            else
            {
                InputDevice_JOYPAD temp = KeyState.InputDeviceList_Lightgun.Find(e => e.vendor == dev.vendor && e.product == dev.product && e.index == dev.index);
                if (temp != null)
                    KeyState.InputDeviceList_Lightgun.Remove(temp);
                TorvovanLogger.Log("已拔出通用光枪" + dev.keymap_vendor_product + "; index: " + dev.index);
            }
            return true;
        }
        return false;
    }//end GetLightGun

    public static Action<string> Action_LightgunShoot = onLightgunShoot;
    /// <summary>
    /// The shot point is only logged as the raw string; it is not parsed here.
    /// </summary>
    public static void onLightgunShoot(string point)
    {
        TorvovanLogger.Log(string.Format("----接收到扳机事件:{0}", point));
    }
    #endregion


}//end class KeeperInput

/// <summary>
/// Holds a port number plus two coordinate pairs, one labelled screen and one labelled raw.
/// </summary>
public class LightgunShoot
{
    public int port { get; set; }
    public int screenX { get; set; }
    public int screenY { get; set; }
    public int rawX { get; set; }
    public int rawY { get; set; }
}

/// <summary>
/// Parsed first from each plug notice to choose the branch; type and special default to "" so the
/// Equals calls on them work when the JSON omits those fields.
/// </summary>
public class InputDeviceCheck {
    /// <summary>
    /// 输入设备序号
    /// </summary>
    public int index { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string name { get; set; }
    /// <summary>
    /// 设备类型
    /// </summary>
    public int product { get; set; } 
    /// <summary>
    /// 厂商
    /// </summary>
    public int vendor { get; set; }
    /// <summary>
    /// 端口
    /// </summary>
    public int port { get; set; }
    /// <summary>
    /// 设备类型
    /// </summary>
    public string type { get; set; } = "";
    /// <summary>
    /// 特别设备
    /// </summary>
    public string special { get; set; } = "";
}
