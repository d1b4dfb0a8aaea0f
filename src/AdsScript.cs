/*
 * Initializes AdMob, Unity Ads, Heyzap, StartApp and AppLovin on Start, with the AdMob banner at
 * the bottom centre. One public method per network shows that network's interstitial. The AdMob,
 * StartApp and AppLovin methods request a fresh ad right after showing, so the next call has one
 * loading.
 */
using UnityEngine;
using admob;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;
public class AdsScript : MonoBehaviour {

	// Use this for initialization
	void Start ()

	{
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		admob.Admob.Instance().showBannerRelative ( AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		admob.Admob.Instance().loadInterstitial();


		Advertisement.Initialize ("YOUR_UNITY_GAME_ID");
		// The global:: prefix is needed because this class declares methods named Heyzap and
		// StartApp, which inside the class would otherwise hide the namespaces of the same names.
		global::Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		global::Heyzap.HZInterstitialAd.Fetch ();

		global::StartApp.StartAppWrapper.init ();
		global::StartApp.StartAppWrapper.loadAd ();

		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();



	}


	void Update ()
	{

	}

	

	public void AdmobInter()
	{
	admob.Admob.Instance ().showInterstitial ();
	admob.Admob.Instance ().loadInterstitial ();
	}

	public void Unity()
	{
	Advertisement.Show ();
	}

	public void Heyzap()
	{
	global::Heyzap.HZInterstitialAd.Show ();
	}

	public void StartApp()
	{
	global::StartApp.StartAppWrapper.showAd ();
	
		global::StartApp.StartAppWrapper.loadAd ();
	}

	public void Applovin()
	{
	AppLovin.ShowInterstitial ();
	AppLovin.PreloadInterstitial ();
	}

}
