/// <summary>
/// 游戏场景
/// </summary>
public enum GameScenes {
    Town, Canyon, Jail, Desert, Forest, Graveyard, Cave, Mine
}
