/*
 * Each test's shared statics are reset: the constructor copies every JSON file under the working
 * directory's config folder into a random temporary folder and points ReadWriteConfig at it,
 * clears KeyState's state, device lists and flags, and redirects the console before the scene is
 * built, so the scene's output lands in Output. Dispose undoes this in reverse: it deactivates the
 * scene objects and runs one frame while the console is still captured, then restores the console,
 * the config folder and the language and deletes the copy. Frames only calls EngineLoop.Frame, so
 * tests decide how many frames pass between input and checks.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test's world: the console captured, a copy of config/ as the config folder, the static
/// input state reset, and, when asked, the example's scene, which is put away at the end.
/// </summary>
public sealed class Harness : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Empty unless a scene is built, so Dispose's deactivation loop does nothing for tests without
    /// one.
    /// </summary>
    private readonly GameObject[] scene = new GameObject[0];
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public Harness(bool withScene = false)
    {
        foreach (string file in Directory.GetFiles("config", "*.json", SearchOption.AllDirectories))
        {
            // Keeps the subfolder, e.g. config/INPUT_KEYBOARD/default.json is copied to
            // Folder/INPUT_KEYBOARD/default.json, the path InputConfigTests reads back.
            string copy = Path.Combine(Folder, Path.GetRelativePath("config", file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        ReadWriteConfig.ConfigFolder = Folder;
        KeyState.ClearState();
        KeyState.InputDeviceList_JOYPAD.Clear();
        KeyState.InputDeviceList_KEYBOARD.Clear();
        KeyState.InputDeviceList_Lightgun.Clear();
        KeeperInput.ButtonConfiging = false;
        SystemConfigMain.is_ws = SystemConfigMain.is_43 = SystemConfigMain.is_show43 = false;
        Console.SetOut(output);
        if (withScene)
        {
            scene = Program.BuildScene();
        }
    }

    public string Output => output.ToString();

    public static GunCalibration Panel => GunCalibration.GetIns();

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Frame();
        }
    }

    public static string Device(int vendor, int product, int port = 0, string type = "JOYPAD", string special = "LIGHTGUN", string name = "gun")
    {
        // The doubled braces are literal braces; Device(1155, 22352) gives
        // {"index":2,"vendor":1155,"product":22352,"port":0,"name":"gun","type":"JOYPAD","special":"LIGHTGUN"}.
        return string.Format("{{\"index\":2,\"vendor\":{0},\"product\":{1},\"port\":{2},\"name\":\"{3}\",\"type\":\"{4}\",\"special\":\"{5}\"}}", vendor, product, port, name, type, special);
    }

    public static string KeyJson(string map, bool press, int key = 30)
    {
        // Key code 30 by default; press chooses the state PRESS or RELEASE.
        return string.Format("{{\"key\":{0},\"value\":1,\"state\":\"{1}\",\"type\":\"KEY\",\"map\":\"{2}\"}}", key, press ? "PRESS" : "RELEASE", map);
    }

    public void Dispose()
    {
        foreach (GameObject gameObject in scene)
        {
            gameObject.SetActive(false);
        }
        // One frame after deactivation, still with the console captured, so whatever the objects
        // print as they go away stays out of the real console.
        Frames(1);
        Console.SetOut(console);
        ReadWriteConfig.ConfigFolder = "config";
        Language.state = Language.State.en;
        Directory.Delete(Folder, true);
    }
}
