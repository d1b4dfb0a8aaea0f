/*
 * On Start, resets volume and time scale, initializes AdMob and replaces the small "banner" with a
 * 300x250 "large" ad at the top left. When Constants.firstTime is set, it tries an AdMob
 * interstitial half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;
public class loadingads : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
	}

	void Start () 
	{
	    AudioListener.volume = 1;
		Time.timeScale = 1;
		admob.Admob.Instance().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		Admob.Instance ().removeBanner ("banner");
		admob.Admob.Instance().loadInterstitial();
		Admob.Instance().showBannerRelative (new AdSize(300,250), AdPosition.TOP_LEFT, 0, "large");

			if (Constants.firstTime) 
			{
				Invoke ("showADmob", 0.5f);
			}

		StartCoroutine (gotogame ());
	
	}

	public void showADmob()
	{
		admob.Admob.Instance ().loadInterstitial ();
		// The interstitial requested just above will rarely be ready this soon, so the show
		// depends on one that loaded earlier, such as from Start. Another request follows so a
		// later call has one.
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
		}
		admob.Admob.Instance().loadInterstitial();
	}

	void Update ()
	{

	}
	IEnumerator gotogame()
	{

			// Waits two seconds of scaled time and then ends.
			yield return new WaitForSeconds(2);

	}
		
}
