/*
 * Moves the level camera along iTween paths named from the level number. SetPath starts a timed
 * move along "Path" plus the level, with CameraReady as its completion callback. It then calls
 * ReadyToPlay at once, which stops that move and hands the camera to the scroll bar. From then on,
 * ScrollCamera places the camera along "PathScroll" plus the level, driven by the bar value.
 */
using UnityEngine;

public class CameraLust : MonoBehaviour {

	public GameObject camSkip, camScroll;
	public static bool bReady;
	string path, pathScroll;

	bool endAnim;
	float fPercent;

	void OnEnable() {
		bReady = false;
		fPercent = 0.0f;
	}

	public void ScrollCamera() {
		if(bReady) {
			// The value is inverted, so the bar's starting value of 1 from SetPath maps to the
			// path start; a value of 0.25 places the camera 75 percent along.
			fPercent = 1.0f - camScroll.transform.GetChild(0).GetComponent<UIScrollBar>().value;
			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);
		}
	}

	public void ReadyToPlay() {
		if(bReady == false) {
			bReady = true;
			GameObject truck = GameObject.FindGameObjectWithTag("MonsterTruck");
			truck.transform.Find("Body/CameraTarget").GetComponent<CameraTarget>().SetScrollCamera();
			iTween.Stop(gameObject);
			TruckController.isReady = true;
			camSkip.SetActive(false);
			camScroll.SetActive(true);
			fPercent = 0.0f;

			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);
		}
	}

	public void CameraReady() {
		if(bReady == false) {
			bReady = true;
			GameObject truck = GameObject.FindGameObjectWithTag("MonsterTruck");
			truck.transform.Find("Body/CameraTarget").GetComponent<CameraTarget>().SetScrollCamera();
			TruckController.isReady = true;
			camSkip.SetActive(false);
			camScroll.SetActive(true);
			fPercent = 0.0f;

			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);
		}
	}

	public void SetPath(int levelNum, Vector3 position) {
		CameraTarget.bDisableGameBGM = false;
		camScroll.SetActive(false);
		camScroll.transform.GetChild(0).GetComponent<UIScrollBar>().value = 1.0f;
		path = "Path" + levelNum;
		pathScroll = "PathScroll" + levelNum;
		Vector3[] path1 = iTweenPath.GetPath(path);

		iTween.Stop(gameObject);
		transform.position = path1[0];
		// Duration grows with the level: level 5 gives 15.5 + 5 * 0.6 = 18.5 seconds.
		iTween.MoveTo(gameObject, iTween.Hash("path", path1, "time", 15.5f + levelNum * 0.6f, "oncomplete", "CameraReady", "easetype", iTween.EaseType.linear));
		camSkip.SetActive(true);
		ReadyToPlay();
	}
}
