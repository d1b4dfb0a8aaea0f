// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialised, and each show plays
// an ad.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool started;

		public static void Initialize(string gameId)
		{
			if (!started)
				Console.WriteLine("Unity Ads: started");
			started = true;
		}

		public static bool IsReady()
		{
			return started;
		}

		public static void Show()
		{
			if (started)
				Console.WriteLine("Unity Ads: ad shown");
		}
	}
}
