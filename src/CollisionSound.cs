using UnityEngine;

public class CollisionSound : MonoBehaviour
{
	//bool for not playing the effect after the delegate has been killed.
	public static bool bPlaySound = false;
	public GameObject effect;
	//temp storage for the effect to use and then destroy
	GameObject particles;
	//timer to prevent random play
	public static float fTimer = 0.0f;
	
	void Update ()
	{
		// The shared timer falls by a quarter of elapsed time, so a 1.0 cooldown lasts about 4
		// seconds.
		fTimer = fTimer - Time.deltaTime/4;
	}
	
	void OnCollisionEnter(Collision obj)
	{
		// Spawns an effect on every collision; only the sound is limited by the timer.
		particles = Instantiate(effect, obj.contacts[0].point,
		                        Quaternion.identity) as GameObject;
		particles.transform.LookAt(transform.position);
		particles.transform.eulerAngles += new Vector3(-90.0f, 0.0f, 0.0f);
		if (bPlaySound && fTimer <= 0.0f)
		{
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_Bones();
			fTimer = 1.0f;
		}
	}
}
