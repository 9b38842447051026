using UnityEngine;

/// <summary>
/// 小地图: finds the player and turns world headings into the map's frame
/// </summary>
public class UI_MiniMap_MapCtrl : MonoBehaviour {
	//世界方向到地图方向的修正角度
	public Vector3 playerCorrectEulerAngles;

	/// <summary>
	/// The player's transform, null when the scene has no player.
	/// </summary>
	public Transform GetPlayerTrans() {
		GameObject player = GameObject.FindWithTag("Player");
		return player != null ? player.transform : null;
	}

	public Quaternion GetPlayerCorrectQuaternion() {
		return Quaternion.Euler(playerCorrectEulerAngles.x, playerCorrectEulerAngles.y, playerCorrectEulerAngles.z);
	}
}
