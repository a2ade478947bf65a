/*
 * On enable, decides whether the garage button blinks and whether a bike-ready badge shows. It
 * sets the static bGarage1 and bGarage2 flags, which PlayerSelection reads and clears so the
 * garage opens on a given bike. Update then alternates the normal and blink objects.
 */
using UnityEngine;

public class GarageBlink : MonoBehaviour {

	public GameObject normal, blink, bikeReady;
	public static bool bGarage1, bGarage2;
	public bool levelFail;

	bool blinkNow, blinkOn;
	int extra;
	float timer;

	void OnEnable() {
		normal.SetActive(true);
		blink.SetActive(false);

		if(!levelFail) {
			// Outside a failed level the thresholds drop by one, so blinking starts at level 13
			// instead of 14 and at 6 instead of 7.
			extra = -1;
		}
		else {
			extra = 0;
		}

		if(CakeFactory.iCurrentLevel >= 14 + extra && CakeFactory.iSelectedRider != 2) {
			blinkNow = true;
			bGarage2 = true;
		}
		else if(CakeFactory.iCurrentLevel >= 7 + extra && CakeFactory.iSelectedRider == 0) {
			bGarage1 = true;
			blinkNow = true;
		}
		else {
			blinkNow = false;
		}

		if(!levelFail) {
			// Each bike's ready flag is saved once it is set, so its badge shows only the first
			// time that bike is unowned and affordable. Bike 1 is checked before bike 2.
			if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetBikeReadyStatus_1() == false
				&& GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetRiderOwnedStatus(1) == false
				&& GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetTotalMoney() >= PlayerSelection.iBikePrice[1]) {
				bGarage1 = true;
				bikeReady.SetActive(true);
				GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetBikeReadyStatus_1(true);
			}
			else if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetBikeReadyStatus_2() == false
				&& GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetRiderOwnedStatus(2) == false
				&& GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetTotalMoney() >= PlayerSelection.iBikePrice[2]) {
				bGarage2 = true;
				bikeReady.SetActive(true);
				GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetBikeReadyStatus_2(true);
			}
			else {
				bikeReady.SetActive(false);
			}
		}
	}

	void Update() {

		if(blinkNow) {
			timer -= Time.deltaTime;

			if(timer <= 0.0f) {
				// Each blink phase lasts 0.6 seconds.
				timer = 0.6f;

				if(blinkOn) {
					normal.SetActive(true);
					blink.SetActive(false);
					blinkOn = false;
				}
				else {
					normal.SetActive(false);
					blink.SetActive(true);
					blinkOn = true;
				}
			}
		}
	}
}
