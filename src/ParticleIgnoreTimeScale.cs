using UnityEngine;

/// <summary>
/// 忽略时间缩放的粒子: runs this object's ParticleSystem on real time for a while
/// </summary>
public class ParticleIgnoreTimeScale : MonoBehaviour {
	private ParticleSystem particle;
	private float remainTime = 0f;
	private float lastTime;

	public void Play(float seconds) {
		particle = GetComponent<ParticleSystem>();
		remainTime = seconds;
		lastTime = Time.realtimeSinceStartup;
		particle.Simulate(0f, true, true);
	}

	void Update() {
		if (remainTime <= 0f)
			return;
		float delta = Time.realtimeSinceStartup - lastTime;
		lastTime = Time.realtimeSinceStartup;
		particle.Simulate(delta, true, false);
		remainTime -= delta;
		if (remainTime <= 0f) {
			particle.Stop();
		}
	}
}
