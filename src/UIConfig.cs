using UnityEngine.UI;

public class UIConfig {
    /// <summary>
    /// 离线游戏buttons索引，启动断电恢复之前离线的游戏索引
    /// </summary>
    public int offlineGameIndex { get; set; } = 1;

    /// <summary>
    /// 游戏从列表模式打开,退出时直接退到列表界面
    /// </summary>
    public bool exitFromCollection { get; set; }
}
