using UnityEngine;

/// <summary>
/// The list of a shop window's items. For the box window: the four boxes, each marked when a later
/// reward waits in it. Choosing one shows it in the box panel.
/// </summary>
public class UI_Shop_EquipmentList : MonoBehaviour
{
	public UI_Shop_BoxInfo uiBoxInfo;

	// One for each item, in box ID order.
	public UIButton[] itemButtons;
	public UILabel[] itemNames;
	public GameObject[] itemLaterMarks;

	void Start()
	{
		for (int i = 0; i < itemButtons.Length; i++)
		{
			UIEventListener.Get(itemButtons[i].gameObject).onClick = ItemOnClicked;
		}
	}

	public void SetEquipList(ShopWindow shopWindow)
	{
		for (int i = 0; i < itemButtons.Length; i++)
		{
			itemNames[i].text = BoxLoader.GetBoxOriData(i).name;
		}
		UpdateItemState();
	}

	public void UpdateItemState()
	{
		BoxRealtimeData boxState = BoxLoader.GetBoxRealtimeData();
		for (int i = 0; i < itemButtons.Length; i++)
		{
			bool hasLater = false;
			switch (BoxLoader.GetBoxOriData(i).boxType)
			{
				case BoxType.Wooden:
					hasLater = boxState.HasLaterRewardWooden;
					break;
				case BoxType.Bronze:
					hasLater = boxState.HasLaterRewardBronze;
					break;
				case BoxType.Silver:
					hasLater = boxState.HasLaterRewardSilver;
					break;
				case BoxType.Gold:
					hasLater = boxState.HasLaterRewardGold;
					break;
			}
			itemLaterMarks[i].SetActiveRecursively(hasLater);
		}
	}

	private void ItemOnClicked(GameObject button)
	{
		for (int i = 0; i < itemButtons.Length; i++)
		{
			if (button == itemButtons[i].gameObject)
			{
				uiBoxInfo.UpdateState(i);
			}
		}
	}
}
