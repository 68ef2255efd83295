/*
 * Two plain property bags, one for a key event and one for an input device. InputRead fills the
 * device one, leaving type at KEYBOARD, and turns it into JSON with LitJson.
 */
using UnityEngine;
using LitJson;

public class InputKeyClass
{
    public int key { get; set; }

    public int value { get; set; }

    public string state { get; set; } = "";

    public string type { get; set; } = "";

    public int port { get; set; }

    public string map { get; set; } = "";
}

public class InputDeviceClass
{
    public int index { get; set; }

    public int product { get; set; }

    public int vendor { get; set; }

    public int port { get; set; }

    public string name { get; set; } = "";

    public string special { get; set; } = "";

    public string type { get; set; } = "KEYBOARD";
}
