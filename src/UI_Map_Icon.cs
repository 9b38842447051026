using UnityEngine;

/// <summary>
/// 全屏地图上的图标: stands at the map point of a world position, seen through the map camera.
/// </summary>
public class UI_Map_Icon : MonoBehaviour {
	public MiniMapHintsType hintsType;

	private Vector3 worldPos;

	public void Show(UI_Map_IconCtrl iconCtrl, Vector3 _worldPos) {
		worldPos = _worldPos;
		SetActive(true);
		MyUpdate();
	}

	public void Hide() {
		SetActive(false);
	}

	public void SetActive(bool isActive) {
		gameObject.SetActiveRecursively(isActive);
	}

	/// <summary>
	/// Places the icon again, since the map camera may have moved. The map shows the camera's
	/// render texture at its pixel size, centred on the icon controller.
	/// </summary>
	public void MyUpdate() {
		Vector3 viewPos = MiniMapCtrl.Instance.mapCamera.WorldToViewportPoint(worldPos);
		RenderTexture texture = MiniMapCtrl.Instance.GetRenderTexture();
		transform.localPosition = new Vector3((viewPos.x - 0.5f) * texture.width, (viewPos.y - 0.5f) * texture.height, 0f);
	}

	public void CorrectRotation(Quaternion rotation) {
		transform.localRotation = rotation;
	}
}
