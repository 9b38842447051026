using UnityEngine;

/// <summary>
/// 真实时间计时: a period on real time, which runs while the game's time is paused
/// </summary>
public class FlexibleRealTimeRegulator {
	private float endTime = 0f;

	public void ResetPeriodTime(float seconds) {
		endTime = Time.realtimeSinceStartup + seconds;
	}

	public bool IsTimeEnd() {
		return Time.realtimeSinceStartup >= endTime;
	}
}
