using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面根节点: registered when it wakes. The Escape key calls the escape listener on top of the
/// stack.
/// </summary>
public class UI_Manage : MonoBehaviour {
	public UICommon uiCommon;

	private static UI_Manage instance;
	private List<Action> escapeLiseners = new List<Action>();

	public static UI_Manage GetInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape) && escapeLiseners.Count > 0) {
			escapeLiseners[escapeLiseners.Count - 1]();
		}
	}

	public void PushInputEscapeLisener(Action lisener) {
		escapeLiseners.Add(lisener);
	}

	public void PopInputEscapeLisener(Action lisener) {
		int index = escapeLiseners.LastIndexOf(lisener);
		if (index >= 0) {
			escapeLiseners.RemoveAt(index);
		}
	}
}
