/*
 * Once the saved unlocked count reaches levelNumber, shows the level's icon and hides the lock
 * overlay (isLock); below that count it does the reverse.
 */
using UnityEngine;

public class LevelLockSwitch : MonoBehaviour {

	public bool isLock;
	public GameObject icon;
	public int levelNumber;

	void OnEnable() {
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetUnlockedLevelCount() >= levelNumber) {
			if(isLock) {
				icon.SetActive(true);
				gameObject.SetActive(false);
			}
			else {
				icon.SetActive(true);
			}
		}
		else {
			if(isLock) {
				icon.SetActive(false);
				gameObject.SetActive(true);
			}
			else {
				icon.SetActive(false);
			}
		}
		
	}
}
