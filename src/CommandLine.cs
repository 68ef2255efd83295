/// <summary>
/// Request payload. method and exitParam start empty and roomInfo starts as a new RoomInfo, but
/// playerInfo stays null until it is assigned.
/// </summary>
public class CommandLine
{
    public string method { get; set; } = "";

    public PlayerInfo playerInfo { get; set; }

    public string exitParam { get; set; } = "";

    public string romName { get; set; } = ""; // 控制台交易使用
    public RoomInfo roomInfo { get; set; } = new RoomInfo(); // 跑马灯交易使用

    public class RoomInfo
    {
        public string partitionName { get; set; } = "";
        public int roomNumber { get; set; }
    }
}
