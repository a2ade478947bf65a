/*
 * When the truck's event trigger enters before any crash, shows popup 0 and adds the wall score.
 */
using UnityEngine;

public class WallBonus : MonoBehaviour {
	void OnTriggerEnter (Collider obj) {
		if (obj.tag == "BodyTrigger" && obj.name.Contains("Event") && TruckController.crashed == false) {
			GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>().ActivatePopup(0);
			GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>().IncrementCurrentScore(CakeFactory.iWallScore);
		}
	}
}
