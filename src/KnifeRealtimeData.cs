/// <summary>
/// 刀的拥有状态
/// </summary>
public class KnifeRealtimeData {
    public bool own;
}
