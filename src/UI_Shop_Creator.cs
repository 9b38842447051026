/*
 * Lazily attaches the shop UI under this object and forwards calls to it. Init, under a static
 * lock, reuses a child named UI_Shop as the shared instance or else asks creator to build one from
 * UIPrefab/UI_Shop. The other methods forward to that instance, and Hide also destroys it when
 * creator is marked for destruction.
 */
using System;
using UnityEngine;

public class UI_Shop_Creator : MonoBehaviour, UIBase
{
	public UICreator creator = new UICreator();
	private string prefabName = "UI_Shop";
	
	private static object _lock = new object();
	public void Init()
	{
		lock (_lock)
		{
			gameObject.active = true;	// Attachment object needed to enble to active sub-child.
			if (MonoInstance<UI_Shop>.instance == null)
			{
				int num = transform.childCount;
				bool bCreated = false;
				// A child from an earlier creation is matched by name and registered, instead of
				// creating a second copy.
				for (int i = 0; i < num; ++i)
				{
					if (transform.GetChild(i).name.Equals(prefabName))
					{
						bCreated = true;
						MonoInstance<UI_Shop>.instance = transform.GetChild(i).GetComponent<UI_Shop>();
						break;
					}
				}

				if (!bCreated)
				{
					creator.createUI(transform, "UIPrefab/" + prefabName);
				}
			}
		}
	}
	
	public void Show(object param)
	{
		// Show expects Init to leave an instance registered, since the call below is not
		// null-checked.
		Init();
		MonoInstance<UI_Shop>.instance.Show(param);
	}

	public void Hide(object param)
	{
		if (MonoInstance<UI_Shop>.instance != null)
		{
			MonoInstance<UI_Shop>.instance.Hide(param);
		}

		if (creator.willDestroy)
		{
			if (MonoInstance<UI_Shop>.instance != null)
			{
				// Calls AnimationOutFinished directly before destroyUI rather than waiting for any
				// out animation.
				MonoInstance<UI_Shop>.instance.AnimationOutFinished();
			}
			creator.destroyUI();
		}

		gameObject.active = true;	// Attachment object needed to enble to active sub-child.
	}

	public void EnableButtons()
	{
		if (MonoInstance<UI_Shop>.instance != null)
		{
			MonoInstance<UI_Shop>.instance.EnableButtons();
		}
	}

	public void DisableButtons()
	{
		if (MonoInstance<UI_Shop>.instance != null)
		{
			MonoInstance<UI_Shop>.instance.DisableButtons();
		}
	}

	public void SetTutorialStep(UIShopTutorialStep tutorialStep)
	{
		if (MonoInstance<UI_Shop>.instance != null)
		{
			MonoInstance<UI_Shop>.instance.SetTutorialStep(tutorialStep);
		}
	}

	public void UpdateVipDefence()
	{
		if (MonoInstance<UI_Shop>.instance != null)
		{
			MonoInstance<UI_Shop>.instance.UpdateVipDefence();
		}
	}
}
