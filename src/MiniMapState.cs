/// <summary>
/// 小地图相机的状态: the corner minimap or the full-screen map
/// </summary>
public enum MiniMapState {
    MiniMap, FullScreenMap
}
