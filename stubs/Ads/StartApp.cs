// Stand-in for the StartApp SDK: init, an ad that is loaded and shown, and the splash screen.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static AdSlot ad = new AdSlot();

		public static void init()
		{
			ad.Start("StartApp");
		}

		public static void loadAd()
		{
			ad.Load();
		}

		public static void showAd()
		{
			ad.Show("StartApp: ad shown");
		}

		public static void showSplash()
		{
			Console.WriteLine("StartApp: splash shown");
		}
	}
}
