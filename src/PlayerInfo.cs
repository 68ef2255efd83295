/// <summary>
/// Holds a snapshot of a player's balances, progress and membership. Every string in the membership
/// region starts empty rather than null, so reading them needs no null check. knapsack starts null,
/// and each number and bool holds its type's default until it is assigned.
/// </summary>
public class PlayerInfo
{
    public int currency { get; set; }
    public int errno { get; set; }
    public int experience { get; set; }
    public string[] knapsack { get; set; }
    public int level { get; set; }
    public bool online { get; set; }
    public int reputation { get; set; }
    public int vitality { get; set; }
    public int gameCoins { get; set; } // 游戏快乐币余额
    public int moneyAmount { get; set; } // 余额（单位：分）
    /// <summary> true: 机台数据；false: 远程接口查询</summary>
    public bool useCondition { get; set; }

    #region 会员
    public string nickname { get; set; } = "";
    public string profilePicHash { get; set; } = "";
    public string sex { get; set; } = "";
    public string coinSourceType { get; set; } = "";
    public string gameEndDatetime { get; set; } = "";
    public string profilePic { get; set; } = "";
    public string vipEndDatetime { get; set; } = "";
    #endregion
}
