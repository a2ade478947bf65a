/*
 * Records the local positions of the first length children and restores them, unrotated and
 * kinematic, on each later enable.
 */
using UnityEngine;

public class ResetBricks : MonoBehaviour
{
	public int length;
	private Transform[] bricks;
	private Vector3[] brickPos;
	private bool started;

  void Start()
  {
    // length must not exceed the child count.
    bricks = new Transform[length];
    brickPos = new Vector3[length];
	  for (int a = 0; a < brickPos.Length; a++)
		{
		  bricks[a] = transform.GetChild(a);
		  brickPos[a] = bricks[a].localPosition;
		}
		started = true;
	}

  void OnEnable()
  {
	  // The first OnEnable runs before Start, when the arrays are not yet built; started skips
	  // that call.
	  if (started)
	  {
	    for (int a = 0; a < brickPos.Length; a++)
		  {
		    bricks[a].rigidbody.isKinematic = true;
		    bricks[a].localEulerAngles = Vector3.zero;
		    bricks[a].localPosition = brickPos[a];
		  }
		}
  }
}
