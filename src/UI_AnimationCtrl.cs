using System;
using UnityEngine;

/// <summary>
/// 界面进出动画: Alpha_Scale grows the panel in and shrinks it out, on real time, then calls
/// back.
/// </summary>
public class UI_AnimationCtrl : MonoBehaviour {
	public float duration = 0.3f;

	private Action inFinished;
	private Action outFinished;
	private bool isPlaying = false;
	private bool isOut = false;
	private float startTime;

	public void Show(UIAnimationType type, Action _inFinished, Action _outFinished) {
		inFinished = _inFinished;
		outFinished = _outFinished;
		Play(false);
	}

	/// <summary>
	/// Plays the out animation, or with immediately ends at once; then calls outFinished.
	/// </summary>
	public void Hide(bool immediately) {
		if (immediately) {
			isPlaying = false;
			transform.localScale = Vector3.one;
			if (outFinished != null)
				outFinished();
		} else {
			Play(true);
		}
	}

	private void Play(bool _isOut) {
		isOut = _isOut;
		isPlaying = true;
		startTime = Time.realtimeSinceStartup;
		transform.localScale = isOut ? Vector3.one : Vector3.zero;
	}

	void Update() {
		if (!isPlaying)
			return;
		float t = Math.Min(1f, (Time.realtimeSinceStartup - startTime) / duration);
		transform.localScale = Vector3.one * (isOut ? 1f - t : t);
		if (t < 1f)
			return;
		isPlaying = false;
		if (isOut) {
			transform.localScale = Vector3.one;
			if (outFinished != null)
				outFinished();
		} else if (inFinished != null) {
			inFinished();
		}
	}
}
