/*
 * Emits dust from the first child's particle system at 17 per second only while inside a DustArea
 * trigger and while the shared emitDust switch is on; otherwise emission is zero.
 */
using UnityEngine;

public class DustEmitter : MonoBehaviour
{
  /// <summary>
  /// Static, so one switch covers every emitter; each Start resets it to false.
  /// </summary>
  public static bool emitDust;
	private bool entered;
	private ParticleSystem particles;
	
	// Use this for initialization
	void Start ()
	{
	  emitDust = false;
	  entered = false;
    particles = transform.GetChild(0).particleSystem;
    particles.emissionRate = 0.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  if (emitDust && entered)
    {
      particles.emissionRate = 17;
    }
    else
    {
      particles.emissionRate = 0;
	  }
	}
	
	void OnTriggerEnter (Collider obj)
	{
		if (obj.tag == "DustArea")
		{
		  entered = true;
		}
	}
	
	void OnTriggerExit (Collider obj)
	{
		if (obj.tag == "DustArea")
		{
		  entered = false;
		}
	}
}
