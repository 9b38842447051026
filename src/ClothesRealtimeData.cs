/// <summary>
/// 服装的拥有状态
/// </summary>
public class ClothesRealtimeData {
    public bool own;
}
