/*
 * Drives the game's ad scripts and checks what they print and which banners the AdMob singleton
 * holds. Each test builds objects with Make, steps time with EngineHost.Frame or Run, and then
 * reads Output. In Output, each ad that appears prints a line ending in " shown" and each network
 * start prints "started". Banners are keyed by name in Admob.Instance().banners and nativeBanners,
 * and each value reads "WIDTHxHEIGHT at POSITION". The base class resets the engine and clears
 * Constants before each test.
 */
using System;
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : Play
{
	/// <summary>
	/// Looked up on every use rather than cached in a field.
	/// </summary>
	static Admob AdMob { get { return Admob.Instance(); } }

	/// <summary>
	/// Counts printed lines that contain " shown", from any network and of any kind. "StartApp:
	/// splash shown" counts as well as an interstitial, so a count of 1 proves exactly one ad of
	/// any sort appeared.
	/// </summary>
	int Shown { get { return Output.Split('\n').Count(line => line.Contains(" shown")); } }

	[Fact]
	public void AdInitializationStartsEveryNetworkAndItsBanners()
	{
		// Set to 0 first so that the later check of 1 shows the component itself restored normal
		// time.
		Time.timeScale = 0;
		// No frame is stepped after AddComponent, so every check down to the splash requires the
		// component's start-up work to run inside AddComponent.
		AdInitialization ads = Make("Ads").AddComponent<AdInitialization>();
		Assert.Equal(1, Time.timeScale);
		foreach (string network in new[] { "AdMob", "Unity Ads", "Heyzap", "StartApp", "AppLovin" })
			Assert.Contains(network + ": started", Output);
		Assert.Equal("320x50 at TOP_LEFT", AdMob.banners["defaultBanner"]);
		Assert.Equal("280x80 at TOP_RIGHT", AdMob.nativeBanners["Native1"]);
		Assert.Equal("280x250 at BOTTOM_RIGHT", AdMob.nativeBanners["Native3"]);
		Assert.Contains("StartApp: splash shown", Output);
		// With no interstitial loaded, the StartApp splash is expected instead of an AdMob
		// interstitial; the next test covers the opposite case.
		Assert.DoesNotContain("AdMob: interstitial shown", Output);

		// Clears banners by hand so that the later counts come only from the func calls.
		AdMob.removeBanner("defaultBanner");
		AdMob.removeNativeBanner("Native1");
		AdMob.removeNativeBanner("Native2");
		ads.func1();
		ads.func2();
		ads.func3();
		// After func1, func2 and func3 the expected state is three native banners and one normal
		// banner.
		Assert.Equal(3, AdMob.nativeBanners.Count);
		Assert.Single(AdMob.banners);
		ads.func6();
		// func6 is expected to remove every native banner. func4 then places Native3 at its size
		// and position, func5 brings the count back to three, and func6 clears them again.
		Assert.Empty(AdMob.nativeBanners);
		ads.func4();
		Assert.Equal("280x250 at BOTTOM_RIGHT", AdMob.nativeBanners["Native3"]);
		ads.func5();
		Assert.Equal(3, AdMob.nativeBanners.Count);
		ads.func6();
		Assert.Empty(AdMob.nativeBanners);
	}

	[Fact]
	public void AdInitializationShowsAReadyInterstitialAndNothingOncePaidFor()
	{
		// The interstitial is loaded and a frame stepped before the component exists, so it finds
		// an ad ready and shows that instead of the splash.
		AdMob.initAdmob("", "");
		AdMob.loadInterstitial();
		EngineHost.Frame();
		Make("Ads").AddComponent<AdInitialization>();
		Assert.Contains("AdMob: interstitial shown", Output);
		Assert.DoesNotContain("splash", Output);

		// Output belongs to the test class rather than the engine, so it survives the reset; the
		// length captured below is what proves nothing new was printed.
		EngineHost.Reset();
		// With ADSUNLOCK at 1, the component is expected to print nothing and place no banner,
		// while the loading panel still opens the main menu.
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		int before = Output.Length;
		Make("LoadingPanel", "LoadingPanel").AddComponent<LoadingPanel>();
		Make("Ads").AddComponent<AdInitialization>();
		// 3.1 seconds passes the panel's three-second delay, so MainMenu(Clone) exists by then.
		EngineHost.Run(3.1f);
		Assert.True(InScene("MainMenu(Clone)"));
		Assert.Equal(before, Output.Length);
		Assert.Empty(AdMob.banners);
	}

	[Theory]
	[InlineData("DElayPause", true, "Unity Ads: ad shown")]
	[InlineData("DElayPause", false, "AdMob: interstitial shown")]
	[InlineData("DElayfail", true, "Unity Ads: ad shown")]
	[InlineData("DElayfail", false, "AdMob: interstitial shown")]
	[InlineData("DElayfail2", true, "AdMob: interstitial shown")]
	public void WaterfallsShowOneAdInTheirOrder(string method, bool unityStarted, string shown)
	{
		// Unity Ads is started only in the rows that expect its ad. With it started, DElayPause
		// and DElayfail pick it, while DElayfail2 still picks the loaded AdMob interstitial.
		if (unityStarted)
			Advertisement.Initialize("");
		AdMob.initAdmob("", "");
		AdMob.loadInterstitial();
		EngineHost.Frame();
		// Reflection lets each data row name the method to call. The Shown count below then proves
		// each waterfall stops after its first ad.
		typeof(Ad_initailization).GetMethod(method).Invoke(Ad_initailization.Instance(), null);
		Assert.Contains(shown, Output);
		Assert.Equal(1, Shown);
	}

	[Fact]
	public void FailWaterfallFallsBackToUnityAdsWithoutAnInterstitial()
	{
		// No AdMob interstitial is loaded here, so DElayfail2 has to pass AdMob and show from
		// Unity Ads.
		Advertisement.Initialize("");
		Ad_initailization.Instance().DElayfail2();
		Assert.Contains("Unity Ads: ad shown", Output);
		Assert.Equal(1, Shown);
	}

	[Fact]
	public void AdInitailizationLoadsAndSwapsBanners()
	{
		GameObject overlay = Make("Loading");
		// Starts at scale 0 so that the later check of 1 proves GameoverAds enlarged the overlay.
		overlay.transform.localScale = new Vector3(0, 0, 0);
		Ad_initailization ads = Make("Ads").AddComponent<Ad_initailization>();
		EngineHost.Frame();
		Assert.Contains("Heyzap: started", Output);
		Assert.Contains("Unity Ads: started", Output);

		// The calls swap between the small "banner" and the 300x250 "large", and the checks after
		// each step see only one of the two. Loadingad places the large banner at TOP_CENTER;
		// LoadingLargeBanner places it at BOTTOM_LEFT.
		ads.bannerSamll();
		ads.Loadingad();
		Assert.Equal("300x250 at TOP_CENTER", AdMob.banners["large"]);
		Assert.False(AdMob.banners.ContainsKey("banner"));
		ads.GameplayBanner();
		Assert.Equal(new[] { "banner" }, AdMob.banners.Keys);
		ads.MenuloadingAds();
		Assert.Equal(new[] { "large" }, AdMob.banners.Keys);
		ads.GameplayBanner();
		ads.LoadingLargeBanner();
		Assert.Equal("300x250 at BOTTOM_LEFT", AdMob.banners["large"]);
		ads.bannerSamll();
		ads.GameoverAds();
		Assert.Equal(new[] { "large" }, AdMob.banners.Keys);
		Assert.Equal(1f, overlay.transform.localScale.x);
		// Time is frozen just before the call so pauseAds can be seen restoring it to 1.
		Time.timeScale = 0;
		ads.pauseAds();
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AdsScriptShowsOneAdFromEachNetwork()
	{
		// The first frame places the bottom banner and the second starts the networks. Five calls,
		// one per network, must give a Shown count of exactly 5.
		AdsScript ads = Make("Ads").AddComponent<AdsScript>();
		EngineHost.Frame();
		Assert.Equal("320x50 at BOTTOM_CENTER", AdMob.banners["defaultBanner"]);
		EngineHost.Frame();
		ads.AdmobInter();
		ads.Unity();
		ads.Heyzap();
		ads.StartApp();
		ads.Applovin();
		Assert.Equal(5, Shown);
	}

	[Fact]
	public void StartAppInitShowsAnAd()
	{
		// A single frame is enough for startappinit to show an ad.
		Make("StartApp").AddComponent<startappinit>();
		EngineHost.Frame();
		Assert.Contains("StartApp: ad shown", Output);
	}

	[Theory]
	[InlineData(typeof(Completead))]
	[InlineData(typeof(Failads))]
	public void EndScreenAdsShowTheOverlayAnAdThenTheSmallBanner(Type script)
	{
		// Runs for both end-screen scripts; each is added through reflection because its type
		// comes from the data row.
		GameObject overlay = Make("Loading");
		Ad_initailization ads = Make("Ads").AddComponent<Ad_initailization>();
		Add(Make("Menu"), script);
		EngineHost.Frame();
		// The script is expected to reach the existing Ad_initailization through Instance() rather
		// than create another.
		Assert.Same(ads, Ad_initailization.Instance());
		// The expected timeline starts right after the frame, with the overlay full and the large
		// banner placed. After 1 second the interstitial has shown with the overlay still up.
		// After 2 seconds the overlay is at 0 and only the small banner remains.
		Assert.Equal(1f, overlay.transform.localScale.x);
		Assert.Equal("300x250 at BOTTOM_LEFT", AdMob.banners["large"]);
		EngineHost.Run(1f);
		Assert.Contains("AdMob: interstitial shown", Output);
		Assert.Equal(1f, overlay.transform.localScale.x);
		EngineHost.Run(1f);
		Assert.Equal(0f, overlay.transform.localScale.x);
		Assert.Equal(new[] { "banner" }, AdMob.banners.Keys);
	}

	[Fact]
	public void PauseAdShowsTheLargeBannerEachTimeThePanelOpens()
	{
		AdMob.initAdmob("", "");
		GameObject panel = Make("PausePanel");
		Time.timeScale = 0;
		// Time is 0 before the component is added, so the 1 checked after it shows the pause ad
		// resumes time.
		panel.AddComponent<Pausead>();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("300x250 at BOTTOM_LEFT", AdMob.banners["large"]);
		EngineHost.Frame();
		// Deactivating, removing the banner by hand and reactivating checks that the large banner
		// returns on each activation, not only the first.
		panel.SetActive(false);
		AdMob.removeBanner("large");
		panel.SetActive(true);
		Assert.True(AdMob.banners.ContainsKey("large"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LoadingAdsTryTheInterstitialOnlyTheFirstTime(bool firstTime)
	{
		// Sound is muted and a small banner placed beforehand. One frame later the test can see
		// volume back at 1 and "banner" replaced by "large".
		Constants.firstTime = firstTime;
		AudioListener.volume = 0;
		AdMob.showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
		Make("Loading").AddComponent<loadingads>();
		EngineHost.Frame();
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { "large" }, AdMob.banners.Keys);
		// On a first run the interstitial is expected within 0.6 seconds; otherwise none appears.
		EngineHost.Run(0.6f);
		Assert.Equal(firstTime, Output.Contains("AdMob: interstitial shown"));
	}

	[Fact]
	public void MenuLoadingAdsShowTheLargeBannerThenAnAd()
	{
		// Unity Ads is started and no interstitial is loaded, so the expected ad comes from Unity
		// Ads.
		Advertisement.Initialize("");
		AdMob.showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
		Make("MenuLoading").AddComponent<MENULOADADS>();
		EngineHost.Frame();
		Assert.Equal("300x250 at TOP_CENTER", AdMob.banners["large"]);
		Assert.False(AdMob.banners.ContainsKey("banner"));
		// There is no ad at 0.9 seconds and one by 1.1 seconds, so the delay lies between the two.
		EngineHost.Run(0.9f);
		Assert.Equal(0, Shown);
		EngineHost.Run(0.2f);
		Assert.Contains("Unity Ads: ad shown", Output);
	}
}
