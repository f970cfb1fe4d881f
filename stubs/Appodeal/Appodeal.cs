// Stand-in for the Appodeal ad network SDK, which no registry serves here: only what AdsShow calls.
// There is no network, so an interstitial request is filled at once with a blank ad; show and hide
// record which ads are on screen, for the host to print.
using System.Collections.Generic;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public const int INTERSTITIAL = 3;
		public const int BANNER_BOTTOM = 8;

		/// <summary>The ad types on screen now.</summary>
		public static HashSet<int> OnScreen = new HashSet<int>();

		static IInterstitialAdListener interstitialListener;

		public static void setInterstitialCallbacks(IInterstitialAdListener listener)
		{
			interstitialListener = listener;
		}

		public static void initialize(string appKey, int adTypes)
		{
			if ((adTypes & INTERSTITIAL) == INTERSTITIAL && interstitialListener != null)
			{
				interstitialListener.onInterstitialLoaded();
			}
		}

		public static void show(int adTypes)
		{
			OnScreen.Add(adTypes);
		}

		public static void hide(int adTypes)
		{
			OnScreen.Remove(adTypes);
		}
	}
}
