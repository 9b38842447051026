/*
 * Holds references to the corner minimap's map controller and icon controller.
 */
using UnityEngine;

/// <summary>
/// 角落的小地图
/// </summary>
public class UI_MiniMapCtrl : MonoBehaviour {
	public UI_MiniMap_MapCtrl uiMapCtrl;
	public UI_MiniMap_IconCtrl uiIconCtrl;
}
