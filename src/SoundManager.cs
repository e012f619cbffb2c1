using UnityEngine;

/// <summary>
/// Plays a sound through the AudioSource on its own object; clips are ordered as the Sounds enum.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager Instance;
	public AudioClip[] clips;

	void Awake () {
		Instance = this;
	}
	public void Play (Sounds sound) {
		GetComponent<AudioSource> ().PlayOneShot (clips [(int)sound]);
	}
}
