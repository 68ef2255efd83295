/// <summary>
/// Holds a terminal status record. The screen size defaults to 1920 by 1080 and delay defaults to
/// -1, so an unset delay differs from a measured zero.
/// </summary>
public class TerminalInfo
{
    public int enable { get; set; }
    public bool online { get; set; }
    public string verShow { get; set; } = "";
    public string sn { get; set; } = "";
    public string model { get; set; } = "";
    public string time { get; set; } = "";
    public int screenWidth { get; set; } = 1920;
    public int screenHeight { get; set; } = 1080;
    public string netMode { get; set; } = "";
    public int delay { get; set; } = -1; // 交易延时
    public string errno { get; set; } = ""; // 交易错误码
}
