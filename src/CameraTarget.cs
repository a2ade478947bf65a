/*
 * Drives the main camera's SmoothFollow distance and height, and the camera's yaw, through timed
 * coroutines. The targets come from trigger volumes, the crash state and public calls made by
 * other scripts. Each move samples the current values once and interpolates toward fixed targets,
 * so a later move starts from wherever an earlier one left the camera. Two flags coordinate
 * overlapping moves: bCrashCam stops moves begun before a crash, and breakCoroutine lets
 * StuntStartCamera cut off a running move. After a crash, the stunt swing hands over to
 * NormalCamera when it finishes.
 */
using UnityEngine;
using System.Collections;

public class CameraTarget : MonoBehaviour
{
	private Transform tBike;
	private bool bSecondChange;
	private bool bCrashCam;
	private SmoothFollow scriptSmoothFollow;
	public static Vector3 v3InitialPosition;
	public static bool bDisableGameBGM;
	/// <summary>
	/// Set by StuntStartCamera to ask a running CameraMove or CameraMoveSlow to stop; whichever one
	/// sees it first clears it.
	/// </summary>
	private bool breakCoroutine;
	
	// Use this for initialization
	void Start ()
	{
		bSecondChange = false;
		scriptSmoothFollow = Camera.main.GetComponent<SmoothFollow>();
		
		SetCameraPosition();
	}
	
	void Update ()
	{
		if (TruckController.crashed && !bCrashCam)
		{
			bCrashCam = true;
			// bCrashCam makes this fire once per crash, and it also stops any CameraMove or
			// CameraMoveSlow that was running before the crash on their next frame.
			StartCoroutine(CameraStunt(new Vector3(0.0f, 0.2f, 0.0f), 15, 4, 5, 0.8f));
		}
	}
	
	void OnTriggerEnter (Collider obj)
	{
		// Each CameraChange volume fires once because it is deactivated below. Mid volumes leave
		// bSecondChange alone, while the others alternate between a wide 30/5 view and a 25/4 view
		// and reset the time scale to 1.
		if (obj.tag == "CameraChange" && !TruckController.crashed)
		{
			if (obj.name.Contains("Mid"))
			{
				StartCoroutine(CameraMove(25, 4, 10));
			}
			else if (bSecondChange)
			{
				Time.timeScale = CakeFactory.fDefaultTimeScale = 1;
				StartCoroutine(CameraMove(25, 4, 5));
				bSecondChange = false;
			}
			else
			{
				Time.timeScale = CakeFactory.fDefaultTimeScale = 1;
				StartCoroutine(CameraMove(30, 5, 10));
				bSecondChange = true;
			}
			
			obj.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Aims 0.2 short of CamDist because Lerp only approaches its target; without that offset the
	/// distance would never drop below CamDist and the loop would not end.
	/// </summary>
	IEnumerator CameraZoomIn(float CamDist)
	{
		while (scriptSmoothFollow.distance > CamDist)
		{
			scriptSmoothFollow.distance = Mathf.Lerp(scriptSmoothFollow.distance, CamDist - 0.2f, Time.deltaTime * 2);
			yield return null;
		}
	}
	
	IEnumerator CameraMove (float camDist, float camHeight, float camRot)
	{
		float t = 0.0f;
		float tempTime = 0.0f;
		float iniDist = scriptSmoothFollow.distance;
		float iniHeight = scriptSmoothFollow.height;
		float iniRot = Camera.main.transform.eulerAngles.y;
		// Remembers whether this move began after the crash, so a crash-time move such as the
		// NormalCamera call from CameraStunt is not cut off by bCrashCam.
		bool bAfterCrash = bCrashCam;
		yield return new WaitForEndOfFrame();
		// The moves already running have seen a break request by now; it is not meant for this one.
		breakCoroutine = false;
		while (t < 1.0f)
		{
			tempTime += Time.deltaTime;
			t = tempTime / 0.8f;
			// t runs from 0 to 1 over 0.8 s; distance and height use t*2 and Lerp clamps, so they
			// settle at 0.4 s while yaw keeps easing until 0.8 s. At 0.2 s t is 0.25: distance is
			// halfway and SmoothStep has turned yaw about 16% of the way.
			scriptSmoothFollow.distance = Mathf.Lerp(iniDist, camDist, t * 2);
			scriptSmoothFollow.height = Mathf.Lerp(iniHeight, camHeight, t * 2);
			Camera.main.transform.eulerAngles = new Vector3(
				Camera.main.transform.eulerAngles.x,
				Mathf.SmoothStep(iniRot, camRot, t),
				Camera.main.transform.eulerAngles.z);
			if (bCrashCam && !bAfterCrash)
			  yield break;
			else if (breakCoroutine)
			{
			  breakCoroutine = false;
			  break;
			}
			yield return null;
		}
	}
	
	IEnumerator CameraMoveSlow (float camDist, float camHeight, float camRot)
	{
		float t = 0.0f;
		float tempTime = 0.0f;
		float iniDist = scriptSmoothFollow.distance;
		float iniHeight = scriptSmoothFollow.height;
		float iniRot = Camera.main.transform.eulerAngles.y;
		yield return new WaitForEndOfFrame();
		while (t < 1.0f)
		{
			tempTime += Time.deltaTime;
			t = tempTime / 1f;
			scriptSmoothFollow.distance = Mathf.Lerp(iniDist, camDist, t);
			scriptSmoothFollow.height = Mathf.Lerp(iniHeight, camHeight, t);
			Camera.main.transform.eulerAngles = new Vector3(
				Camera.main.transform.eulerAngles.x,
				Mathf.SmoothStep(iniRot, camRot, t),
				Camera.main.transform.eulerAngles.z);
			// Unlike CameraMove, this stops whenever bCrashCam is set, even if it started after
			// the crash.
			if (bCrashCam)
			  yield break;
			else if (breakCoroutine)
			{
			  breakCoroutine = false;
			  break;
			}
			yield return null;
		}
	}
	
	IEnumerator CameraStunt (Vector3 newPos, float camDist, float camHeight, float camRot, float duration)
	{
		float t = 0.0f;
		float tempTime = 0.0f;
		float iniDist = scriptSmoothFollow.distance;
		float iniHeight = scriptSmoothFollow.height;
		
		// eulerAngles reports yaw in 0..360, so from a yaw of 350 a target of 5 becomes 365 and
		// the camera turns 15 degrees instead of swinging back through 345.
		if (Camera.main.transform.eulerAngles.y > 300.0f)
		  camRot += 360.0f;
		
		float iniRot = Camera.main.transform.eulerAngles.y;
		while (t < 1.0f)
		{
			tempTime += Time.deltaTime;
			t = tempTime / duration;
			scriptSmoothFollow.distance = Mathf.Lerp(iniDist, camDist, t);
			scriptSmoothFollow.height = Mathf.Lerp(iniHeight, camHeight, t);
			Camera.main.transform.eulerAngles = new Vector3(
				Camera.main.transform.eulerAngles.x,
				Mathf.SmoothStep(iniRot, camRot, t),
				Camera.main.transform.eulerAngles.z);
			yield return null;
		}
		// Runs only after the full duration, so the normal view follows the finished stunt swing.
		NormalCamera();
	}
	
	public void SetCameraPosition ()
	{
	}
	
	public void LevelEndCamera()
	{
	   if (CakeFactory.iCurrentLevel == 14 || CakeFactory.iCurrentLevel == 15 || 
	      CakeFactory.iCurrentLevel == 16 || CakeFactory.iCurrentLevel == 18)
		    StartCoroutine(CameraMoveSlow(10, 3, -45));
		else
		    StartCoroutine(CameraMoveSlow(8, 1.5f, -45));
	}
	
	public void StuntStartCamera()
	{
	  // Stops the move already running on its next frame, so the two do not both write the camera
	  // each frame.
	  breakCoroutine = true;
	  StartCoroutine(CameraMove(20, 5, 10));
	}
	
	public void StuntEndCamera()
	{
		StartCoroutine(CameraMove(30, 5, 10));
	}
	
	public void NormalCamera()
	{
		StartCoroutine(CameraMove(25, 4, 15));
	}
	
	/// <summary>
	/// Snaps the values instantly with no interpolation and makes this object the follow target.
	/// </summary>
	public void SetInitialCamera()
	{
		Camera.main.GetComponent<SmoothFollow>().target = transform;
		Time.timeScale = CakeFactory.fDefaultTimeScale = 1;
		Camera.main.GetComponent<SmoothFollow>().distance = 25;
		Camera.main.GetComponent<SmoothFollow>().height = 6;
		Camera.main.transform.eulerAngles = new Vector3(0, 32, 0);
	}
	
	public void SetReadyCamera()
	{
		Camera.main.GetComponent<SmoothFollow>().target = transform;
		StartCoroutine(CameraMove(20, 2, 65));
	}
	
	public void SetScrollCamera()
	{
		StartCoroutine(CameraMove(40, 3, 30));
	}
}
