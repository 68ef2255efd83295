/// <summary>
/// The display settings.
/// </summary>
public class SystemConfigMain
{
    /// <summary>
    /// The screen is a widescreen.
    /// </summary>
    public static bool is_ws = false;

    /// <summary>
    /// The widescreen shows the picture at 4:3.
    /// </summary>
    public static bool is_43 = false;

    /// <summary>
    /// The 4:3 backgrounds are shown.
    /// </summary>
    public static bool is_show43 = false;
}
