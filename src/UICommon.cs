using UnityEngine;

/// <summary>
/// 公共界面: the HUD's coin/gem bar, blood bar and back button, and the corner minimap
/// </summary>
public class UICommon : MonoBehaviour {
	public GameObject objectCoinGem;
	public GameObject objectBlood;
	public GameObject objectBack;

	public UI_MiniMapCtrl uiMiniMapCtrl;

	public void Hide(UICommonType type) {
		switch (type) {
		case UICommonType.Coin_Gem:
			objectCoinGem.SetActiveRecursively(false);
			break;
		case UICommonType.Blood:
			objectBlood.SetActiveRecursively(false);
			break;
		case UICommonType.Back:
			objectBack.SetActiveRecursively(false);
			break;
		}
	}
}
