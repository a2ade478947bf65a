/*
 * Start stores its own position as the shared explosion point and clears the barrel flag.
 * ExplodeBike then throws each part in bikeParts away from that point.
 */
using UnityEngine;

public class BreakBike : MonoBehaviour {

	public GameObject[] bikeParts;

	public static Vector3 explosionPosition;
	public static bool bBarrelExplode;

	void Start() {
		explosionPosition = transform.position;
		bBarrelExplode = false;
	}

	public void ExplodeBike() {
		for(int i = 0; i < bikeParts.Length; i++)
			bikeParts[i].GetComponent<AddExplosionForce>().BreakApart(explosionPosition);
		}
}
