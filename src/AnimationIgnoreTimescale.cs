using UnityEngine;

/// <summary>
/// 忽略时间缩放的动画: plays a clip of this object's Animation on real time
/// </summary>
public class AnimationIgnoreTimescale : MonoBehaviour {
	private Animation anim;
	private AnimationState state;
	private bool loop;
	private bool reverse;
	private float lastTime;

	/// <summary>
	/// A reversed clip plays from its end back to its start.
	/// </summary>
	public void Play(string clipName, bool _loop, bool _reverse) {
		anim = GetComponent<Animation>();
		anim.Play(clipName);
		state = anim[clipName];
		loop = _loop;
		reverse = _reverse;
		state.time = reverse ? state.length : 0f;
		lastTime = Time.realtimeSinceStartup;
		anim.Sample();
	}

	void Update() {
		if (state == null || !anim.IsPlaying(state.name))
			return;
		float delta = Time.realtimeSinceStartup - lastTime;
		lastTime = Time.realtimeSinceStartup;
		state.time += reverse ? -delta : delta;
		if (loop) {
			state.time = (state.time % state.length + state.length) % state.length;
		} else if (state.time > state.length || state.time < 0f) {
			anim.Stop();
			return;
		}
		anim.Sample();
	}
}
