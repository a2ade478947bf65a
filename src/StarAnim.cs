/*
 * On enable, hides and rewinds all three stars. It then scales in the first iStars of them, capped
 * at 3, and spawns a blast effect at each in turn.
 */
using UnityEngine;
using System.Collections;

public class StarAnim : MonoBehaviour {

	public GameObject[] stars;

	public static int iStars;
	public GameObject starBlast;

	void OnEnable() {
		for(int i = 0; i < 3; i++) {
			stars[i].SetActive(false);
			stars[i].transform.localScale = Vector3.zero;
			stars[i].GetComponent<TweenScale>().ResetToBeginning();
		}

		if(iStars > 0) {
			if(iStars > 3) {
				iStars = 3;
			}
			StartCoroutine(BlastEffect(iStars));

			for(int i = 0; i < iStars; i++) {
				stars[i].SetActive(true);
				stars[i].GetComponent<TweenScale>().enabled = true;
			}
		}
	}

	IEnumerator BlastEffect(int starCount) {
		int iBlastCount = 0;
		// The first blast comes 0.25 seconds after enable and then one every 0.4 seconds, so two
		// stars give blasts at 0.25 and 0.65 seconds.
		yield return new WaitForSeconds(0.25f);
		while(iBlastCount < starCount) {
			iBlastCount++;
			Instantiate(starBlast, stars[iBlastCount-1].transform.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
			yield return new WaitForSeconds(0.4f);
		}
		yield return null;
	}
}
