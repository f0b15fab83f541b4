/*
 * A click on Extra_Point shows a rewarded ad, and the result adds to the saved "Puan" score: 250
 * to 399 if finished, 50 if skipped, 20 if failed.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour {

	float Süre;
	public GameObject Extra_P;
	public Animator anim;
	void Start () {
	   Süre  = 0;
	}

	public void PointAds(){
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions{ resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	void HandleShowResult(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("Puan", PlayerPrefs.GetInt ("Puan") + UnityEngine.Random.Range (250, 400));
			break;
		case ShowResult.Skipped:
			PlayerPrefs.SetInt ("Puan", PlayerPrefs.GetInt ("Puan") + 50);
			break;
		case ShowResult.Failed:
			PlayerPrefs.SetInt ("Puan", PlayerPrefs.GetInt ("Puan") + 20);
			break;
		}
	}

	// Update is called once per frame
	void Update () {
		if (gameObject.name == "Ads") {
			// Süre grows by 0.017 per frame, not per second, so AdsAnim replays about every 10,000
			// frames.
			if (Süre <= 170)
				Süre += 0.017f;
			else if (Süre>170) {
				anim.Play ("AdsAnim");
				Süre = 0;
			}
		}

	}

	void OnMouseDown(){
		if (gameObject.name == "Extra_Point") {
			anim.Play ("AdsAnimRev");
			PointAds ();
		}
	}
}
