/*
 * Toggles the UITexture every blinkTimer seconds; fTimer starts at zero, so the first toggle
 * happens on the first frame.
 */
using UnityEngine;

public class BlinkUITexture : MonoBehaviour {

	float fTimer;
	public float blinkTimer = 0.5f;

	void Update() {
		fTimer -= Time.deltaTime;
		if(fTimer <= 0.0f) {
			gameObject.GetComponent<UITexture>().enabled = !gameObject.GetComponent<UITexture>().enabled;

			fTimer = blinkTimer;
		}

	}
}
