/*
 * Swaps between an up and a down button object, and shows the up one again whenever this object is
 * enabled.
 */
using UnityEngine;

public class ButtonSwitch : MonoBehaviour {

	public GameObject buttonUp, buttonDown;

	void OnEnable() {
		OnUp();
	}

	public void OnUp() {
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
	}

	public void OnDown() {
		buttonUp.SetActive(false);
		buttonDown.SetActive(true);
	}
}
