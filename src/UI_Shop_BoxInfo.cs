/*
 * Fills the box panel for a chosen box ID with its name and two lists of drop names, very rare
 * then rare, each owned drop marked. A click on the open button passes the stored ID to the
 * box-open panel.
 */
using UnityEngine;

/// <summary>
/// The box panel: the chosen box's name, its very rare and rare drops with the owned ones marked,
/// and the button that opens it.
/// </summary>
public class UI_Shop_BoxInfo : MonoBehaviour
{
	public UI_Shop_BoxOpen uiBoxOpen;

	public UILabel lName;
	public UILabel lVeryRare;
	public UILabel lRare;
	public UIButton buttonOpen;

	private int boxID;

	void Start()
	{
		UIEventListener.Get(buttonOpen.gameObject).onClick = ButtonOnClicked;
	}

	public void UpdateState(int _BoxID)
	{
		boxID = _BoxID;
		gameObject.SetActiveRecursively(true);

		BoxOriData boxOri = BoxLoader.GetBoxOriData(boxID);
		lName.text = boxOri.name;
		lVeryRare.text = GetDropNames(boxOri.boxType, BoxDropLevel.VeryRare);
		lRare.text = GetDropNames(boxOri.boxType, BoxDropLevel.Rare);
	}

	private string GetDropNames(BoxType boxType, BoxDropLevel level)
	{
		string names = string.Empty;
		foreach (BoxDropOriData drop in BoxLoader.GetBoxDrops(boxType, level))
		{
			switch (drop.dropType)
			{
				case BoxDropType.Clothes:
					names += ClothesLoader.GetClothesOriDataID(drop.dropID).name;
					break;
				case BoxDropType.Guns:
					names += GunLoader.GetGunOriData(drop.dropID).name;
					break;
				case BoxDropType.Knifes:
					names += KnifeLoader.GetKnifeOriData(drop.dropID).name;
					break;
				case BoxDropType.Goods:
					names += GoodsLoader.GetGoodsOriData(drop.dropID).name;
					break;
			}
			// Every drop, owned or not, ends with a newline, and an owned one gets the (已拥有)
			// marker before it; a drop type outside the four cases adds only this ending.
			names += BoxLoader.IsDropOwned(drop) ? "(已拥有)\n" : "\n";
		}
		// Drops the last newline; with no drops the text is empty.
		return names.TrimEnd('\n');
	}

	public void EnableButtons()
	{
		buttonOpen.isEnabled = true;
	}

	public void DisableButtons()
	{
		buttonOpen.isEnabled = false;
	}

	private void ButtonOnClicked(GameObject button)
	{
		uiBoxOpen.Show(boxID);
	}
}
