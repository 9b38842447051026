/// <summary>
/// 枪械的拥有状态
/// </summary>
public class GunRealtimeData {
    public bool own;
}
