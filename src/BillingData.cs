/// <summary>
/// Holds credit and membership values. useCondition starts true, the ints start at 0, and both
/// datetime strings stay null until they are assigned.
/// </summary>
public class BillingData
{
    /// <summary> true: 机台数据；false: 远程接口查询</summary>
    public bool useCondition { get; set; } = true;

    public int insertCoins { get; set; } // 机台数据：投币
    public int moneyAmount { get; set; } // 余额（单位：分）
    public int gameCoins { get; set; } // 游戏快乐币余额

    #region 会员
    // string渠道返回数据,空，要在exe调接口，解析出来
    public string vipEndDatetime { get; set; }
    public string gameEndDatetime { get; set; }
    #endregion
}
