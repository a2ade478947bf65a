/*
 * When the truck or its body trigger enters, releases the wall's bricks to physics by making them
 * non-kinematic and plays an impact sound at a random pitch. With BrickSetted on, the brick list
 * is refilled from every grandchild in order instead of using the inspector array.
 */
using UnityEngine;

public class SetWallPhysics : MonoBehaviour {

	public Rigidbody[] bricks;
	public bool BrickSetted = false;
	/// <summary>
	/// Static, so the half-second sound cooldown is shared by all walls; it counts down by the
	/// frame delta on each trigger entry.
	/// </summary>
	private static float soundTimer = 0;
	void OnTriggerEnter(Collider obj)
	{
	  if(obj.tag == Tags.monsterTruck || obj.tag == Tags.bodyTrigger)
	  {
	    if (!BrickSetted)
	    {    
  	    for (int a = 0; a < bricks.Length; a++)
  		  {
  		    bricks[a].isKinematic = false;
	      }
	    }
	    else
	    {
	      int count = 0;
        // bricks needs at least one slot per grandchild.
        for (int i = 0; i < transform.childCount; i++)
        {
          for (int j = 0; j < transform.GetChild(i).childCount; j++)
          {
            bricks[count] = transform.GetChild(i).GetChild(j).GetComponent<Rigidbody>();
            bricks[count].isKinematic = false;
            count++;
          }
        }
	    }
	    if (soundTimer <= 0.0f)
	    {
		GetComponent<AudioSource>().volume = SoundControl.fSoundLevel;
		GetComponent<AudioSource>().pitch = Random.Range(0.7f, 1.0f);
	    GetComponent<AudioSource>().Play();
	      soundTimer = 0.5f;
	    }
	  }
	  
	  if (soundTimer > 0.0f)
	    soundTimer -= Time.deltaTime;
	}
}
