using UnityEngine;

/// <summary>
/// 界面创建: loads a UI prefab from Resources and puts one instance under a parent.
/// </summary>
public class UICreator {
	// Destroy the UI when it hides, so the next show builds it again.
	public bool willDestroy = false;

	private GameObject ui;

	/// <summary>
	/// The instance is named as the prefab, so it can be found again by name.
	/// </summary>
	public GameObject createUI(Transform parent, string path) {
		GameObject prefab = (GameObject)Resources.Load(path);
		ui = (GameObject)Object.Instantiate(prefab);
		ui.name = prefab.name;
		ui.transform.parent = parent;
		return ui;
	}

	public void destroyUI() {
		if (ui != null) {
			Object.Destroy(ui);
		}
		ui = null;
	}
}
