/*
 * Swaps an intact barrel model for loose physics pieces when the truck's body touches it, plays a
 * particle burst and a sound, and throws the truck. Start splits the children: every child but the
 * last two is a piece, the second to last holds the particle system and the last is the intact
 * model. OnEnable puts the pieces back after a blast so the same object can be reused.
 */
using UnityEngine;

public class BarrelBlast : MonoBehaviour
{
	Transform[] tBarrelPieces;
	Vector3[] v3BarrelPiecesDefaultPos;
	ParticleSystem explosion;
	GameObject solo;
	
	bool bExploded = false;
	
	public bool finishBarrel;
	
	void Start()
	{
		// Needs at least two children, or the array size goes negative; with exactly two there are
		// no pieces.
		tBarrelPieces = new Transform[transform.childCount - 2];
		v3BarrelPiecesDefaultPos = new Vector3[tBarrelPieces.Length];
		for (int i = 0; i < tBarrelPieces.Length; i++)
		{
			tBarrelPieces[i] = transform.GetChild(i);
			v3BarrelPiecesDefaultPos[i] = tBarrelPieces[i].localPosition;
		}
		explosion = transform.GetChild(transform.childCount - 2).particleSystem;
		solo = transform.GetChild(transform.childCount - 1).gameObject;
		explosion.Stop();
		ToggleBarrel(true);
		sound = transform.GetComponent<AudioSource>();
	}
	
	void OnEnable()
	{
		if ( bExploded == true)
		{
			for (int i = 0; i < tBarrelPieces.Length; i++)
			{
				// Pieces are made kinematic before being moved back so physics does not carry them
				// off their saved local spots.
				tBarrelPieces[i].rigidbody.isKinematic = true;
				tBarrelPieces[i].localPosition = v3BarrelPiecesDefaultPos[i];
				tBarrelPieces[i].localEulerAngles = Vector3.zero;
			}
			explosion.Stop();
			bExploded = false;
			ToggleBarrel(true);
			if (finishBarrel == false) {
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
		}
	}
	
	AudioSource sound;
	
	public void Explode()
	{
		// Hands the blast point to BreakBike through static fields before the pieces are released.
		BreakBike.bBarrelExplode = true;
		BreakBike.explosionPosition = transform.position;
		ToggleBarrel(false);
		bExploded = true;
		explosion.Play();
		sound.volume = SoundControl.fSoundLevel;
		sound.Play();
		for (int i = 0; i < tBarrelPieces.Length; i++)
		{
			tBarrelPieces[i].rigidbody.isKinematic = false;
			if (finishBarrel == true) {
				tBarrelPieces[i].rigidbody.AddExplosionForce(0.1f, transform.position, 0.2f);
			} else {
				tBarrelPieces[i].rigidbody.AddExplosionForce(2f, transform.position, 1f);
			}
			
		}
		if (finishBarrel == false) {
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	void OnTriggerEnter(Collider obj)
	{
		if (obj.tag == "BodyTrigger" || obj.tag == "MonsterTruck") {
			Explode();
			GameObject.FindGameObjectWithTag("MonsterTruck").transform.Find("Body").rigidbody.AddExplosionForce(2000, transform.position, 200);
			TruckController.crash = true;
		}
	}
	
	void ToggleBarrel(bool soloStatus) {
		solo.gameObject.SetActive(soloStatus);
		explosion.Stop();
		for (int i = 0; i < tBarrelPieces.Length; i++)
		{
			tBarrelPieces[i].gameObject.SetActive(!soloStatus);
		}
	}
}
