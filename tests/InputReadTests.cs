/*
 * A scene's InputRead turns the stub's keyboard and mouse edges into KeyState presses for player
 * one or two, and a rebound keyboard profile changes which key index a physical key presses.
 */
using UnityEngine;
using Xunit;

/// <summary>The keyboard and mouse as light gun keys, through the example's scene.</summary>
public class InputReadTests
{
    [Fact]
    public void KeysAndMouseReachTheRightPlayers()
    {
        using Harness world = new Harness(withScene: true);
        // An empty frame first; keys set afterwards are reported on the following frame.
        world.Frames(1);
        Input.SetKey(KeyCode.A, true);
        Input.SetKey(KeyBoard.P2_C, true);
        Input.SetKey(KeyCode.Alpha7, true);
        world.Frames(1);
        Assert.True(KeyState.keyStates1p[0].isPress);
        Assert.True(KeyState.keyStates2p[2].isPress);
        // Alpha7 presses index 8 for player one.
        Assert.True(KeyState.keyStates1p[8].isPress);
        Assert.False(KeyState.keyStates2p[0].isPress);

        Input.SetKey(KeyCode.A, false);
        world.Frames(1);
        Assert.False(KeyState.keyStates1p[0].isPress);

        Input.SetMouseButton(1, true);
        world.Frames(1);
        // The right mouse button (1) presses index 6 for both players at once.
        Assert.True(KeyState.keyStates1p[6].isPress && KeyState.keyStates2p[6].isPress);
        Input.SetMouseButton(1, false);
        world.Frames(1);
        Assert.False(KeyState.GetKey(6));
    }

    [Fact]
    public void ReboundProfileChangesTheMapSent()
    {
        using Harness world = new Harness();
        InputConfig.ReadInputConfig_KEYBOARD("");
        // Key 46 is rebound to E, so pressing C afterwards presses index 4 instead of 2.
        InputConfig.Write_KEYBOARD_InputConfig("default", "keymap_0", new InputConfig.Class_KeyMap_KEYBOARD { key = 46, map = "E" }, true);
        GameObject input = new GameObject("input");
        input.AddComponent<InputRead>();
        world.Frames(1);
        Input.SetKey(KeyCode.C, true);
        world.Frames(1);
        // Deactivated before the asserts so the hand-made object, which Harness does not track,
        // stops reading input.
        input.SetActive(false);
        Assert.True(KeyState.keyStates1p[4].isPress);
        Assert.False(KeyState.keyStates1p[2].isPress);
    }
}
