/*
 * Shows the new-stunt notice the first time it is enabled at level 6; the static flag then keeps
 * it hidden on later enables.
 */
using UnityEngine;

public class UnlockStunt : MonoBehaviour {

	static bool stuntUnlocked = false;
	public GameObject newStunt;
	
	void Awake() {
		newStunt.SetActive(false);
	}

	void OnEnable() {
		if(CakeFactory.iCurrentLevel == 6 && !stuntUnlocked) {
			newStunt.SetActive(true);
			stuntUnlocked = true;
		}
		else {
			newStunt.SetActive(false);
		}
	}
}
