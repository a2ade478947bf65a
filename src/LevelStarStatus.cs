/*
 * Shows a level's earned star. A plain star turns its texture on or off by whether the saved star
 * count reaches starNumber. A lock variant (isLock) hides itself and shows otherStar once the star
 * is earned, and does the reverse otherwise.
 */
using UnityEngine;

public class LevelStarStatus : MonoBehaviour {

	PlayerPrefsData playerPrefsData;

	public bool isLock;
	public int levelNumber, starNumber;

	public GameObject otherStar;

	void OnEnable() {
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetLevelStarCount(levelNumber) >= starNumber) {
			if(isLock == false)
				gameObject.GetComponent<UITexture>().enabled = true;
			else {
				gameObject.SetActive(false);
				otherStar.SetActive(true);
			}
		}
		else {
			if(isLock == false)
				gameObject.GetComponent<UITexture>().enabled = false;
			else {
				gameObject.SetActive(true);
				otherStar.SetActive(false);
			}
		}
	}
}
