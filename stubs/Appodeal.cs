// Stand-in for the Appodeal ads SDK: no ad is loaded or shown, each call prints what it does.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1, VIDEO = 2, BANNER = 4, NON_SKIPPABLE_VIDEO = 8;

		private static string key;
		private static int adTypes;

		public static void initialize(string appKey, int types)
		{
			key = appKey;
			adTypes = types;
			Debug.Log("Appodeal initialized with key " + key + " for ad types " + adTypes);
		}

		public static void show(int adType)
		{
			// Only logs; the SDK would display the ad.
			Debug.Log(((adTypes & adType) == adType ? "Appodeal shows ad type " : "Appodeal is not initialized for ad type ") + adType);
		}

		public static void hide(int adType) { Debug.Log("Appodeal hides ad type " + adType); }
	}
}
