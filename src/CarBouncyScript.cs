using UnityEngine;

public class CarBouncyScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Bobs local height between 0 and 0.05, one way every 0.2 seconds.
		transform.localPosition = new Vector3(transform.localPosition.x, Mathf.PingPong(Time.time / 4, 0.05f), transform.localPosition.z);	
	}
}
