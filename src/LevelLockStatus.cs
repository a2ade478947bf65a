/*
 * A level button that pops in with a scale tween when enabled and shrinks slightly on hover or
 * click. It loads its level only when the saved unlocked count reaches levelNumber.
 */
using UnityEngine;

public class LevelLockStatus : MonoBehaviour {

	PlayerPrefsData playerPrefsData;
	LevelData levelData;
	public int levelNumber;
	public float scaleTime, scaleDelay;

	Vector3 defaultScale, hoverScale, clickScale;

	void Start() {
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		levelData = GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>();
	}

	void OnEnable() {
		defaultScale = Vector3.one;
		hoverScale = defaultScale * 0.9f;
		clickScale = defaultScale * 0.9f;

		iTween.Stop(gameObject);
		// Starting at zero width and height lets the easeOutBack tween grow the button to full
		// size after scaleDelay plus a small offset.
		transform.localScale = new Vector3(0, 0, 1);
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", scaleTime, "easeType", "easeOutBack", "delay", scaleDelay + 0.01f));
	}

	public void HoverOut() {
		iTween.ScaleTo(gameObject, defaultScale, 0.2f);
	}

	public void HoverIn() {
		iTween.ScaleTo(gameObject, hoverScale, 0.2f);
	}

	public void Click() {
		iTween.ScaleTo(gameObject, clickScale, 0.2f);
	}

	public void LoadLevel() {
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetUnlockedLevelCount() >= levelNumber) {
			CakeFactory.iCurrentLevel = levelNumber;
			LoadLevelForSure();
		}
	}

	/// <summary>
	/// Unlike LoadLevel, this neither checks the unlock count nor sets CakeFactory.iCurrentLevel,
	/// so that value must already hold the wanted level.
	/// </summary>
	public void LoadLevelForSure() {
		GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickLevel();
		levelData.LoadLevel();
	}
}
