/*
 * Static input state shared by the whole program. It holds two arrays of Key records, one slot per
 * KeyBoard.keyMap name for each player, plus separate lightgun reload keys, lists of known devices
 * and records of the current and previous input. KeyBoard supplies the slot names, default
 * keyboard codes and the JOY_ slot numbers, which follow keyMap's order. A Key records the press
 * flag together with the device that set it. ClearState releases all keys at once.
 */
using System;                               //inputs
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The state of every key of both players and of the input devices, filled by KeeperInput.
/// Slot a of keyStates1p and keyStates2p is the key whose map is KeyBoard.keyMap[a].
/// </summary>
public class KeyState
{
    /// <summary>
    /// Slot 10 here is "c", which is JOY_COIN, while InputRead's own keyMap has no "c" and puts "u"
    /// at 10. Slot numbers from the two files differ from 10 onward.
    /// </summary>
    public static Key[] keyStates1p = NewKeys();

    public static Key[] keyStates2p = NewKeys();

    /// <summary>
    /// Index 16 lies past the 15 slots, so a reload key never shares an index with a slot.
    /// </summary>
    public static Key keyStates1p_lightgunReload = new Key(16);

    public static Key keyStates2p_lightgunReload = new Key(16);

    public static List<InputDevice_JOYPAD> InputDeviceList_JOYPAD = new List<InputDevice_JOYPAD>();

    public static List<InputDevice_JOYPAD> InputDeviceList_Lightgun = new List<InputDevice_JOYPAD>();

    public static List<InputDevice_KEYBOARD> InputDeviceList_KEYBOARD = new List<InputDevice_KEYBOARD>();

    public static InputDevice_JOYPAD newInputJoypad;

    public static bool isJoypadChange = false;

    public static bool isJoypadPlug = false;

    public static bool LightGunPlug = false;

    public static InputDeviceClass OnConsolingInputDevice;

    public static InputDeviceClass LastConsolingInputDevice;

    public static InputKeyClass OnConsoling_inputKey;

    public static InputKeyClass Last_inputKey;

    public static OnConsoling_JOYPAD OnConsoling_JOYPAD = new OnConsoling_JOYPAD();

    public static OnConsoling_JOYPAD LastOnConsol_JOYPAD = new OnConsoling_JOYPAD();

    /// <summary>
    /// A new empty record each time, so that filling the current record after a reset never
    /// fills this one.
    /// </summary>
    public static OnConsoling_JOYPAD OnConsoling_JOYPAD_NUll
    {
        get { return new OnConsoling_JOYPAD(); }
    }

    public static int OnConsoling_KEYBOARD = -1;

    public static int OnConsoling_KEYBOARD_Key = -1;

    public static int OnConsolingInputDevice_KEYBOARD_KeyPort = -1;

    public static string OnConsoling_KEYBOARD_Map = "";

    /// <summary>
    /// The long-press countdown in seconds; longPressTime_temp restarts from longPressTime on
    /// every release.
    /// </summary>
    public static float longPressTime = 3;

    public static float longPressTime_temp = 3;

    /// <summary>
    /// Builds one Key per KeyBoard.keyMap entry, with index equal to its slot. Both players' arrays
    /// therefore have the same length, which ClearState relies on when it walks keyStates2p with
    /// keyStates1p's length.
    /// </summary>
    private static Key[] NewKeys()
    {
        Key[] keys = new Key[KeyBoard.keyMap.Length];
        for (int i = 0; i < keys.Length; i++)
        {
            keys[i] = new Key(i);
        }
        return keys;
    }

    /// <summary>
    /// True while the slot is held by either player.
    /// </summary>
    public static bool GetKey(int slot)
    {
        return keyStates1p[slot].isPress || keyStates2p[slot].isPress;
    }

    /// <summary>
    /// The one-argument SetKeyState also sets device to null, so after this call no key keeps the
    /// device that pressed it.
    /// </summary>
    public static void ClearState()
    {
        for (int i = 0; i < keyStates1p.Length; i++)
        {
            keyStates1p[i].SetKeyState(false);
            keyStates2p[i].SetKeyState(false);
        }
        keyStates1p_lightgunReload.SetKeyState(false);
        keyStates2p_lightgunReload.SetKeyState(false);
    }
}

/// <summary>
/// One key: whether it is held, and by which device.
/// </summary>
public class Key
{
    public int index;

    public bool isPress;

    public InputDeviceClass device;

    public Key(int index)
    {
        this.index = index;
    }

    /// <summary>
    /// The flag and the device change together, so device is whichever device last set the state,
    /// or null after a plain release.
    /// </summary>
    public void SetKeyState(bool isPress, InputDeviceClass device)
    {
        this.isPress = isPress;
        this.device = device;
    }

    public void SetKeyState(bool isPress)
    {
        SetKeyState(isPress, null);
    }
}

public class KeyBoard
{
    /// <summary>
    /// Fifteen slot names. A name's position is its slot number in keyStates1p and keyStates2p and
    /// matches the JOY_ numbers below; for example, "S" is 9, which is JOY_START.
    /// </summary>
    public static string[] keyMap = new string[]
    {
        "A",
        "B",
        "C",
        "D",
        "E",
        "F",
        "G",
        "H",
        "P",
        "S",
        "c",
        "u",
        "d",
        "l",
        "r"
    };

    /// <summary>
    /// Eight codes, as many as the button letters A to H. The 1P list repeats the first eight
    /// keyValue codes in InputRead.
    /// </summary>
    public static int[] keyMapCode1P = new int[]
    {
        30,
        48,
        46,
        32,
        18,
        33,
        34,
        35
    };

    public static int[] keyMapCode2P = new int[]
    {
        37,
        38,
        50,
        49,
        24,
        25,
        23,
        19
    };

    /// <summary>
    /// Default Unity keys for each function. InputRead reads the P2_ codes for player two but uses
    /// its own fixed keys for player one, coin and pause.
    /// </summary>
    public static KeyCode SET = KeyCode.Alpha0;

    public static KeyCode PAUSE = KeyCode.Alpha9;

    public static KeyCode COIN = KeyCode.Alpha5;

    public static KeyCode P1_START = KeyCode.Alpha1;

    public static KeyCode P1_A = KeyCode.A;

    public static KeyCode P1_B = KeyCode.B;

    public static KeyCode P1_C = KeyCode.C;

    public static KeyCode P1_D = KeyCode.D;

    public static KeyCode P1_E = KeyCode.E;

    public static KeyCode P1_F = KeyCode.F;

    public static KeyCode P1_G = KeyCode.G;

    public static KeyCode P1_H = KeyCode.H;

    public static KeyCode P1_LEFT = KeyCode.LeftArrow;

    public static KeyCode P1_RIGHT = KeyCode.RightArrow;

    public static KeyCode P1_UP = KeyCode.UpArrow;

    public static KeyCode P1_DOWN = KeyCode.DownArrow;

    public static KeyCode P2_START = KeyCode.Alpha2;

    public static KeyCode P2_A = KeyCode.K;

    public static KeyCode P2_B = KeyCode.L;

    public static KeyCode P2_C = KeyCode.M;

    public static KeyCode P2_D = KeyCode.N;

    public static KeyCode P2_E = KeyCode.O;

    public static KeyCode P2_F = KeyCode.P;

    public static KeyCode P2_G = KeyCode.I;

    public static KeyCode P2_H = KeyCode.R;

    public static KeyCode P2_UP = KeyCode.U;

    public static KeyCode P2_DOWN = KeyCode.V;

    public static KeyCode P2_LEFT = KeyCode.W;

    public static KeyCode P2_RIGHT = KeyCode.X;

    /// <summary>
    /// Slot numbers 0 to 14 in keyMap order, so they index keyStates1p and keyStates2p directly.
    /// </summary>
    public static int JOY_B1 = 0;

    public static int JOY_B2 = 1;

    public static int JOY_B3 = 2;

    public static int JOY_B4 = 3;

    public static int JOY_B5 = 4;

    public static int JOY_B6 = 5;

    public static int JOY_B7 = 6;

    public static int JOY_B8 = 7;

    public static int JOY_PAUSE = 8;

    public static int JOY_START = 9;

    public static int JOY_COIN = 10;

    public static int JOY_UP = 11;

    public static int JOY_DOWN = 12;

    public static int JOY_LEFT = 13;

    public static int JOY_RIGHT = 14;
}

/// <summary>
/// Entry kept in InputDeviceList_JOYPAD, InputDeviceList_Lightgun or newInputJoypad.
/// </summary>
public class InputDevice_JOYPAD
{
    public int index { get; set; }

    public int product { get; set; }

    public int vendor { get; set; }

    public string name { get; set; } = "";

    public string type { get; set; } = "";

    public string keymap_vendor_product { get; set; } = "";

    public string absRange_vendor_product { get; set; } = "";

    public string special { get; set; }
}

public class InputDevice_KEYBOARD
{
    public int index { get; set; }

    public int product { get; set; }

    public int vendor { get; set; }

    public string name { get; set; } = "";

    public string type { get; set; } = "";

    public int port { get; set; }
}

/// <summary>
/// Key data and device data flattened into one record. KeyState keeps a current one and a last one,
/// and OnConsoling_JOYPAD_NUll hands out fresh empty ones.
/// </summary>
public class OnConsoling_JOYPAD
{
    public int key { get; set; }

    public string Map { get; set; }

    public string State { get; set; }

    public string KeyType { get; set; }

    public int Value { get; set; }

    public int index { get; set; }

    public string name { get; set; }

    public int product { get; set; }

    public int vendor { get; set; }

    public string DeviceType { get; set; }

    public string special { get; set; } = "";
}
