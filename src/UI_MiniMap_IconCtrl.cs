using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 小地图图标: the markers shown on the corner minimap are its active children
/// </summary>
public class UI_MiniMap_IconCtrl : MonoBehaviour {
	private List<UI_MiniMap_Icon> iconList = new List<UI_MiniMap_Icon>();

	public List<UI_MiniMap_Icon> GetIconList() {
		iconList.Clear();
		iconList.AddRange(GetComponentsInChildren<UI_MiniMap_Icon>());
		return iconList;
	}
}
