/*
 * Explodes every direct child's BarrelBlast; each child must carry one.
 */
using UnityEngine;

public class Barrel_Finish : MonoBehaviour {
	public void ExplodeAllBarrels() {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild(i).GetComponent<BarrelBlast>().Explode();
		}
	}
}
