using UnityEngine;

/// <summary>
/// 音效控制: registered when it wakes
/// </summary>
public class AudioController : MonoBehaviour {
	public AudioSource audioSource;
	// Each clip is named as the AudioName that plays it.
	public AudioClip[] clips;

	private static AudioController instance;

	public static AudioController GetInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}

	/// <summary>
	/// Plays that clip once at that volume.
	/// </summary>
	public void PlaySound(AudioName audioName, float volume) {
		foreach (AudioClip clip in clips) {
			if (clip.name == audioName.ToString()) {
				audioSource.PlayOneShot(clip, volume);
				return;
			}
		}
	}
}
