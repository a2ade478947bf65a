using UnityEngine;

public class TestMovement : MonoBehaviour {

	public Rigidbody backWheelL;
	public Rigidbody backWheelR;

	public Rigidbody frontWheelL;
	public Rigidbody frontWheelR;
	
	public float speed  = 50;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKey(KeyCode.I))
		{
		
			// VelocityChange ignores mass, and scaling by deltaTime keeps the spin-up at about
			// speed per second.
			backWheelL.AddTorque(0,0,-speed * Time.deltaTime,ForceMode.VelocityChange);
			backWheelR.AddTorque(0,0,-speed * Time.deltaTime,ForceMode.VelocityChange);
		}
	}
}
