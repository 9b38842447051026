/// <summary>
/// 存档数据: the mission state, kept in memory
/// </summary>
public class GameDataSave {
    public static bool ReceivedCurMissionMain = false;     //是否接受了主线任务
    public static bool ReceivedCurMissionBranch = false;   //是否接受了支线任务
    public static int MissionMainID = 0;
    public static int MissionBranchID = 0;
    public static int MissionTypeCurrentIndex = 0;         //当前任务的步骤
    // The outfit worn: clothes IDs of the head, body and pants.
    public static int ClothesHeadID = 0;
    public static int ClothesBodyID = 1;
    public static int ClothesPantID = 2;
}
