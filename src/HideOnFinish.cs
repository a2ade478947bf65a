/*
 * Deactivates its object on any frame while the shared static bHideObstacles flag is set.
 */
using UnityEngine;

public class HideOnFinish : MonoBehaviour {
	public static bool bHideObstacles = false;
	
	void Update()
	{
		if (bHideObstacles)
			gameObject.SetActive(false);
	}
}
