/*
 * Runs the garage screen, where the player browses three bikes, buys them with saved money and
 * picks one to ride. NextRider and PrevRider move iCurRiderCount, and SwitchRider rebuilds the
 * model, specs, price and buttons from bOwned and CakeFactory.iSelectedRider. SelectRider commits
 * an owned bike and sets the truck speed, and Buy deducts the price, records ownership and saves.
 * OnEnable uses the GarageBlink flags to open on a newly affordable bike.
 */
using UnityEngine;
using System.Collections;

public class PlayerSelection : MonoBehaviour {

	private const string currency = "";
	public GameObject[] trucks;
	public UITexture riderLeft, riderRight, bikePriceTxt;
	public GameObject[] bikeSpecs;
	public UILabel totalMoney, bikePrice;
	public GameObject buyButton, selectedImg, ownedImg, selectButton, playButton, lockImg, noMoney;
	public GameObject fireworksL, fireworksR;

	int iCurRiderCount;

	bool[] bOwned = new bool[3];
	/// <summary>
	/// Static so GarageBlink can compare saved money against the prices; the values are filled in
	/// Start and stay zero until then.
	/// </summary>
	public static int[] iBikePrice = new int[3];
	int iCharCount = 3;

	private PlayerPrefsData playerPrefsData;
	private SoundControl soundControl;

	public Animation char1, char2, char3;

	void Start () {
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		totalMoney.text = "" + playerPrefsData.GetTotalMoney();
		iBikePrice[0] = 0;
		iBikePrice[1] = 100;
		iBikePrice[2] = 200;

		for(int i = 0; i < iCharCount; i++) {
			bOwned[i] = playerPrefsData.GetRiderOwnedStatus(i);
		}

		buyButton.SetActive(false);
		selectedImg.SetActive(false);
		ownedImg.SetActive(true);
		selectButton.SetActive(true);
		playButton.SetActive(false);
		lockImg.SetActive(false);
	}

	void OnEnable() {
		// Fetched again here because OnEnable can run before Start, where the field is first
		// assigned.
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();

		// The selection is cleared and the index is set one below the target so that NextRider
		// lands on it: 1 leads to bike 2 and 0 to bike 1.
		if(GarageBlink.bGarage2 == true) {
			CakeFactory.iSelectedRider = -1;
			iCurRiderCount = 1;
			NextRider();
			playButton.SetActive(false);
		}
		else if(GarageBlink.bGarage1 == true) {
			CakeFactory.iSelectedRider = -1;
			iCurRiderCount = 0;
			NextRider();
			playButton.SetActive(false);
		}
		else {
			buyButton.SetActive(false);
			selectedImg.SetActive(true);
			ownedImg.SetActive(false);
			selectButton.SetActive(false);
			playButton.SetActive(true);
			lockImg.SetActive(false);

			// With no rider selected, starting at 1 and calling PrevRider shows bike 0 with the
			// select button.
			if(CakeFactory.iSelectedRider == -1) {
				iCurRiderCount = 1;
				PrevRider();
				buyButton.SetActive(false);
				selectedImg.SetActive(false);
				ownedImg.SetActive(true);
				selectButton.SetActive(true);
				playButton.SetActive(false);
				lockImg.SetActive(false);
			}
			else {
				// Re-selects the bike at the index kept from the last visit, if it is owned, which
				// also replays the fireworks and sets the truck speed.
				SelectRider();
			}
	
			if(iCurRiderCount == 0) {
				riderLeft.enabled = false;
				riderRight.enabled = true;
			}
			else if(iCurRiderCount == (iCharCount - 1)) {
				riderLeft.enabled = true;
				riderRight.enabled = false;
			}
			else {
				riderLeft.enabled = true;
				riderRight.enabled = true;
			}
		}

		// Cleared so that a later visit opens normally unless GarageBlink sets the flags again.
		GarageBlink.bGarage1 = GarageBlink.bGarage2 = false;
	}

	void Update() {
	}

	public void NextRider() {
		if(iCurRiderCount < (iCharCount-1)) {
			iCurRiderCount++;
			SwitchRider();
			riderLeft.enabled = true;
			if(iCurRiderCount >= (iCharCount-1)) {
				riderRight.enabled = false;
			}
		}
		bikePrice.text = "" + iBikePrice[iCurRiderCount];
	}

	public void PrevRider() {
		if(iCurRiderCount > 0) {
			iCurRiderCount--;
			SwitchRider();
			riderRight.enabled = true;
			if(iCurRiderCount <= 0) {
				riderLeft.enabled = false;
			}
		}
		bikePrice.text = "" + iBikePrice[iCurRiderCount];
	}

	void SwitchRider() {
		fireworksL.SetActive(false);
		fireworksR.SetActive(false);
		char1.Stop();
		char2.Stop();
		char3.Stop();
		// Drops the display from y 1002 to 999.65 over 0.4 seconds, so each bike change slides in.
		transform.position = new Vector3(transform.position.x, 1002, transform.position.z);
		iTween.MoveTo(gameObject, iTween.Hash("y", 999.65f, "time", 0.4f, "easeType", iTween.EaseType.easeOutQuart));
		for(int i = 0; i < iCharCount; i++) {
			trucks[i].SetActive(false);
		}

		trucks[iCurRiderCount].SetActive(true);
		SwitchSpecs(iCurRiderCount);
		noMoney.SetActive(false);
		bikePrice.gameObject.SetActive(true);
		buyButton.SetActive(false);
		bikePriceTxt.enabled = true;
		ownedImg.SetActive(false);
		selectedImg.SetActive(false);
		selectButton.SetActive(false);
		lockImg.SetActive(true);
		// The button state follows three cases: the selected bike offers Play, an owned bike
		// offers Select, and any other bike offers Buy with the lock and price shown.
		if(CakeFactory.iSelectedRider == iCurRiderCount) {
			selectedImg.SetActive(true);
			lockImg.SetActive(false);
			playButton.SetActive(true);
			bikePrice.gameObject.SetActive(false);
		}
		else if(bOwned[iCurRiderCount]) {
			ownedImg.SetActive(true);
			selectButton.SetActive(true);
			lockImg.SetActive(false);
			bikePrice.gameObject.SetActive(false);
		}
		else {
			buyButton.SetActive(true);
		}

		if(iCurRiderCount == 0) {
			riderLeft.enabled = false;
			riderRight.enabled = true;
			bikePrice.gameObject.SetActive(false);
		}
		else if(iCurRiderCount == (iCharCount - 1)) {
			riderLeft.enabled = true;
			riderRight.enabled = false;
		}
		else {
			riderLeft.enabled = true;
			riderRight.enabled = true;
		}
	}

	// SELECT RIDER
	public void SelectRider() {
		// Unowned bikes are ignored, which is why Buy sets bOwned before calling this.
		if(bOwned[iCurRiderCount]) {
			StartCoroutine(BoughtFireworks());
			selectButton.SetActive(false);
			playButton.SetActive(true);
			selectedImg.SetActive(true);
			buyButton.SetActive(false);
			ownedImg.SetActive(false);
			bikePrice.gameObject.SetActive(false);
			CakeFactory.iSelectedRider = iCurRiderCount;
			GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().SetTruckSpeed(CakeFactory.iSelectedRider);
			soundControl.Play_MenuSound(3);
		}
	}

	public void Buy() {
		// A price equal to the total is enough, so 100 money buys bike 1 and leaves 0; otherwise
		// the no-money notice shows.
		if(iBikePrice[iCurRiderCount] <= playerPrefsData.GetTotalMoney()) {
			lockImg.SetActive(false);
			playerPrefsData.IncrementTotalMoney(-iBikePrice[iCurRiderCount]);
			bOwned[iCurRiderCount] = true;
			buyButton.SetActive(false);
			ownedImg.SetActive(true);
			SelectRider();
			totalMoney.text = "" + playerPrefsData.GetTotalMoney();
			playerPrefsData.SetRiderOwnedStatus(iCurRiderCount, true);
			playerPrefsData.Save();
		}
		else {
			noMoney.SetActive(true);
		}
	}

	public void ResetRider() {
		iCurRiderCount = CakeFactory.iSelectedRider;

		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().SetTruckSpeed(iCurRiderCount);
	}

	void SwitchSpecs(int index) {
		bikeSpecs[0].SetActive(false);
		bikeSpecs[1].SetActive(false);
		bikeSpecs[2].SetActive(false);
		bikeSpecs[index].SetActive(true);
	}

	IEnumerator BoughtFireworks() {
		fireworksL.SetActive(true);
		fireworksR.SetActive(true);
		// Idle plays first and Wave then replaces it, since Animation.Play stops other clips on
		// the same layer by default.
		char1.Play("Idle");
		char2.Play("Idle");
		char3.Play("Idle");
		char1.Play("Wave");
		char2.Play("Wave");
		char3.Play("Wave");
		yield return null;
	}
}
