/// <summary>
/// 玩家的消费记录
/// </summary>
public class AchievementRealtimeData {
    public int spend_gem;
    public int spend_gold;
}
