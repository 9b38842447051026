/*
 * Reveals the reward of an opened shop box, either rolling a new drop or restoring one the player
 * deferred, and lets the player keep, discard or defer it. Show stores the box id, registers an
 * escape listener and calls UpdateState. UpdateState reads the box's static and realtime data and
 * picks or restores the drop. It then grants the drop or parks it in the per-box-type later
 * fields, and fills the labels and sprite. The three buttons share one handler that plays a sound,
 * adjusts the later flag where needed, refreshes the shop list and calls Hide, which pops the
 * escape listener pushed in Show.
 */
using System;
using UnityEngine;

public class UI_Shop_BoxInfo_Get : MonoBehaviour
{
	public UI_Shop uiShop;
	public UI_AnimationCtrl uiAnimationCtrl;
	public UI_Shop_BoxInfo uiBoxInfo;

	public UIAtlas AtlasRgba1;
	public UIAtlas AtlasRgba2;

	public UIButton buttonOk;
	public UIButton buttonDrop;
	public UIButton buttonLater;

	public UILabel lTitle;
	public UILabel lDescribe;
	public UILabel lItemName;
	public UISprite sItem1;
	public UILabel lItem1;

	public GameObject objectRewardLater;
	public GameObject objectRewardNow;

	// Local loading state.
	private int boxID;

	/// <summary>
	/// All three buttons route to ButtonOnClicked, which tells them apart by comparing the clicked
	/// GameObject.
	/// </summary>
	void Start()
	{
		UIEventListener.Get(buttonOk.gameObject).onClick = ButtonOnClicked;
		UIEventListener.Get(buttonDrop.gameObject).onClick = ButtonOnClicked;
		UIEventListener.Get(buttonLater.gameObject).onClick = ButtonOnClicked;
	}

	/// <summary>
	/// The panel is activated before UpdateState, which then hides one of objectRewardLater or
	/// objectRewardNow; activating afterwards would turn that child back on, since
	/// SetActiveRecursively reaches every child.
	/// </summary>
	public void Show(int _BoxID)
	{
		boxID = _BoxID;

		gameObject.SetActiveRecursively(true);
		UI_Manage.GetInstance().PushInputEscapeLisener(KeyEscapeClicked);

		UpdateState(_BoxID);

		// Show animation
		uiAnimationCtrl.Show(UIAnimationType.Alpha_Scale, null, AnimationOutFinished);
	}

	/// <summary>
	/// With enforce the panel is deactivated at once; otherwise only the hide animation is started.
	/// Either way the escape listener is popped here, balancing the push in Show.
	/// </summary>
	public void Hide(bool enforce)
	{
		if (enforce)
		{
			AnimationOutFinished();
		}
		else
		{
			// Hide animation
			uiAnimationCtrl.Hide(false);
		}

		UI_Manage.GetInstance().PopInputEscapeLisener(KeyEscapeClicked);
	}

	public void AnimationOutFinished()
	{
		gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// Chooses the drop in two stages: a reward saved for this box type wins over a fresh roll, so
	/// reopening a box whose goods were deferred shows the same item and count again. The chosen
	/// drop is then applied by type, and the box type picks the title text.
	/// </summary>
	private void UpdateState(int _BoxID)
	{
		boxID = _BoxID;

		BoxOriData boxOri = BoxLoader.GetBoxOriData(boxID);
		BoxRealtimeData boxState = BoxLoader.GetBoxRealtimeData();

		// Filled either from the saved later reward below or through the ref arguments of
		// GetBoxDropItem.
		bool hasLaterSave = false;
		BoxDropType boxDropType = BoxDropType.Null;
		int boxDropID = 0;
		int boxDropNum = 0;

		// Each box type has its own set of later-reward fields in the shared realtime data, so one
		// deferred reward per type can be held at a time.
		switch (boxOri.boxType)
		{
			case BoxType.Wooden:
				if (boxState.HasLaterRewardWooden)
				{
					hasLaterSave = true;
					boxDropType = boxState.boxDropTypeWooden;
					boxDropID = boxState.boxDropIDWooden;
					boxDropNum = boxState.boxDropNumWooden;
				}
				break;
			case BoxType.Bronze:
				if (boxState.HasLaterRewardBronze)
				{
					hasLaterSave = true;
					boxDropType = boxState.boxDropTypeBronze;
					boxDropID = boxState.boxDropIDBronze;
					boxDropNum = boxState.boxDropNumBronze;
				}
				break;
			case BoxType.Silver:
				if (boxState.HasLaterRewardSilver)
				{
					hasLaterSave = true;
					boxDropType = boxState.boxDropTypeSilver;
					boxDropID = boxState.boxDropIDSilver;
					boxDropNum = boxState.boxDropNumSilver;
				}
				break;
			case BoxType.Gold:
				if (boxState.HasLaterRewardGold)
				{
					hasLaterSave = true;
					boxDropType = boxState.boxDropTypeGold;
					boxDropID = boxState.boxDropIDGold;
					boxDropNum = boxState.boxDropNumGold;
				}
				break;
		}

		if (!hasLaterSave)
		{
			// Calculate chance.
			float ChanceVeryRare = 0.05f;
			float ChanceRare = 0.15f;
			float ChanceUncommon = 0.25f;
			float ChanceCommon = 0.55f;

			// Owning a box type's top-tier drops zeroes their chance and moves that weight onto
			// the lower tiers, as the branch values below show.
			bool bOwnedVeryRare = BoxLoader.IsBoxDropOwend(boxOri.boxType, BoxDropLevel.VeryRare);
			bool bOwnedRare = BoxLoader.IsBoxDropOwend(boxOri.boxType, BoxDropLevel.Rare);

			// Every branch sums to 1.0. Both owned gives 0+0+0.35+0.65, very rare unowned with
			// rare unowned gives 0.04+0.15+0.25+0.56, and very rare owned with rare unowned gives
			// 0+0.15+0.30+0.55. A roll past the first three chances falls through to Common.
			if (bOwnedVeryRare)
			{
				ChanceVeryRare = 0.0f;
				if (bOwnedRare)
				{
					ChanceRare = 0.0f;
					ChanceUncommon = 0.35f;
					ChanceCommon = 0.65f;
				}
				else
				{
					ChanceRare = 0.15f;
					ChanceUncommon = 0.30f;
					ChanceCommon = 0.55f;
				}
			}
			else
			{
				ChanceVeryRare = 0.04f;
				if (bOwnedRare)
				{
					ChanceRare = 0.0f;
					ChanceUncommon = 0.30f;
					ChanceCommon = 0.66f;
				}
				else
				{
					ChanceRare = 0.15f;
					ChanceUncommon = 0.25f;
					ChanceCommon = 0.56f;
				}
			}

			BoxDropLevel boxDropLevel = BoxDropLevel.Common;

			// Random Level.
			float Random = UnityEngine.Random.Range(0.0f, 1.0f);
			// The roll is compared against running totals. With neither tier owned the bounds are
			// 0.04, 0.19 and 0.44: a roll of 0.10 gives Rare, 0.30 gives Uncommon and 0.50 gives
			// Common. Range with float bounds can return 1.0, which also lands in Common.
			if (Random < ChanceVeryRare)
			{
				boxDropLevel = BoxDropLevel.VeryRare;
			}
			else if (Random < (ChanceVeryRare + ChanceRare))
			{
				boxDropLevel = BoxDropLevel.Rare;
			}
			else if (Random < (ChanceVeryRare + ChanceRare + ChanceUncommon))
			{
				boxDropLevel = BoxDropLevel.Uncommon;
			}
			else
			{
				boxDropLevel = BoxDropLevel.Common;
			}

			// Get Drop.
			BoxLoader.GetBoxDropItem(boxOri.boxType, boxDropLevel, ref boxDropType, ref boxDropID, ref boxDropNum);
		}

		// Clothes, guns and knives are marked owned at once and the later-reward block is hidden;
		// only goods can be deferred, depending on whether they fit. A drop type with no case
		// leaves the sprite and labels as they were.
		switch (boxDropType)
		{
			case BoxDropType.Clothes:
				objectRewardLater.SetActiveRecursively(false);

				sItem1.atlas = AtlasRgba2;
				sItem1.spriteName = MyString.ClothesUIName[ClothesLoader.GetClothesOriDataID(boxDropID).src_index];
				sItem1.MakePixelPerfect();

				lItem1.text = string.Empty;
				lItemName.text = ClothesLoader.GetClothesOriDataID(boxDropID).name;

				// Unlock
				ClothesLoader.GetClothesRealtimeData(boxDropID).own = true;
				break;
			case BoxDropType.Guns:
				objectRewardLater.SetActiveRecursively(false);

				sItem1.atlas = AtlasRgba2;
				// Integer division maps gun ids to sprite indexes in groups of 11: ids 0 to 10
				// share index 0 and id 23 uses index 2.
				sItem1.spriteName = MyString.UIShopWeaponName[boxDropID / 11];
				sItem1.MakePixelPerfect();

				lItem1.text = string.Empty;
				lItemName.text = GunLoader.GetGunOriData(boxDropID).name;

				// Unlock
				GunLoader.GetGunRealtimeData(boxDropID).own = true;
				break;
			case BoxDropType.Knifes:
				objectRewardLater.SetActiveRecursively(false);

				sItem1.atlas = AtlasRgba2;
				// Knife sprites are read past the first 22 entries of the same name table:
				// boxDropID 1 uses index 23.
				sItem1.spriteName = MyString.UIShopWeaponName[22 + boxDropID];
				sItem1.MakePixelPerfect();

				lItem1.text = string.Empty;
				lItemName.text = KnifeLoader.GetKnifeOriData(boxDropID).name;

				// Unlock
				KnifeLoader.GetKnifeRealtimeData(boxDropID).own = true;
				break;
			case BoxDropType.Goods:
				GoodsOriData goodsOri = GoodsLoader.GetGoodsOriData(boxDropID);
				sItem1.atlas = AtlasRgba1;
				sItem1.spriteName = MyString.GetDropItemUIName(goodsOri.dropGoodsType);
				sItem1.MakePixelPerfect();

				// A count of 5, for example, shows as x5.
				lItem1.text = "x" + boxDropNum.ToString();
				lItemName.text = goodsOri.name;

				// Check goods count.
				if (GoodsLoader.GetGoodHasEnooughSpace(goodsOri.dropGoodsType, boxDropNum))
				{
					// When the goods fit they are added right away and this box type's later flag
					// is cleared, so a reward restored from the later fields is not granted twice.
					objectRewardLater.SetActiveRecursively(false);
					MissionCtrl.AddPlayerGoods(goodsOri.dropGoodsType, boxDropNum);

					// Skip to purchase so reset Later-Get.
					switch (boxOri.boxType)
					{
						case BoxType.Wooden:
							boxState.HasLaterRewardWooden = false;
							break;
						case BoxType.Bronze:
							boxState.HasLaterRewardBronze = false;
							break;
						case BoxType.Silver:
							boxState.HasLaterRewardSilver = false;
							break;
						case BoxType.Gold:
							boxState.HasLaterRewardGold = false;
							break;
					}
				}
				else
				{
					// When the goods do not fit, the immediate-reward block is hidden and the drop
					// is written into this box type's later fields; the next UpdateState for a box
					// of the same type restores it instead of rolling.
					objectRewardNow.SetActiveRecursively(false);

					// Set into later state.
					switch (boxOri.boxType)
					{
						case BoxType.Wooden:
							boxState.HasLaterRewardWooden = true;
							boxState.boxDropTypeWooden = boxDropType;
							boxState.boxDropIDWooden = boxDropID;
							boxState.boxDropNumWooden = boxDropNum;
							break;
						case BoxType.Bronze:
							boxState.HasLaterRewardBronze = true;
							boxState.boxDropTypeBronze = boxDropType;
							boxState.boxDropIDBronze = boxDropID;
							boxState.boxDropNumBronze = boxDropNum;
							break;
						case BoxType.Silver:
							boxState.HasLaterRewardSilver = true;
							boxState.boxDropTypeSilver = boxDropType;
							boxState.boxDropIDSilver = boxDropID;
							boxState.boxDropNumSilver = boxDropNum;
							break;
						case BoxType.Gold:
							boxState.HasLaterRewardGold = true;
							boxState.boxDropTypeGold = boxDropType;
							boxState.boxDropIDGold = boxDropID;
							boxState.boxDropNumGold = boxDropNum;
							break;
					}
				}
				break;
		}

		// Box types without a case keep whatever title and description the labels last held.
		switch (boxOri.boxType)
		{
			case BoxType.Wooden:
				lTitle.text = "木箱子";
				lDescribe.text = "你在木箱子里面找到了:";
				break;
			case BoxType.Bronze:
				lTitle.text = "铜箱子";
				lDescribe.text = "你在铜箱子里面找到了:";
				break;
			case BoxType.Silver:
				lTitle.text = "银箱子";
				lDescribe.text = "你在银箱子里面找到了:";
				break;
			case BoxType.Gold:
				lTitle.text = "金箱子";
				lDescribe.text = "你在金箱子里面找到了:";
				break;
		}

		// Refreshes the box detail panel and the equipment list so new ownership and later-reward
		// state show there.
		uiBoxInfo.UpdateState(boxID);
		uiShop.uiEquipmentList.UpdateItemState();
	}

	public void EnableButtons()
	{
		buttonOk.isEnabled = true;
		buttonDrop.isEnabled = true;
		buttonLater.isEnabled = true;
	}

	public void DisableButtons()
	{
		buttonOk.isEnabled = false;
		buttonDrop.isEnabled = false;
		buttonLater.isEnabled = false;
	}

	/// <summary>
	/// Escape presses delivered while this panel is registered have no effect, so escape does not
	/// close it.
	/// </summary>
	public void KeyEscapeClicked()
	{
	}

	private void ButtonOnClicked(GameObject button)
	{
		// Ok only closes; any later reward saved by UpdateState stays saved.
		if (button == buttonOk.gameObject)
		{
			// Play sound
			AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1.0f);

			Hide(false);
		}
		else if (button == buttonDrop.gameObject)
		{
			// Play sound
			AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1.0f);

			// Drop box.
			BoxOriData boxOri = BoxLoader.GetBoxOriData(boxID);
			BoxRealtimeData boxState = BoxLoader.GetBoxRealtimeData();

			// Dropping clears this box type's later flag, so the parked goods are discarded and
			// the next opening rolls afresh.
			switch (boxOri.boxType)
			{
				case BoxType.Wooden:
					boxState.HasLaterRewardWooden = false;
					break;
				case BoxType.Bronze:
					boxState.HasLaterRewardBronze = false;
					break;
				case BoxType.Silver:
					boxState.HasLaterRewardSilver = false;
					break;
				case BoxType.Gold:
					boxState.HasLaterRewardGold = false;
					break;
			}

			uiShop.uiEquipmentList.SetEquipList(ShopWindow.Box);
			Hide(false);
		}
		else if (button == buttonLater.gameObject)
		{
			// Play sound
			AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1.0f);

			// Save for later get.
			uiShop.uiEquipmentList.SetEquipList(ShopWindow.Box);
			// Nothing is written here: UpdateState already saved the drop into the later fields
			// when the goods did not fit.
			Hide(false);
		}
	}
}
