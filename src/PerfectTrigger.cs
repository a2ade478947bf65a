/*
 * Marks a perfect landing on CakeFactory when a collider whose name contains Wheel enters before a
 * crash, then disables itself so it counts once per activation.
 */
using UnityEngine;

public class PerfectTrigger : MonoBehaviour
{
  private CakeFactory cakeFactory;
  
	// Use this for initialization
	void Start ()
	{
	  cakeFactory = GameObject.FindGameObjectWithTag ("Cake").GetComponent<CakeFactory> ();
	}
	
	void OnTriggerEnter (Collider obj) {
	  if (obj.name.Contains ("Wheel") && !TruckController.crashed)
    {
      cakeFactory.SetPerfectLandStatus (true);
	    gameObject.SetActive (false);
	  }
	}
}
