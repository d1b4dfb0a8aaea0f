// Stand-in for the Heyzap SDK: start, an interstitial that is fetched and shown, and a video that
// nothing fetches, so none is ever available.

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static AdSlot interstitial = new AdSlot();

		public static void Start(string publisherId, int options)
		{
			interstitial.Start("Heyzap");
		}
	}

	public static class HZInterstitialAd
	{
		public static void Fetch()
		{
			HeyzapAds.interstitial.Load();
		}

		public static void Show()
		{
			HeyzapAds.interstitial.Show("Heyzap: interstitial shown");
		}
	}

	public static class HZVideoAd
	{
		public static bool IsAvailable()
		{
			return false;
		}

		public static void Show()
		{
		}
	}
}
