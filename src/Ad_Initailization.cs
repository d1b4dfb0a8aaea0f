/*
 * Central ad controller that other scripts reach through Instance(). Start stores the scene's
 * component as the shared instance and initializes AdMob, Unity Ads and Heyzap from the IDs set in
 * the Inspector. AdMob banners go by two names, "banner" for the small top-left strip and "large"
 * for the 300x250 ad, and most methods remove one before showing the other so that only one size
 * is on screen. The DElay methods try interstitial or video networks in a fixed priority order and
 * show at most one ad per call.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
public class Ad_initailization : MonoBehaviour {


	public string admob_banner;
	public string Admob_interstitial;
	public string Unity_id;
	public string Appslovinid;
	public string hyzapp_id;


	static Ad_initailization _instance;
	public static Ad_initailization Instance ()
	{
		if (_instance == null) 
		{ 
			_instance = new Ad_initailization (); 
		}
		return _instance;
	}

	void Start()
	{
		// This must come before loadAds so that later Instance() calls return this component, with
		// its Inspector IDs filled in.
		_instance = this;
		loadAds ();

	}
	public void bannerSamll()
	{
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
	}
	public void Loadingad()
	{	
		
		loadAds ();
		// loadAds has just re-run initialization; the 300x250 "large" ad then replaces the small
		// "banner".
		Admob.Instance ().showBannerRelative (new AdSize(300,250), AdPosition.TOP_CENTER, 0, "large");
		Admob.Instance ().removeBanner("banner");
		Admob.Instance ().loadInterstitial ();
		 
	}

	public void MAinmenuADs()
	{
		
	}

	public void MenuloadingAds()
	{
		Admob.Instance ().removeBanner("banner");
		Admob.Instance ().showBannerRelative (new AdSize(300,250), AdPosition.TOP_CENTER, 0, "large");	
	}
	public void loadAds()
	{
		admob.Admob.Instance ().initAdmob (admob_banner, Admob_interstitial);
		admob.Admob.Instance ().loadInterstitial ();

		Advertisement.Initialize (Unity_id);
		HeyzapAds.Start (hyzapp_id, HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();

	}
	public void DElayPause()
	{
		Admob.Instance ().removeBanner("large");
		Admob.Instance ().loadInterstitial ();

		// Priority is Unity Ads, then Heyzap video, then the AdMob interstitial. After an AdMob
		// interstitial is shown, another is requested so that the next call has one loading.
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
		else if (HZVideoAd.IsAvailable ()) 
		{
			HZVideoAd.Show ();
		}
		else if (Admob.Instance ().isInterstitialReady ()) 
		{
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
	}
	public void pauseAds()
	{
		// Only restores normal game speed; no ad call is made here.
		Time.timeScale = 1.0f;
	}
	public void GameplayBanner()
	{

		Admob.Instance().loadInterstitial ();
		Admob.Instance ().removeBanner("large");
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");

	}
	public void DElayfail()
	{

		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();

		} 
		else {
			// Reached only when Unity Ads has nothing ready.
			Admob.Instance ().loadInterstitial ();
			Admob.Instance ().showInterstitial ();
		}
	}
	public void DElayfail2 ()
	{
		Admob.Instance ().removeBanner("large");
		Admob.Instance().loadInterstitial ();
		// AdMob is checked first here, the reverse of the order in DElayPause, then Heyzap video,
		// then Unity Ads.
		if (Admob.Instance ().isInterstitialReady ()) 
		{
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();

		} 
		else if (HZVideoAd.IsAvailable ()) {
			HZVideoAd.Show ();
		}
		else if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} 
	}
	public void GameoverAds()
	{
		GameObject load = GameObject.Find ("Loading");
		// Enlarges the object named "Loading" to full scale; Completead and Failads shrink it back
		// to zero scale two seconds later.
		load.transform.localScale = new Vector3 (1,1,1);
		Admob.Instance ().removeBanner ("banner");
		Admob.Instance().showBannerRelative (new AdSize(300,250), AdPosition.BOTTOM_LEFT, 0, "large");
		
	}
	public void LoadingLargeBanner()
	{
		// Does the same banner swap as GameoverAds but leaves the loading object alone; Pausead
		// calls it each time it is enabled.
		Admob.Instance ().removeBanner ("banner");
		Admob.Instance().showBannerRelative (new AdSize(300,250), AdPosition.BOTTOM_LEFT, 0, "large");
	}
	// Update is called once per frame
	void Update () {

	}
}
