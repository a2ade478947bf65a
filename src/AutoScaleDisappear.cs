/*
 * Each time the object is enabled, it plays its scale tween and menu sound 4. After about one
 * second it deactivates itself and rewinds the tween for the next time.
 */
using UnityEngine;

public class AutoScaleDisappear : MonoBehaviour {

	float fTimer;

	void OnEnable() {
		ResetScale();
	}

	public void ResetScale() {
		gameObject.GetComponent<TweenScale>().ResetToBeginning();
		gameObject.GetComponent<TweenScale>().enabled = true;
		fTimer = 1.0f;
		GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_MenuSound(4);
	}
	
	void Update() {
		if(fTimer <= 0.0f) {
			gameObject.SetActive(false);
			gameObject.GetComponent<TweenScale>().ResetToBeginning();
			fTimer = 1.0f;
		}
		else {
			fTimer -= Time.deltaTime;
		}
	}
}
