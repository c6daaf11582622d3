// Stand-in for the Unity Ads service: shows no ad, but says one was shown and counts it.
// Below it, the stand-in for the Google Play Games plug-in, which PauseC names only.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions { public bool pause; }

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool allowPrecache;
		public static int shown;
		public static ShowOptions shownWith;
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		/// <summary>
		/// Ready right after Initialize; Unity Ads waits for loading.
		/// </summary>
		public static bool isReady() { return initialized; }
		public static void Show(string zoneId, ShowOptions options)
		{
			shown++;
			shownWith = options;
			Console.WriteLine("ad shown" + (options.pause ? ", game paused behind it" : ""));
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform { }
}
