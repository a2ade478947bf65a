/*
 * Plays the audio source once, delay seconds after each enable, at two thirds of the global sound
 * level.
 */
using UnityEngine;

public class PlaySoundWithDelay : MonoBehaviour {

	public AudioSource audioSource;
	public float delay;

	float fTimer;
	bool starShown;

	void OnEnable() {
		fTimer = delay;
		starShown = false;
	}

	void Update() {
		if(!starShown) {
			if(fTimer <= 0.0f) {
				audioSource.volume = SoundControl.fSoundLevel / 1.5f;
				audioSource.Play();
				starShown = true;
			}
			else {
				fTimer -= Time.deltaTime;
			}
		}
	}
}
