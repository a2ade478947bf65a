using UnityEngine;

/// <summary>
/// The truck's event trigger (the BodyTrigger child named "Event..."): reaching the finish, picking
/// up stars and touching the finish barrels, only while the truck has not crashed.
/// </summary>
public class RiderEventTrigger : MonoBehaviour {

	/// <summary>
	/// Set when the crash comes from the finish barrels, so TruckController shows no fail screen.
	/// CakeFactory clears it for each run.
	/// </summary>
	public static bool bFinishBarrel = false;

	void OnTriggerEnter(Collider obj) {
		if(TruckController.crashed) {
			return;
		}

		if(obj.tag == Tags.finish) {
			GameObject.FindGameObjectWithTag(Tags.cake).GetComponent<CakeFactory>().SetFinishStatus(true);
			GameObject.Find("FinishPoint/FireworksParent").GetComponent<FireworksStarter>().StartFireworks();
		}
		else if(obj.tag == Tags.star) {
			GameObject.FindGameObjectWithTag(Tags.cake).GetComponent<CakeFactory>().InstantiateStarBlast(obj.transform.position);
			obj.gameObject.SetActive(false);
		}
		else if(obj.tag == Tags.finishBarrel) {
			bFinishBarrel = true;
			obj.transform.parent.GetComponent<Barrel_Finish>().ExplodeAllBarrels();
		}
	}
}
