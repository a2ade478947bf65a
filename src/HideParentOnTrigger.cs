/*
 * Hides the parent, and with it this object, when a BodyTrigger collider enters.
 */
using UnityEngine;

public class HideParentOnTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider obj)
	{
		if(obj.tag == Tags.bodyTrigger)
		{
			transform.parent.gameObject.SetActive(false);
		}
	}
}
