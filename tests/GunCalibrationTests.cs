/*
 * Each test builds the example's scene through Harness and drives the GunCalibration panel it
 * holds. Light gun events are sent as JSON through KeeperInput, frames are run, and the test
 * checks which parts are active, which sprites they show and what was printed. Calibration needs a
 * set order: connect the gun in LightgunDevice, send a key event from it so it becomes KeyState's
 * current device, then call StartGunCalibration with that device. Statics such as Language.state
 * and the SystemConfigMain flags are set before the Harness when the scene's activation must see
 * them.
 */
using System;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>The light gun calibration screen of the example's scene.</summary>
public class GunCalibrationTests
{
    /// <summary>
    /// Device JSON with vendor 1155, product 22352, port 0 and special LIGHTGUN, the pair the
    /// calibration tests connect and disconnect.
    /// </summary>
    private static readonly string Gun = Device(1155, 22352);

    /// <summary>
    /// Sends only a press of A, never a release, then runs 30 frames so the panel can react before
    /// the next press.
    /// </summary>
    private static void Trigger(Harness world)
    {
        KeeperInput.Action_OnInputKey(KeyJson("A", true), Gun);
        world.Frames(30);
    }

    [Fact]
    public void PanelShowsTheLanguagesBackgroundAndTheCrosshair()
    {
        // Set before the Harness is created so the panel reads cn when the scene activates it;
        // Dispose puts the language back to en.
        Language.state = Language.State.cn;
        using Harness world = new Harness(withScene: true);
        Assert.Same(Panel.BGArray[0], Panel.GunBG.sprite);
        Assert.True(Panel.GunBG.gameObject.activeSelf);
        Assert.False(Panel.GunBG43.gameObject.activeSelf);
        Assert.All(Panel.TargetArray, target => Assert.False(target.gameObject.activeSelf));
        Assert.True(Panel.objCrosshair.activeSelf);
        // The crosshair sprite is picked by ReadWriteConfig.GunIndex.
        Assert.Same(Panel.spriteCrosshair[ReadWriteConfig.GunIndex], Panel.imgCrosshair.sprite);

        Language.state = Language.State.en;
        SystemConfigMain.is_show43 = true;
        // Deactivating and reactivating reruns the panel's activation work with en and is_show43,
        // which selects BGArray[2] and shows the 4:3 background instead of the normal one.
        Panel.gameObject.SetActive(false);
        Panel.gameObject.SetActive(true);
        Assert.Same(Panel.BGArray[2], Panel.GunBG.sprite);
        Assert.True(Panel.GunBG43.gameObject.activeSelf);
        Assert.False(Panel.GunBG.gameObject.activeSelf);
    }

    [Fact]
    public void CrosshairFollowsTheMouseAndAClickShoots()
    {
        using Harness world = new Harness(withScene: true);
        Input.mousePosition = new Vector3(0, 300, 0);
        world.Frames(1);
        // With both flags clear, the crosshair takes the mouse position unchanged.
        Assert.Equal(new Vector3(0, 300, 0), Panel.objCrosshair.transform.position);
        SystemConfigMain.is_ws = SystemConfigMain.is_43 = true;
        Input.SetMouseButton(0, true);
        world.Frames(1);
        // Once is_ws and is_43 are both set, a click at x 0 leaves the crosshair at x 240, so the
        // position is adjusted under those flags; the click also plays the AcShot clip, which
        // prints "sound: AcShot".
        Assert.Equal(new Vector3(240, 300, 0), Panel.objCrosshair.transform.position);
        Assert.Contains("sound: AcShot", world.Output);
        // The release is queued and taken up by the frame Dispose runs.
        Input.SetMouseButton(0, false);
    }

    [Fact]
    public void OnlyALightgunIsCalibrated()
    {
        using Harness world = new Harness(withScene: true);
        // Neither a null device nor one without the LIGHTGUN special starts calibration: the state
        // stays normal and no "command" line is printed.
        Panel.StartGunCalibration(null);
        Panel.StartGunCalibration(new InputDeviceClass { vendor = 1155, product = 22352 });
        world.Frames(5);
        Assert.Equal(GunCalibration.State.normal, Panel.state);
        Assert.DoesNotContain("command", world.Output);
    }

    [Fact]
    public void FourTriggerPressesCalibrateAndSaveInTheLanguage()
    {
        Language.state = Language.State.cn;
        using Harness world = new Harness(withScene: true);
        LightgunDevice.Connect(1155, 22352);
        // A release from the gun makes it KeyState.OnConsolingInputDevice without pressing
        // anything, so the next line passes this gun.
        KeeperInput.Action_OnInputKey(KeyJson("A", false), Gun);
        Panel.StartGunCalibration(KeyState.OnConsolingInputDevice);
        Assert.Equal(GunCalibration.State.Calibration, Panel.state);
        Assert.True(Panel.TargetArray[0].gameObject.activeSelf);
        Assert.False(Panel.objCrosshair.activeSelf);
        Trigger(world);
        Assert.False(Panel.TargetArray[0].gameObject.activeSelf);
        Assert.True(Panel.TargetArray[1].gameObject.activeSelf);
        Trigger(world);
        Trigger(world);
        Trigger(world);
        // After the fourth press, 30 more frames bring up the loading object, and 240 after that
        // return the state to normal.
        world.Frames(30);
        Assert.True(Panel.goLoading.activeSelf);
        world.Frames(240);
        Assert.Equal(GunCalibration.State.normal, Panel.state);
        Assert.True(Panel.objCrosshair.activeSelf);

        string output = world.Output;
        int at = 0;
        // Each search starts where the previous match was found, so the strings must appear in
        // this order, not just somewhere in the output.
        foreach (string expected in new[] { "时间: 30", "command 1", "目标: 1/4", "command 2", "目标: 2/4", "command 3", "command 4", "command 5", "command 6", "校准完成 光枪设置保存中..." })
        {
            at = output.IndexOf(expected, at, StringComparison.Ordinal);
            Assert.True(at >= 0, expected);
        }
    }

    [Fact]
    public void AGunThatIsNotConnectedAborts()
    {
        using Harness world = new Harness(withScene: true);
        // Calibration is started for a gun that is not connected: the first press shows the error
        // tip and prints command 0, and command 3 never follows.
        LightgunDevice.Disconnect(1155, 22352);
        KeeperInput.Action_OnInputKey(KeyJson("A", false), Gun);
        Panel.StartGunCalibration(KeyState.OnConsolingInputDevice);
        Trigger(world);
        Assert.Contains("tips: Crosshair Setting Error", world.Output);
        Assert.Contains("command 0", world.Output);
        Assert.DoesNotContain("command 3", world.Output);
        world.Frames(240);
        Assert.Equal(GunCalibration.State.normal, Panel.state);
    }

    [Fact]
    public void EscapeCancelsTheCalibrationAndQuits()
    {
        using Harness world = new Harness(withScene: true);
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        LightgunDevice.Connect(1155, 22352);
        KeeperInput.Action_OnInputKey(KeyJson("A", false), Gun);
        Panel.StartGunCalibration(KeyState.OnConsolingInputDevice);
        Input.SetKey(KeyCode.Escape, true);
        world.Frames(2);
        // Removed before the asserts so the handler does not stay subscribed into later tests.
        Application.quitting -= quitting;
        Assert.True(quit);
        Assert.Contains("light gun 1155/22352 command 0", world.Output);
        // Released so the queued key-up is taken by Dispose's frame instead of carrying into the
        // next test.
        Input.SetKey(KeyCode.Escape, false);
    }
}
