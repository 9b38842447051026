using UnityEngine;

/// <summary>
/// The shop: the clothes panel of the outfit worn, the box list and box panel, and the box-open
/// stage and box-result panel, which stay hidden until a box is opened.
/// </summary>
public class UI_Shop : MonoInstance<UI_Shop>
{
	public UI_AnimationCtrl uiAnimationCtrl;
	public UI_Shop_ClothesInfo uiClothesInfo;
	public UI_Shop_EquipmentList uiEquipmentList;
	public UI_Shop_BoxInfo uiBoxInfo;
	public UI_Shop_BoxOpen uiBoxOpen;
	public UI_Shop_BoxInfo_Get uiBoxGet;

	// Tutorial hints, one for each step.
	public GameObject objectTutorialChooseBox;
	public GameObject objectTutorialOpenBox;

	public void Show(object param)
	{
		gameObject.SetActiveRecursively(true);

		uiClothesInfo.Show(GameDataSave.ClothesHeadID, GameDataSave.ClothesBodyID, GameDataSave.ClothesPantID);
		uiEquipmentList.SetEquipList(ShopWindow.Box);

		// The box panel shows once a box is chosen.
		uiBoxInfo.gameObject.SetActiveRecursively(false);
		uiBoxOpen.gameObject.SetActiveRecursively(false);
		uiBoxGet.gameObject.SetActiveRecursively(false);
		SetTutorialStep(UIShopTutorialStep.Null);

		uiAnimationCtrl.Show(UIAnimationType.Alpha_Scale, null, AnimationOutFinished);
	}

	public void Hide(object param)
	{
		uiAnimationCtrl.Hide(false);
	}

	public void AnimationOutFinished()
	{
		gameObject.SetActiveRecursively(false);
	}

	public void EnableButtons()
	{
		uiBoxInfo.EnableButtons();
		uiBoxOpen.EnableButtons();
		uiBoxGet.EnableButtons();
	}

	public void DisableButtons()
	{
		uiBoxInfo.DisableButtons();
		uiBoxOpen.DisableButtons();
		uiBoxGet.DisableButtons();
	}

	public void SetTutorialStep(UIShopTutorialStep tutorialStep)
	{
		objectTutorialChooseBox.SetActiveRecursively(tutorialStep == UIShopTutorialStep.ChooseBox);
		objectTutorialOpenBox.SetActiveRecursively(tutorialStep == UIShopTutorialStep.OpenBox);
	}

	public void UpdateVipDefence()
	{
		uiClothesInfo.UpdateVipDefenceNum();
	}
}
