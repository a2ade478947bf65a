/*
 * Waits until the end of the frame after each enable, then moves to parentTransform's position as
 * it stands after that frame's updates.
 */
using UnityEngine;
using System.Collections;

public class SetTargetPosition : MonoBehaviour {

	public Transform parentTransform;

	void OnEnable() {
		StartCoroutine(WaitAndSetPos());
	}

	IEnumerator WaitAndSetPos() {
		yield return new WaitForEndOfFrame();
		transform.position = parentTransform.position;
	}
}
