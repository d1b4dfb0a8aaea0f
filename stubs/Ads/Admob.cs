// Stand-in for the AdMob plugin (namespace admob): once initAdmob has started it, keeps the banners on
// screen by name, with size and position, and one interstitial, ready from the frame after its load;
// prints a line for each call that changes what the player sees.
using System;
using System.Collections.Generic;

namespace admob
{
	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_CENTER,
		BOTTOM_RIGHT
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		internal readonly int width, height;

		public override string ToString()
		{
			return width + "x" + height;
		}
	}

	public class Admob
	{
		internal static Admob instance;
		internal readonly Dictionary<string, string> banners = new Dictionary<string, string>();
		internal readonly Dictionary<string, string> nativeBanners = new Dictionary<string, string>();
		internal readonly AdSlot interstitial = new AdSlot(true);

		public static Admob Instance()
		{
			return instance ?? (instance = new Admob());
		}

		public void setTesting(bool testing)
		{
			Console.WriteLine("AdMob: test ads " + (testing ? "on" : "off"));
		}

		public void initAdmob(string bannerId, string interstitialId)
		{
			interstitial.Start("AdMob");
		}

		public void loadInterstitial()
		{
			interstitial.Load();
		}

		public bool isInterstitialReady()
		{
			return interstitial.Ready;
		}

		public void showInterstitial()
		{
			interstitial.Show("AdMob: interstitial shown");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			if (interstitial.started)
				Place(banners, "banner", instanceName, size + " at " + position);
		}

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string nativeId, string instanceName)
		{
			if (interstitial.started)
				Place(nativeBanners, "native banner", instanceName, size + " at " + position);
		}

		public void removeBanner(string instanceName)
		{
			if (banners.Remove(instanceName))
				Console.WriteLine("AdMob: banner \"" + instanceName + "\" removed");
		}

		public void removeNativeBanner(string instanceName)
		{
			if (nativeBanners.Remove(instanceName))
				Console.WriteLine("AdMob: native banner \"" + instanceName + "\" removed");
		}

		static void Place(Dictionary<string, string> shown, string kind, string instanceName, string place)
		{
			shown[instanceName] = place;
			Console.WriteLine("AdMob: " + kind + " \"" + instanceName + "\" " + place);
		}
	}
}
