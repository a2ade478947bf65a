using UnityEngine;

/// <summary>
/// Removes a spawned particle effect once its ParticleSystem has stopped playing.
/// </summary>
public class DestroyParticles : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		if (!gameObject.GetComponent<ParticleSystem>().isPlaying)
			Destroy(gameObject);
	}
}
