/*
 * On each enable, shows the left props when the object's local yaw is exactly zero and the right
 * props for any other yaw.
 */
using UnityEngine;

public class CliffPropsDisplay : MonoBehaviour {
	public GameObject propsL;
	public GameObject propsR;
	
	void OnEnable()
	{
		if (transform.localEulerAngles.y == 0.0f)
		{
			propsL.SetActive(true);
			propsR.SetActive(false);
		}
		else
		{
			propsL.SetActive(false);
			propsR.SetActive(true);
		}
	}
	
	void Update()
	{
	}
}
