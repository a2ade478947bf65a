/*
 * Turns a part into a physics body thrown from explosionPos with force 450 within radius 200, then
 * reparents it under the MonsterTruck-tagged object.
 */
using UnityEngine;

public class AddExplosionForce : MonoBehaviour {

	public void BreakApart(Vector3 explosionPos) {
		if(!rigidbody) {
			gameObject.AddComponent("Rigidbody");
		}
		gameObject.AddComponent("BoxCollider");
		rigidbody.AddExplosionForce(450, explosionPos, 200);
		transform.parent = GameObject.FindGameObjectWithTag("MonsterTruck").transform;
	}
}
