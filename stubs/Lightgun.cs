// Stand-in for the light gun hardware that ReadWriteConfig.CalibrateLightgun sends its commands to.
// The host connects and disconnects guns by vendor and product. Commands: 1 starts a calibration,
// 2 to 5 set the four points in that order, 6 saves once all four are set, 0 cancels; each answers 0,
// anything out of order -2, and a gun that is not connected -15 (sending failed).
using System;
using System.Collections.Generic;

public static class LightgunDevice
{
    /// <summary>The command each connected gun expects next; 0 while it is not calibrating.</summary>
    private static readonly Dictionary<(int, int), int> expected = new Dictionary<(int, int), int>();

    public static void Connect(int vendor, int product) => expected[(vendor, product)] = 0;

    public static void Disconnect(int vendor, int product) => expected.Remove((vendor, product));

    public static int Send(int vendor, int product, int command)
    {
        Console.WriteLine(string.Format("light gun {0}/{1} command {2}", vendor, product, command));
        if (!expected.TryGetValue((vendor, product), out int next))
        {
            return -15;
        }
        if (command == 0 || command == 1)
        {
            expected[(vendor, product)] = command == 1 ? 2 : 0;
            return 0;
        }
        if (next >= 2 && command == next)
        {
            expected[(vendor, product)] = command == 6 ? 0 : next + 1;
            return 0;
        }
        return -2;
    }
}
