/*
 * Shows the combined defence of a head, body and pant item, the suit bonus when the three form a
 * suit, and the VIP defence bonus. UpdateState sums the pieces' hp, reads the bonus type and
 * amount from the head item only, and toggles the property widgets. It then refreshes the VIP
 * line, which also asks a running game controller to recompute player properties.
 */
using UnityEngine;

public class UI_Shop_ClothesInfo : MonoBehaviour 
{
	public UISprite sDefence;
	public UILabel lDefence;

	public GameObject objectProperty;
	public UISprite sProperty;
	public UILabel lProperty;
	public UILabel lPropertyDescribe;
	public UILabel lPropertyNoSpeical;

	public UILabel lVipDefence;

	public void Show(int headID, int bodyID, int pantID)
	{
		gameObject.SetActiveRecursively(true);

		UpdateState(headID, bodyID, pantID);
	}

	public void UpdateState(int headID, int bodyID, int pantID)
	{
		ClothesOriData headOri = ClothesLoader.GetClothesOriDataID(headID);

		// Compute Defence.
		int defence = headOri.hp;
		// Defence is the plain sum of the three hp values; for example, 10 + 20 + 15 shows 45.
		defence += ClothesLoader.GetClothesOriDataID(bodyID).hp;
		defence += ClothesLoader.GetClothesOriDataID(pantID).hp;

		lDefence.text = defence.ToString();

		// Clothes property.
		if (ClothesLoader.IsSuit(headID, bodyID, pantID))
		{
			objectProperty.gameObject.SetActiveRecursively(true);
			lPropertyDescribe.gameObject.SetActiveRecursively(true);
			lPropertyNoSpeical.gameObject.SetActiveRecursively(false);

			// The bonus comes from the head item only; the body and pant entries are not read for
			// it.
			switch (headOri.specAddtype)
			{
				// A suit with no bonus shows only the no-special label; the description text set
				// here stays hidden.
				case PropertyAddType.Null:
					objectProperty.gameObject.SetActiveRecursively(false);
					lPropertyDescribe.gameObject.SetActiveRecursively(false);
					lPropertyNoSpeical.gameObject.SetActiveRecursively(true);
					lPropertyDescribe.text = "没有特殊能力.";
					break;
				case PropertyAddType.HpAdd:
					sProperty.spriteName = MyString.ClothesSuitIcon[0];
					// HpAdd is a flat amount shown without a percent sign; the other bonuses show
					// as, for example, +10%.
					lProperty.text = "+" + headOri.spec_num;
					lPropertyDescribe.text = "HP增加:";
					break;
				case PropertyAddType.HeadshotUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[1];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "爆头伤害增加:";
					break;
				case PropertyAddType.KnifeUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[2];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "刀伤害增加:";
					break;
				case PropertyAddType.HumanUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[3];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "枪伤害增加(人):";
					break;
				case PropertyAddType.NonhumanUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[4];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "枪伤害增加(非人类):";
					break;
				case PropertyAddType.MoveUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[5];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "移速增加:";
					break;
				case PropertyAddType.GoldUp:
					sProperty.spriteName = MyString.ClothesSuitIcon[6];
					lProperty.text = "+" + headOri.spec_num + "%";
					lPropertyDescribe.text = "更多金币(寻找 & 小游戏):";
					break;
			}
		}
		else
		{
			// Outside a suit all three property widgets are hidden, including the no-special
			// label.
			objectProperty.gameObject.SetActiveRecursively(false);
			lPropertyDescribe.gameObject.SetActiveRecursively(false);
			lPropertyNoSpeical.gameObject.SetActiveRecursively(false);
		}

		UpdateVipDefenceNum();
	}

	/// <summary>
	/// Also callable on its own to refresh the VIP line; when GameCtrl has an instance, the
	/// player's in-game properties are recomputed as well.
	/// </summary>
	public void UpdateVipDefenceNum()
	{
		int vipLevel = VipDailyBonusLoader.GetVipLevel();
		lVipDefence.text = "+" + VipDailyBonusLoader.GetVipDefence(vipLevel);

		// Update Player in game property
		if (GameCtrl.GetInstance() != null)
		{
			GameCtrl.GetInstance().UpdatePlayerProperty();
		}
	}

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
}
