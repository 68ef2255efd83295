using System;                               //inputs
using UnityEngine;

public class KeyBoard
{
    /// <summary>
    /// Fifteen entries with "c" added, so positions after "S" do not line up with InputRead.keyMap.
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
    /// Same first eight codes as InputRead.keyValue, in the order A to H.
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

    /// <summary>
    /// Player-two codes in the order A to H.
    /// </summary>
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
    /// SET, PAUSE and COIN are single keys; InputRead uses Alpha7 and Alpha8 for pause and Alpha6
    /// for the second coin instead of PAUSE.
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

    /// <summary>
    /// Player-two keys are letters not used by player one, so both players can share one keyboard;
    /// P2_F is P, which also sits in this list.
    /// </summary>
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
    /// Button numbers 0 to 14 follow the order of keyMap.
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

public class InputDevice_JOYPAD
{
    public int index { get; set; }

    public int product { get; set; }

    public int vendor { get; set; }

    public string name { get; set; } = "";

    public string type { get; set; } = "";

    public string keymap_vendor_product { get; set; } = "";

    public string absRange_vendor_product { get; set; } = "";

    /// <summary>
    /// Unlike the other strings here, special has no default and is null until set.
    /// </summary>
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
