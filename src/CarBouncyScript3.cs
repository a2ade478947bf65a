using UnityEngine;

public class CarBouncyScript3 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Same as CarBouncyScript2: height runs 1 to 1.05 over 0.2 seconds each way.
		transform.localPosition = new Vector3(transform.localPosition.x, Mathf.PingPong(Time.time / 4, 0.05f) + 1, transform.localPosition.z);
	}
}
