/*
 * Plays menu sound 1 on tap, first setting its volume to two thirds of the global sound level.
 */
using UnityEngine;

public class Sound_Button : MonoBehaviour {

	public void ButtonTap() {
		GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().menuSounds[1].volume = SoundControl.fSoundLevel / 1.5f;
		GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_MenuSound(1);
	}
}
