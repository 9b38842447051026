using UnityEngine;

/// <summary>
/// 单例行为: registers its one instance when it wakes
/// </summary>
public class MonoInstance<T> : MonoBehaviour where T : MonoBehaviour {
	public static T instance;

	protected virtual void Awake() {
		instance = this as T;
	}
}
