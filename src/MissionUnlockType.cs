/// <summary>
/// 任务类型: 主线, 支线
/// </summary>
public enum MissionUnlockType {
    Main, Branch
}
