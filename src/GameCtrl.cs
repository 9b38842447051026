using UnityEngine;

/// <summary>
/// 关卡控制: only inside a level; registered when it wakes
/// </summary>
public class GameCtrl : MonoBehaviour {
	public PropertyAdd playerPropertyAdd = new PropertyAdd();

	private static GameCtrl instance;

	public static GameCtrl GetInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}

	/// <summary>
	/// Recomputes the player's bonus: cleared, then the current VIP level's bonus.
	/// </summary>
	public void UpdatePlayerProperty() {
		playerPropertyAdd.ClearAllData();
		VipDailyBonusLoader.SetVipPropertyAdd(VipDailyBonusLoader.GetVipLevel(), playerPropertyAdd);
	}
}
