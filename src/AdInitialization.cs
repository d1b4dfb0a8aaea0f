/*
 * Sets up several ad networks once when the object wakes, but only while the "ADSUNLOCK"
 * preference is 0, and then tries to show an interstitial straight away. AdMob places one banner
 * and three native banners at the four screen corners under the names "defaultBanner", "Native1",
 * "Native2" and "Native3". The public func methods re-show or remove those same ads by name, so
 * their sizes, positions and names must stay matched with Awake.
 */
using UnityEngine;
using admob;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;


public class AdInitialization : MonoBehaviour {


    void Awake()
    {
	
		// Puts the game back to normal speed in case an earlier scene left time slowed or paused.
		Time.timeScale = 1;

		// GetInt returns 0 for a key that was never saved, so ads start by default until other
		// code stores a nonzero value.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) 
		{

		admob.Admob.Instance().setTesting(true);		
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		admob.Admob.Instance().loadInterstitial();
		admob.Admob.Instance().showBannerRelative ( AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_1", "Native1");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_ID_2", "Native2");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_3", "Native3");

	
		Advertisement.Initialize ("YOUR_UNITY_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();

		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

		// Runs right after loadInterstitial, so the AdMob interstitial may not have loaded yet; in
		// that case ShowInterstitial falls back to the StartApp splash.
		ShowInterstitial (); 



		}


    }

	void ShowNextLevel()
	{

	}

	void ShowInterstitial()
	{


			// The StartApp splash is used only when AdMob reports no interstitial ready.
			if (admob.Admob.Instance ().isInterstitialReady ()) 
			{
				admob.Admob.Instance ().showInterstitial ();
			} 
			else
				StartAppWrapper.showSplash ();


	}



	public void func1()
	{
	admob.Admob.Instance().showBannerRelative ( AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
	}

		public void func2()
	{
	admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_1", "Native1");
	}

	public void func3()
	{
	admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_ID_2", "Native2");
	}

	public void func4()
	{
	admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_3", "Native3");
	}

	public void func5()
	{
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_1", "Native1");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_ID_2", "Native2");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID_3", "Native3");
	}

	public void func6()
	{
	
		// Removes the three native banners by the names that Awake and func5 gave them; func2,
		// func3, func4 or func5 can show them again afterwards.
		admob.Admob.Instance().removeNativeBanner ("Native1");
		admob.Admob.Instance().removeNativeBanner ("Native2");
		admob.Admob.Instance().removeNativeBanner ("Native3");
	}

}
