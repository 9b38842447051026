using UnityEngine;

/// <summary>
/// 地图相机控制: the camera draws into a render texture that the corner minimap and the
/// full-screen map show. Each state has its own camera place and field of view.
/// </summary>
public class MiniMapCtrl : MonoBehaviour {
	public static MiniMapCtrl Instance;

	public Camera mapCamera;
	public int textureWidth = 512;
	public int textureHeight = 512;

	public Vector3 MiniMapCamLocalPos;
	public float MiniMapCamFieldView = 60f;
	public Vector3 FullScreenMapCamLocalPos;
	public float FullScreenMapCamFieldView = 60f;
	//拖动一个像素相机移动的距离
	public float dragSpeed = 1f;

	private RenderTexture renderTexture;
	private MiniMapState state = MiniMapState.MiniMap;
	private bool isPressed = false;

	void Awake() {
		Instance = this;
		renderTexture = new RenderTexture(textureWidth, textureHeight);
		mapCamera.targetTexture = renderTexture;
	}

	public RenderTexture GetRenderTexture() {
		return renderTexture;
	}

	/// <summary>
	/// Switches the camera to that state's view.
	/// </summary>
	public void Show(MiniMapState _state) {
		state = _state;
		if (state == MiniMapState.FullScreenMap) {
			SetCameraPosAndField(state, FullScreenMapCamLocalPos, FullScreenMapCamFieldView);
		} else {
			SetCameraPosAndField(state, MiniMapCamLocalPos, MiniMapCamFieldView);
		}
	}

	/// <summary>
	/// In that state, moves the camera there with that field of view.
	/// </summary>
	public void SetCameraPosAndField(MiniMapState _state, Vector3 localPos, float fieldOfView) {
		if (state != _state)
			return;
		mapCamera.transform.localPosition = localPos;
		mapCamera.fieldOfView = fieldOfView;
	}

	public void OnPress(bool isDown) {
		isPressed = isDown;
	}

	/// <summary>
	/// A drag while pressed on the full-screen map pans the camera in its local x and z, the map
	/// following the drag.
	/// </summary>
	public void OnDrag(Vector2 delta) {
		if (!isPressed || state != MiniMapState.FullScreenMap)
			return;
		Vector3 pos = mapCamera.transform.localPosition;
		pos.x -= delta.x * dragSpeed;
		pos.z += delta.y * dragSpeed;
		mapCamera.transform.localPosition = pos;
	}
}
