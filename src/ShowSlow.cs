/*
 * Shows the slow board only on levels 4 and 10, rechecked each time the object is enabled.
 */
using UnityEngine;

public class ShowSlow : MonoBehaviour
{
	public GameObject slowBoard;
	
	void OnEnable ()
	{
		if (CakeFactory.iCurrentLevel == 4 || CakeFactory.iCurrentLevel == 10)
		{
			slowBoard.SetActive(true);
		}
		else
		{
			slowBoard.SetActive(false);
		}
  }
}
