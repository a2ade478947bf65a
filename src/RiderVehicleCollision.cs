/*
 * When the rider hits an obstacle or a blast, sets the crash flag if no crash has happened yet and
 * passes the hit object's name to CakeFactory for death achievements.
 */
using UnityEngine;

public class RiderVehicleCollision : MonoBehaviour 
{
  private CakeFactory cakeFactory;

  void Start ()
  {
    cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
  }

	void OnCollisionEnter(Collision obj)
	{
	  if(obj.gameObject.tag == Tags.obstacle || obj.gameObject.tag == Tags.blast)
	  {
		  if (!TruckController.crashed)
        TruckController.crash = true;
		  if (obj.gameObject.tag == Tags.ground || obj.gameObject.name.Contains("Ramp"))
		    TruckController.breakTruck = false;
	    cakeFactory.DeathAchievements(obj.gameObject.name);
	  }
	}
}
