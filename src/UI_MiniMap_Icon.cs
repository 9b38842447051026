using UnityEngine;

/// <summary>
/// 小地图上的图标: it marks followTarget when there is one, else targetPosition
/// </summary>
public class UI_MiniMap_Icon : MonoBehaviour {
	public MiniMapHintsType hintsType;
	public Transform followTarget;
	public Vector3 targetPosition;
}
