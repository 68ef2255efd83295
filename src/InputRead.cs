/*
 * Turns Unity keyboard and mouse button presses and releases into JSON key events for two ports.
 * Each frame, Update polls fourteen keys per port. A change on key i builds a key record from
 * keyValue[i] and keyMap[i] and a device record marked LIGHTGUN on that port, serializes both and
 * passes the pair to KeeperInput.onInputKey. Start must run GetKeyMap first so that the configured
 * map letters replace the built-in ones.
 */
using UnityEngine;
using LitJson;

public class InputRead : MonoBehaviour 
{
 
    /// <summary>
    /// Sends a press for slot index on the given port. Port 0 gets product 22352 and any other port
    /// gets 22353, so the two players differ in product as well as port. The device's type is never
    /// set, so its JSON carries KEYBOARD. index must be below 14.
    /// </summary>
    private void BuildNewKey(int index, int port) 
	{
        INPUT_KEY inputKey = new INPUT_KEY();                 //Builds an input key value into a string 
		inputKey.key = keyValue[index];
		inputKey.state = "PRESS";
		inputKey.map = keyMap[index];
		string keyJson = JsonMapper.ToJson(inputKey);
        InputDeviceClass inputDeviceClass = new InputDeviceClass();
		inputDeviceClass.special = "LIGHTGUN";
		inputDeviceClass.index = 2;
		inputDeviceClass.vendor = 1155;
		inputDeviceClass.port = port;
		if (port == 0)
		{
			inputDeviceClass.product = 22352;
		}
		else
		{
			inputDeviceClass.product = 22353;
		}
		
		string deviceJson = JsonMapper.ToJson(inputDeviceClass);
        KeeperInput.onInputKey(keyJson, deviceJson);
    }

    /// <summary>
    /// Same as BuildNewKey but with state RELEASE. Keep the device fields of the two methods the
    /// same, so that a press and its release carry the same device JSON.
    /// </summary>
    private void BuildNewKeyRelease(int index, int port) 
	{
        INPUT_KEY inputKey = new INPUT_KEY();                 //Builds an input key release into a string
		inputKey.key = keyValue[index];
		inputKey.state = "RELEASE";
		inputKey.map = keyMap[index];
		string keyJson = JsonMapper.ToJson(inputKey);
        InputDeviceClass inputDeviceClass = new InputDeviceClass();
		inputDeviceClass.special = "LIGHTGUN";
		inputDeviceClass.index = 2;
		inputDeviceClass.vendor = 1155;
		inputDeviceClass.port = port;
		if (port == 0)
		{
			inputDeviceClass.product = 22352;
		}
		else
		{
			inputDeviceClass.product = 22353;
		}
		
		string deviceJson = JsonMapper.ToJson(inputDeviceClass);
        KeeperInput.onInputKey(keyJson, deviceJson);
    }

    private void Start()
    {
        GetKeyMap();
    }

    private void Update() 
	{
        KeyInputRead();
    }

    private void KeyInputRead() 
	{
        // Key i of keys and of keys2 sends the same keyValue[i] and keyMap[i], so the two players
        // share one slot layout and differ only by port. Each keyboard release also restarts the
        // long-press countdown.
        for (int i = 0; i < 14; i++) 
		{
            if (Input.GetKeyDown(keys[i])) 
			{
                BuildNewKey(i, 0);
            }
            if (Input.GetKeyUp(keys[i])) 
			{
                BuildNewKeyRelease(i, 0);
                KeyState.longPressTime_temp = KeyState.longPressTime;
            }
        }

		for (int i = 0; i < 14; i++)
		{
			if (Input.GetKeyDown(keys2[i]))
			{
				BuildNewKey(i, 1);
			}
			if (Input.GetKeyUp(keys2[i]))
			{
				BuildNewKeyRelease(i, 1);
				KeyState.longPressTime_temp = KeyState.longPressTime;
			}
		}
		
		// Each mouse button presses both ports at once: left sends slot 0, right sends slot 6 and
		// middle sends slot 2. Mouse releases do not restart the long-press countdown.
		if (Input.GetMouseButtonDown(0))
		{
			BuildNewKey(0, 0);
			BuildNewKey(0, 1);
		}
		if (Input.GetMouseButtonUp(0))
		{
			BuildNewKeyRelease(0, 0);
			BuildNewKeyRelease(0, 1);
		}
		
		if (Input.GetMouseButtonDown(1))
		{
			BuildNewKey(6, 0);
			BuildNewKey(6, 1);
		}
		if (Input.GetMouseButtonUp(1))
		{
			BuildNewKeyRelease(6, 0);
			BuildNewKeyRelease(6, 1);
		}
		
		if (Input.GetMouseButtonDown(2))
		{
			BuildNewKey(2, 0);
			BuildNewKey(2, 1);
		}
		if (Input.GetMouseButtonUp(2))
		{
			BuildNewKeyRelease(2, 0);
			BuildNewKeyRelease(2, 1);
		}
    }

    /// <summary>
    /// Sets keyMap[i] to the map of the first config entry whose index is i + 1, for i from 0 to 7.
    /// num only advances on a match, so if no entry has index 3, keyMap[2] to keyMap[7] keep their
    /// built-in letters. Slots 8 to 13 are never changed here.
    /// </summary>
    private void GetKeyMap() 
	{
        InputConfig.ReadInputConfig_KEYBOARD("");
        InputConfig.InputConfig_KEYBOARD keyboardConfig = InputConfig.ALL_InputConfig_KEYBOARD_list[0];
		int num = 1;
		for (int i = 0; i < 8; i++)
		{
			foreach (InputConfig.Class_KeyMap_KEYBOARD current in keyboardConfig.keymap_0)
			{
				if (current.index == num)
				{
					keyMap[i] = current.map;
					num++;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Player-one keys; entry i lines up with keyValue[i] and keyMap[i]. All four arrays need 14
	/// entries to match the loops in KeyInputRead.
	/// </summary>
	private KeyCode[] keys = new KeyCode[]
	{
		KeyCode.A,
		KeyCode.Alpha5,//COIN
		KeyCode.C,
		KeyCode.D,
		KeyCode.E,
		KeyCode.F,
		KeyCode.G,
		KeyCode.H,
		KeyCode.Alpha7,//PAUSE
		KeyCode.Alpha1,//Start
		KeyCode.UpArrow,
		KeyCode.DownArrow,
		KeyCode.LeftArrow,
		KeyCode.RightArrow
	};
	
	/// <summary>
	/// Player-two keys in the same slot order. Most come from KeyBoard's P2 codes; coin and pause
	/// use fixed number keys.
	/// </summary>
	private KeyCode[] keys2 = new KeyCode[]
	{
		KeyBoard.P2_A,
		KeyCode.Alpha6,
		KeyBoard.P2_C,
		KeyBoard.P2_D,
		KeyBoard.P2_E,
		KeyBoard.P2_F,
		KeyBoard.P2_G,
		KeyBoard.P2_H,
		KeyCode.Alpha8,//PAUSE
		KeyBoard.P2_START,
		KeyBoard.P2_UP,
		KeyBoard.P2_DOWN,
		KeyBoard.P2_LEFT,
		KeyBoard.P2_RIGHT
	};

    private int[] keyValue = new int[]
	{
		30,
		48,
		46,
		32,
		18,
		33,
		34,
		35,
		2,
		6,
		103,
		108,
		105,
		106
	};

    private string[] keyMap = new string[]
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
		"u",
		"d",
		"l",
		"r"
	};

    /// <summary>
    /// Serialized shape of a key event. It has no port field, and type stays KEY.
    /// </summary>
    private class INPUT_KEY
	{
		public int key { get; set; }

		public int value { get; set; }

        public string map { get; set; } = "";

        public string state { get; set; } = "";

        public string type { get; set; } = "KEY";
    }
}
