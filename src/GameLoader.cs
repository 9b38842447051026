using UnityEngine;

/// <summary>
/// 游戏启动: loads every table once, when the first scene that holds it wakes
/// </summary>
public class GameLoader : MonoBehaviour {

    private static bool loaded = false;

    void Awake() {
        if (loaded)
            return;
        loaded = true;
        AchievementLoader.LoadData();
        ClothesLoader.LoadData();
        GunLoader.LoadData();
        KnifeLoader.LoadData();
        GoodsLoader.LoadData();
        BoxLoader.LoadData();
        VipDailyBonusLoader.LoadData();
    }
}
