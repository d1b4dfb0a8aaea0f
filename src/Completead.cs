/*
 * On Start, re-runs the shared ad setup, shows the loading object with a large banner and tries an
 * interstitial or video one second later through DElayfail2. After two seconds it hides the
 * loading object and goes back to the small top banner.
 */
using UnityEngine;using admob;

public class Completead : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Ad_initailization.Instance().loadAds ();
		Time.timeScale = 1;
		Ad_initailization.Instance().GameoverAds ();
		// Invoke delays count scaled time, which is why timeScale is set to 1 above; at time scale
		// 0 these calls would never fire.
		Invoke ("delayyy", 1f);
		Invoke ("delay1", 2f);
	}
	void delayyy()
	{
		Ad_initailization.Instance ().DElayfail2 ();
	}
	void delay1()
	{
		GameObject load = GameObject.Find ("Loading");
		load.transform.localScale = new Vector3 (0, 0, 0);
		Time.timeScale = 1;
		Admob.Instance().removeBanner("large");
		Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
	}
	// Update is called once per frame
	void Update () {
		
	}
}
