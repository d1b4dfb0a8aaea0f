using UnityEngine;
using admob;

public class MENULOADADS : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		Admob.Instance ().removeBanner ("banner");
		Ad_initailization.Instance().MenuloadingAds ();
		// After one second, shows a Unity Ads or AdMob interstitial through DElayfail.
		Invoke ("showADmob", 1f);
	}


	public void showADmob()
	{
		Ad_initailization.Instance ().DElayfail ();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
