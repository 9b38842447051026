/// <summary>
/// 成就数据: the player's spending record, kept in memory
/// </summary>
public class AchievementLoader {

    private static AchievementRealtimeData realtimeData;

    public static void LoadData() {
        realtimeData = new AchievementRealtimeData();
    }

    /// <summary>
    /// Null until LoadData has made the record.
    /// </summary>
    public static AchievementRealtimeData GetAchievementRealtimeData() {
        return realtimeData;
    }
}
