/*
 * Plays kick, applause and whistle clips through two audio sources and exposes the last started
 * instance as Static; the whistle plays once at start.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public AudioClip kickSound;
	public AudioClip applauseSound;
	public AudioClip whistleSound;
	public static SoundController Static;
	public AudioSource[] audioSources;
	public AudioSource bgAudio;

	// Use this for initialization
	void Start () {

		Static = this;

		PlayWhistle ();
	}

	public void PlayKick() {
		swithAudioSources (kickSound);
	}

	public void PlayApplause() {
		swithAudioSources (applauseSound);
	}

	public void PlayWhistle() {
		swithAudioSources (whistleSound);
	}

	void swithAudioSources(AudioClip clip) {
		// The second source is used only while the first is playing, so two clips can overlap.
		if (audioSources [0].isPlaying) {
			audioSources[1].PlayOneShot(clip);
		}
		else {
			audioSources[0].PlayOneShot(clip);
		}
	}
}
