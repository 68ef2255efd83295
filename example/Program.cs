// The host's part, played by a console program: it builds the scene in code as the Unity engine
// would load it, feeds the input service's events from standard input, and runs the frames.
using System;
using System.Collections.Generic;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by Application.quitting; both the read loop and the wait command check it, so a quit
    /// raised during a frame stops input after the current command.
    /// </summary>
    private static bool quit;

    public static void Main()
    {
        // Subscribed before the scene is built, so any quit raised while frames run is caught.
        Application.quitting += () => quit = true;
        BuildScene();
        string line;
        // Ends on quit or when standard input ends and ReadLine gives null.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                // A bad number, key name or JSON throws here and is reported, and the loop goes
                // on; a throw before the end of Apply skips that line's frame.
                Apply(line.Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot read: " + line.Trim() + " (" + e.Message + ")");
            }
        }
    }

    /// <summary>
    /// The scene: input, the FPS label, the setting menu with its sounds, and the light gun
    /// calibration panel, whose fields are filled while it is inactive and which is then shown.
    /// </summary>
    public static GameObject[] BuildScene()
    {
        GameObject input = new GameObject("input");
        input.AddComponent<KeeperInput>();
        input.AddComponent<InputRead>();
        GameObject fps = new GameObject("fps");
        fps.AddComponent<ShowFPS>();
        GameObject menu = new GameObject("menu");
        menu.AddComponent<SettingMenuUimgr>();
        menu.AddComponent<AudioMgr>().clips = new[] { new AudioClip { name = "AcShot" } };

        GameObject panel = new GameObject("calibration");
        // Kept inactive while its fields are filled, so the work the panel does when the
        // SetActive(true) below activates it sees every reference already set.
        panel.SetActive(false);
        GunCalibration calibration = panel.AddComponent<GunCalibration>();
        calibration.TargetArray = new Image[4];
        for (int i = 0; i < 4; i++)
        {
            // Names count from 1 while the array counts from 0.
            calibration.TargetArray[i] = NewPart<Image>("target" + (i + 1));
        }
        calibration.GunBG = NewPart<Image>("background");
        calibration.GunBG43 = NewPart<Image>("background43");
        calibration.BGArray = new Sprite[5];
        for (int i = 0; i < 5; i++)
        {
            // One sprite per Language.State value 0 to 4, so the array index equals the state's
            // number.
            calibration.BGArray[i] = new Sprite { name = "background_" + (Language.State)i };
        }
        calibration.goLoading = new GameObject("loading");
        calibration.imgCrosshair = NewPart<Image>("crosshair");
        // The crosshair image and object are one GameObject, so hiding objCrosshair hides the
        // image.
        calibration.objCrosshair = calibration.imgCrosshair.gameObject;
        calibration.spriteCrosshair = new[] { new Sprite { name = "crosshair" } };
        calibration.txtCalibrationTips = NewPart<Text>("tips");
        calibration.txtCountdownTime = NewPart<Text>("countdown");
        calibration.txtCountdownTimeout = NewPart<Text>("timeout");
        // The same three Text instances as the fields above, not copies.
        calibration.TextArray = new[] { calibration.txtCalibrationTips, calibration.txtCountdownTime, calibration.txtCountdownTimeout };
        panel.SetActive(true);
        // Returned so Harness can deactivate these objects when a test ends.
        return new[] { input, fps, menu, panel };
    }

    private static T NewPart<T>(string name) where T : Component, new()
    {
        // Each part gets its own GameObject named after it, which the Text stub puts before every
        // line it prints, e.g. "tips: ...".
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Applies one command, then runs one frame.
    /// </summary>
    public static void Apply(string line)
    {
        // At most two parts: the command word and everything after the first space.
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "plug":
            case "unplug":
                // The notice goes to the input service first and, for a light gun, to
                // LightgunDevice as well.
                bool plug = words[0] == "plug";
                KeeperInput.Action_OnHotPlugInputDevice(plug, rest);
                InputDeviceClass device = JsonMapper.ToObject<InputDeviceClass>(rest);
                if (device.special == "LIGHTGUN")
                {
                    if (plug)
                    {
                        LightgunDevice.Connect(device.vendor, device.product);
                    }
                    else
                    {
                        LightgunDevice.Disconnect(device.vendor, device.product);
                    }
                }
                break;
            case "key":
                // The key JSON comes before the device JSON, and the cut falls after the first
                // closing brace; with no brace, IndexOf gives -1, keyEnd 0, an empty key string
                // and the whole rest as the device.
                int keyEnd = rest.IndexOf('}') + 1;
                KeeperInput.Action_OnInputKey(rest.Substring(0, keyEnd), rest.Substring(keyEnd).Trim());
                break;
            case "shoot":
                KeeperInput.Action_LightgunShoot(rest);
                break;
            case "down":
            case "up":
                // Key names are parsed by name, e.g. "down Escape"; an unknown name throws.
                Input.SetKey(Enum.Parse<KeyCode>(rest), words[0] == "down");
                break;
            case "mouse":
                string[] xy = rest.Split(' ');
                Input.mousePosition = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0);
                break;
            case "press":
            case "release":
                Input.SetMouseButton(int.Parse(rest), words[0] == "press");
                break;
            case "calibrate":
                // Calibrates the device the input service reported most recently.
                GunCalibration.GetIns().StartGunCalibration(KeyState.OnConsolingInputDevice);
                break;
            case "wait":
                // "wait 2" gives 120 frames; the loop runs 119 (counting 120 down to 2) and the
                // frame at the end of Apply makes 120, each about 16 ms apart.
                for (int frames = (int)(float.Parse(rest) * 60); frames > 1 && !quit; frames--)
                {
                    EngineLoop.Frame();
                    Thread.Sleep(1000 / 60);
                }
                break;
            case "state":
                PrintState();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
        // Every command, blank or unknown included, runs one frame, so input queued by the command
        // is seen on it.
        EngineLoop.Frame();
    }

    private static void PrintState()
    {
        Console.WriteLine("player one: " + HeldKeys(KeyState.keyStates1p, KeyState.keyStates1p_lightgunReload));
        Console.WriteLine("player two: " + HeldKeys(KeyState.keyStates2p, KeyState.keyStates2p_lightgunReload));
        Console.WriteLine("joypads: " + JsonMapper.ToJson(KeyState.InputDeviceList_JOYPAD));
        Console.WriteLine("keyboards: " + JsonMapper.ToJson(KeyState.InputDeviceList_KEYBOARD));
        Console.WriteLine("light guns: " + JsonMapper.ToJson(KeyState.InputDeviceList_Lightgun));
    }

    /// <summary>
    /// Names come from KeyBoard.keyMap at the same index, so keyMap must be at least as long as
    /// keys; "-" when nothing is held.
    /// </summary>
    private static string HeldKeys(Key[] keys, Key reload)
    {
        List<string> held = new List<string>();
        for (int i = 0; i < keys.Length; i++)
        {
            if (keys[i].isPress)
            {
                held.Add(KeyBoard.keyMap[i]);
            }
        }
        if (reload.isPress)
        {
            held.Add("reload");
        }
        return held.Count == 0 ? "-" : string.Join(" ", held);
    }
}
