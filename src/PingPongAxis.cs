/*
 * Oscillates the object along one local axis around its starting position: iAxis 0, 1 or 2 picks
 * x, y or z, and any other value leaves it still.
 */
using UnityEngine;

public class PingPongAxis : MonoBehaviour
{
	public int iAxis;
	public float speed = 1.0f;
	public int direction = 1;
	public float pingPongLength;
	private Vector3 defaultPos;
	
	// Use this for initialization
	void Start ()
	{
		defaultPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  switch (iAxis)
	  {
	    case 0:
	      // PingPong bounces between 0 and pingPongLength, and direction sets which side of the
	      // start it swings to. With speed 2 and length 3, at time 2 the input is 4, giving an
	      // offset of 2.
	      transform.localPosition = new Vector3 (
	        defaultPos.x + (direction * Mathf.PingPong(Time.time * speed, pingPongLength)),
	        defaultPos.y,
	        defaultPos.z
	        );
	      break;
	    case 1:
	      transform.localPosition = new Vector3 (
	        defaultPos.x,
	        defaultPos.y + (direction * Mathf.PingPong(Time.time * speed, pingPongLength)),
	        defaultPos.z
	        );
	      break;
	    case 2:
	      transform.localPosition = new Vector3 (
	        defaultPos.x,
	        defaultPos.y,
	        defaultPos.z + (direction * Mathf.PingPong(Time.time * speed, pingPongLength))
	        );
	      break;
	  }
	}
}
