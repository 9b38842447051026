/// <summary>
/// 玩家拥有的物品数量
/// </summary>
public class GoodsRealtimeData {
    public int num;
}
