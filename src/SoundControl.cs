using UnityEngine;

/// <summary>
/// The game's sounds and music. bikeSounds: 0 engine start, 1 running engine, 2 engine whose pitch
/// TruckController drives, 3 brake skid, 4 move. otherSounds: 0 bones, 1 crash, 2 finish.
/// menuSounds: 1 tap, 3 rider selected, 4 scale pop. Sounds play at fSoundLevel and music at
/// fMusicLevel; callers that set their own volume first keep it.
/// </summary>
public class SoundControl : MonoBehaviour {

	public static float fSoundLevel = 1.0f;
	public static float fMusicLevel = 1.0f;
	// Set by the menus; the bike sounds do not start while it is set.
	public static bool bPaused;
	public static bool bSettingsMenu;

	public AudioSource[] menuSounds;
	public AudioSource[] bikeSounds;
	public AudioSource[] otherSounds;
	public AudioSource gameBGM;
	public AudioSource menuBGM;

	void Start() {
		Play_Music_Menu();
	}

	public void Play_MenuSound(int index) {
		menuSounds[index].Play();
	}

	public void Play_Bones() {
		otherSounds[0].volume = fSoundLevel;
		otherSounds[0].Play();
	}

	public void Play_OtherSounds(int index) {
		otherSounds[index].Play();
	}

	public void Stop_OtherSounds(int index) {
		otherSounds[index].Stop();
	}

	/// <summary>
	/// A sound already playing goes on rather than starting again.
	/// </summary>
	public void Play_BikeSounds(int index) {
		if(!bPaused && !bikeSounds[index].isPlaying) {
			bikeSounds[index].volume = fSoundLevel;
			bikeSounds[index].Play();
		}
	}

	public void Stop_BikeSounds(int index) {
		bikeSounds[index].Stop();
	}

	public void Play_BikeStart() {
		Play_BikeSounds(0);
		Play_BikeSounds(1);
	}

	public void Play_BikeMove() {
		Play_BikeSounds(2);
		Play_BikeSounds(4);
	}

	public void Play_BikeLeave() {
		Stop_BikeSounds(4);
		Play_BikeSounds(1);
	}

	public void StopAllSounds() {
		for(int i = 0; i < bikeSounds.Length; i++) {
			bikeSounds[i].Stop();
		}
		for(int i = 0; i < otherSounds.Length; i++) {
			otherSounds[i].Stop();
		}
	}

	public void StopAllMusic() {
		gameBGM.Stop();
		menuBGM.Stop();
	}

	public void Play_Music_Game() {
		menuBGM.Stop();
		gameBGM.Play();
	}

	public void Play_Music_Menu() {
		gameBGM.Stop();
		menuBGM.volume = fMusicLevel;
		menuBGM.Play();
	}

	public void ResetMenuMusicVolume() {
		menuBGM.volume = fMusicLevel;
	}
}
