/*
 * After StartFireworks, turns on paired left and right firework emitters one pair every half
 * second; StopFireworks cancels the sequence and silences them all.
 */
using UnityEngine;
using System.Collections;

public class FireworksStarter : MonoBehaviour
{
	public ParticleEmitter[] leftFireworks;
	public ParticleEmitter[] rightFireworks;
	
	// Use this for initialization
	void Start ()
	{
		// Indexes rightFireworks by the left array's length, so it needs at least as many entries.
		for (int a = 0; a < leftFireworks.Length; a++)
		{
			leftFireworks[a].emit = false;
			rightFireworks[a].emit = false;
		}
	}
	
	public void StartFireworks ()
	{
		StartCoroutine(FireworksDisplay());
	}
	
	public void StopFireworks ()
	{
		StopAllCoroutines();
		for (int a = 0; a < leftFireworks.Length; a++)
		{
			leftFireworks[a].emit = false;
			rightFireworks[a].emit = false;
		}
	}
	  
	IEnumerator FireworksDisplay ()
	{
		for (int i = 0; i < leftFireworks.Length; i++)
		{
			leftFireworks[i].emit = true;
			rightFireworks[i].emit = true;
			yield return new WaitForSeconds(0.5f);
		}
	}
}
