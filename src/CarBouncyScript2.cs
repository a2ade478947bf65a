using UnityEngine;

public class CarBouncyScript2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Same bob as CarBouncyScript, but raised by 1, so height runs 1 to 1.05.
		transform.localPosition = new Vector3(transform.localPosition.x, Mathf.PingPong(Time.time / 4, 0.05f) + 1, transform.localPosition.z);	
	}
}
