/// <summary>
/// 地图提示图标类型: Player is the player marker's own type, which no hint asks for
/// </summary>
public enum MiniMapHintsType {
    MissionMainPos, MissionBranchPos, EnemyPos, ArrivePos, ShootPractice, Dart, QuickDraw, TwentyOne, RideHorse, Player
}
