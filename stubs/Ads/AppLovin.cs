// Stand-in for the AppLovin SDK (a global class): SDK key, start, and an interstitial that is
// preloaded and shown.

public static class AppLovin
{
	internal static AdSlot interstitial = new AdSlot();

	public static void SetSdkKey(string sdkKey)
	{
	}

	public static void InitializeSdk()
	{
		interstitial.Start("AppLovin");
	}

	public static void PreloadInterstitial()
	{
		interstitial.Load();
	}

	public static void ShowInterstitial()
	{
		interstitial.Show("AppLovin: interstitial shown");
	}
}
