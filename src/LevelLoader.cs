/*
 * Switches the level select between two sets of levels and advances to the next level from the end
 * screen. It uses components found on the objects tagged Cake and GameController.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {

	LevelData levelData;
	public GameObject leftArrow, rightArrow, levelSet_1, levelSet_2;

	void Start() {
		levelData = GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>();
	}
	
	public void LeftPressed() {
		levelSet_1.SetActive(true);
		rightArrow.SetActive(true);
		levelSet_2.SetActive(false);
		leftArrow.SetActive(false);
	}
	
	public void RightPressed() {
		levelSet_1.SetActive(false);
		rightArrow.SetActive(false);
		levelSet_2.SetActive(true);
		leftArrow.SetActive(true);
	}

	public void LoadLevel_Next() {
		// Below 19 the level is incremented and loaded. At 19 the complete status is saved, so the
		// game-complete screen shows only the first time and later presses go home.
		if(CakeFactory.iCurrentLevel < 19) {
			CakeFactory.iCurrentLevel = CakeFactory.iCurrentLevel + 1;
			levelData.LoadLevel();
			GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickLevel();
		}
		else {
			if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetGameCompleteStatus() == false) {
				GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetGameCompleteStatus(true);
				GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayGameComplete();
			}
			else {
				GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickHome();
			}
		}
	}
}
