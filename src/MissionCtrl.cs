/// <summary>
/// 任务控制
/// </summary>
public class MissionCtrl {

    /// <summary>
    /// A main or a branch mission is received.
    /// </summary>
    public static bool IsInMission() {
        return GameDataSave.ReceivedCurMissionMain || GameDataSave.ReceivedCurMissionBranch;
    }

    /// <summary>
    /// Adds to the player's count of that goods.
    /// </summary>
    public static void AddPlayerGoods(DropGoodsType goodsType, int num) {
        GoodsLoader.GetGoodsRealtimeData(goodsType).num += num;
    }
}
