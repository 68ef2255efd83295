/*
 * KeeperInput's static callbacks are called directly with key and device JSON, no scene, and the
 * KeyState statics they write are checked. A keyboard event picks its player by port; a light
 * gun's player is chosen differently. Besides the per-player key arrays, each event updates the
 * "current" and "last" records for keyboard and joypad, and plug notices maintain one device list
 * per kind, with duplicates collapsed and unreadable or excluded devices skipped.
 */
using Xunit;
using static Harness;

/// <summary>The input service's callbacks.</summary>
public class KeeperInputTests
{
    /// <summary>
    /// Two keyboards differing only in port, 0 and 1.
    /// </summary>
    private const string Keyboard0 = "{\"index\":1,\"port\":0,\"name\":\"kb\",\"type\":\"KEYBOARD\",\"special\":\"\"}";
    private const string Keyboard1 = "{\"index\":1,\"port\":1,\"name\":\"kb\",\"type\":\"KEYBOARD\",\"special\":\"\"}";

    [Fact]
    public void KeyEventBecomesKeyStateOfThePortsPlayer()
    {
        using Harness world = new Harness();
        // Key 46 mapped C from port 0 presses player one's index 2, records the device, and sets
        // the current keyboard key and map.
        KeeperInput.Action_OnInputKey(KeyJson("C", true, 46), Keyboard0);
        Assert.True(KeyState.keyStates1p[2].isPress);
        Assert.Equal("kb", KeyState.keyStates1p[2].device.name);
        Assert.Equal("C", KeyState.OnConsoling_KEYBOARD_Map);
        Assert.Equal(46, KeyState.OnConsoling_KEYBOARD_Key);

        // Port 1 goes to player two, here index 14 for r; Last_inputKey keeps the earlier C event.
        KeeperInput.Action_OnInputKey(KeyJson("r", true, 106), Keyboard1);
        Assert.True(KeyState.keyStates2p[14].isPress);
        Assert.False(KeyState.keyStates1p[14].isPress);
        Assert.Equal(1, KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort);
        Assert.Equal("C", KeyState.Last_inputKey.map);

        // Set to another value so the release can be seen resetting it to longPressTime.
        KeyState.longPressTime_temp = 0.5f;
        // A release clears only that key, player two's r stays held, and resets the current
        // keyboard fields to -1 and an empty map.
        KeeperInput.Action_OnInputKey(KeyJson("C", false, 46), Keyboard0);
        Assert.False(KeyState.keyStates1p[2].isPress);
        Assert.True(KeyState.keyStates2p[14].isPress);
        Assert.Equal(-1, KeyState.OnConsoling_KEYBOARD_Key);
        Assert.Equal(-1, KeyState.OnConsoling_KEYBOARD);
        Assert.Equal(-1, KeyState.OnConsolingInputDevice_KEYBOARD_KeyPort);
        Assert.Equal("", KeyState.OnConsoling_KEYBOARD_Map);
        Assert.Equal(KeyState.longPressTime, KeyState.longPressTime_temp);
    }

    [Fact]
    public void JoypadKeysKeepTheLastRecordApartFromTheCurrent()
    {
        using Harness world = new Harness();
        string pad = Device(1118, 736, 0, "JOYPAD", "", "pad");
        KeeperInput.Action_OnInputKey(KeyJson("B", true, 305), pad);
        KeeperInput.Action_OnInputKey(KeyJson("D", true, 307), pad);
        // The current joypad record holds the newest press and the last record the one before; a
        // joypad press also writes the keyboard map field.
        Assert.Equal("D", KeyState.OnConsoling_JOYPAD.Map);
        Assert.Equal("B", KeyState.LastOnConsol_JOYPAD.Map);
        Assert.Equal("D", KeyState.OnConsoling_KEYBOARD_Map);

        KeeperInput.Action_OnInputKey(KeyJson("D", false, 307), pad);
        Assert.Null(KeyState.OnConsoling_JOYPAD.Map);
        KeeperInput.Action_OnInputKey(KeyJson("B", true, 305), pad);
        Assert.Null(KeyState.OnConsoling_JOYPAD_NUll.Map);
    }

    [Fact]
    public void LightgunTriggerAndReloadGoToTheGunsPlayerOnly()
    {
        using Harness world = new Harness();
        // Here the gun on port 0 drives player two and the one on port 1 player one, so guns are
        // not assigned by port as keyboards are.
        string gun2 = Device(1155, 22353, 0);
        string gun1 = Device(1155, 22352, 1);
        KeeperInput.Action_OnInputKey(KeyJson("A", true), gun2);
        KeeperInput.Action_OnInputKey(KeyJson("I", true, 23), gun2);
        Assert.True(KeyState.keyStates2p[0].isPress);
        Assert.True(KeyState.keyStates2p_lightgunReload.isPress);
        Assert.False(KeyState.keyStates1p[0].isPress);

        KeeperInput.Action_OnInputKey(KeyJson("A", true), gun1);
        Assert.True(KeyState.keyStates1p[0].isPress);
        Assert.False(KeyState.keyStates1p_lightgunReload.isPress);
        Assert.False(KeyState.keyStates1p[8].isPress);

        KeeperInput.Action_OnInputKey(KeyJson("I", false, 23), gun2);
        Assert.False(KeyState.keyStates2p_lightgunReload.isPress);
        Assert.Equal("I", KeyState.OnConsoling_JOYPAD.Map);
        KeyState.longPressTime_temp = 0;
        KeeperInput.Action_OnInputKey(KeyJson("A", false), gun1);
        Assert.False(KeyState.keyStates1p[0].isPress);
        Assert.Null(KeyState.OnConsoling_JOYPAD.Map);
        Assert.Equal(KeyState.longPressTime, KeyState.longPressTime_temp);
    }

    [Fact]
    public void EventsThatChangeNoKey()
    {
        using Harness world = new Harness();
        string pad = Device(1118, 736, 0, "JOYPAD", "", "pad");
        // A press with an empty map is kept in OnConsoling_inputKey but reaches the current joypad
        // record only while ButtonConfiging is set.
        KeeperInput.Action_OnInputKey(KeyJson("", true, 310), pad);
        Assert.Equal(310, KeyState.OnConsoling_inputKey.key);
        Assert.NotEqual(310, KeyState.OnConsoling_JOYPAD.key);
        KeeperInput.ButtonConfiging = true;
        KeeperInput.Action_OnInputKey(KeyJson("", true, 310), pad);
        Assert.Equal(310, KeyState.OnConsoling_JOYPAD.key);

        string touchpad = Device(1356, 1476, 0, "JOYPAD", "", "Sony Computer Entertainment Wireless Controller Touchpad");
        // A device with this touchpad name presses nothing.
        KeeperInput.Action_OnInputKey(KeyJson("A", true), touchpad);
        Assert.False(KeyState.keyStates1p[0].isPress);

        // Truncated key JSON and a device string that is not JSON press nothing and print the
        // parse message, yet the key JSON of the second call is still stored with map A.
        KeeperInput.Action_OnInputKey("{\"key\":", Keyboard0);
        KeeperInput.Action_OnInputKey(KeyJson("A", true), "not json");
        Assert.False(KeyState.keyStates1p[0].isPress);
        Assert.Equal("A", KeyState.OnConsoling_inputKey.map);
        Assert.Contains("onInputKey,Json反序列化异常", world.Output);
    }

    [Fact]
    public void JoypadPlugNoticesKeepOneEntryEach()
    {
        using Harness world = new Harness();
        string pad = Device(1118, 736, 0, "JOYPAD", "", "pad");
        // Plugging the same pad twice keeps one entry, named from vendor and product, which also
        // becomes newInputJoypad and sets both joypad flags.
        KeeperInput.Action_OnHotPlugInputDevice(true, pad);
        KeeperInput.Action_OnHotPlugInputDevice(true, pad);
        InputDevice_JOYPAD plugged = Assert.Single(KeyState.InputDeviceList_JOYPAD);
        Assert.Equal("keymap_1118_736", plugged.keymap_vendor_product);
        Assert.Equal("absRange_1118_736", plugged.absRange_vendor_product);
        Assert.Same(plugged, KeyState.newInputJoypad);
        Assert.True(KeyState.isJoypadPlug && KeyState.isJoypadChange);

        KeeperInput.Action_OnHotPlugInputDevice(false, pad);
        Assert.Empty(KeyState.InputDeviceList_JOYPAD);
    }

    [Fact]
    public void KeyboardUnplugLeavesANullSlot()
    {
        using Harness world = new Harness();
        KeeperInput.Action_OnHotPlugInputDevice(true, Keyboard0);
        // A second keyboard with index 4 takes the next slot.
        KeeperInput.Action_OnHotPlugInputDevice(true, Keyboard0.Replace("\"index\":1", "\"index\":4"));
        KeyState.isJoypadPlug = true;
        // Unplugging the first keyboard nulls its slot instead of removing it, so the second stays
        // at position 1, and clears isJoypadPlug.
        KeeperInput.Action_OnHotPlugInputDevice(false, Keyboard0);
        Assert.Equal(2, KeyState.InputDeviceList_KEYBOARD.Count);
        Assert.Null(KeyState.InputDeviceList_KEYBOARD[0]);
        Assert.Equal(4, KeyState.InputDeviceList_KEYBOARD[1].index);
        Assert.False(KeyState.isJoypadPlug);
    }

    [Fact]
    public void LightgunJoinsOnlyTheLightgunList()
    {
        using Harness world = new Harness();
        KeyState.LightGunPlug = false;
        // A light gun plugged twice is listed once, only in the light gun list, and sets
        // LightGunPlug.
        KeeperInput.Action_OnHotPlugInputDevice(true, Device(1155, 22352));
        KeeperInput.Action_OnHotPlugInputDevice(true, Device(1155, 22352));
        Assert.Single(KeyState.InputDeviceList_Lightgun);
        Assert.Empty(KeyState.InputDeviceList_JOYPAD);
        Assert.True(KeyState.LightGunPlug);

        KeeperInput.Action_OnHotPlugInputDevice(false, Device(1155, 22352));
        Assert.Empty(KeyState.InputDeviceList_Lightgun);
    }

    [Fact]
    public void IgnoredPlugNotices()
    {
        using Harness world = new Harness();
        // Mouse devices and the touchpad are skipped, and unreadable JSON prints a message.
        KeeperInput.Action_OnHotPlugInputDevice(true, Device(1133, 49271, 0, "MOUSE", ""));
        KeeperInput.Action_OnHotPlugInputDevice(true, Device(1356, 1476, 0, "JOYPAD", "", "Sony Computer Entertainment Wireless Controller Touchpad"));
        KeeperInput.Action_OnHotPlugInputDevice(true, "not json");
        Assert.Empty(KeyState.InputDeviceList_JOYPAD);
        Assert.Empty(KeyState.InputDeviceList_KEYBOARD);
        Assert.Contains("Json解析异常", world.Output);

        // JSON without port, name or special is still accepted as a joypad.
        KeeperInput.Action_OnHotPlugInputDevice(true, "{\"index\":3,\"vendor\":1118,\"product\":736,\"type\":\"JOYPAD\"}");
        Assert.Single(KeyState.InputDeviceList_JOYPAD);
    }

    [Fact]
    public void TriggerEventIsLogged()
    {
        using Harness world = new Harness();
        // A trigger event is printed with its JSON unchanged.
        KeeperInput.Action_LightgunShoot("{\"port\":0,\"screenX\":12,\"screenY\":34}");
        Assert.Contains("接收到扳机事件:{\"port\":0,\"screenX\":12,\"screenY\":34}", world.Output);
    }
}
