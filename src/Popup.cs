/*
 * Plays its scale and position tweens whenever enabled and hides itself once a crash is flagged.
 * DisableGameObject rewinds both tweens so the next enable starts from the beginning.
 */
using UnityEngine;

public class Popup : MonoBehaviour {
	
	// Update is called once per frame
	void Update ()
	{
		if (TruckController.crashed)
		  DisableGameObject ();
	}

  void OnEnable ()
  {
    gameObject.GetComponent<TweenScale>().enabled = true;
    gameObject.GetComponent<TweenPosition>().enabled = true;
  }

	public void DisableGameObject()
	{
	  gameObject.SetActive (false);
		gameObject.GetComponent<TweenScale>().ResetToBeginning();
    gameObject.GetComponent<TweenPosition>().ResetToBeginning();
	}
}
