using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

/// <summary>
/// Starts the ad network in the menu scene and shows its banner and interstitial. AdsLoad becomes 1
/// once the interstitial request is answered, loaded or failed, so the loading screen can go on.
/// </summary>
public class AdsShow : MonoBehaviour, IInterstitialAdListener {

	public string appKey;

	public static int AdsLoad;

	/// <summary>
	/// The device's API level, as in "Android OS 4.4.2 / API-19 (...)"; 0 where none is named.
	/// </summary>
	public static int VersionAndroid {
		get {
			string os = SystemInfo.operatingSystem;
			int start = os.IndexOf("API-");
			if (start < 0) return 0;
			start += 4;
			int end = start;
			while (end < os.Length && char.IsDigit(os[end])) end++;
			int level;
			int.TryParse(os.Substring(start, end - start), out level);
			return level;
		}
	}

	void Awake() {
		Appodeal.setInterstitialCallbacks(this);
		Appodeal.initialize(appKey, Appodeal.BANNER_BOTTOM | Appodeal.INTERSTITIAL);
	}

	public static void ShowBanner() {
		Appodeal.show(Appodeal.BANNER_BOTTOM);
	}

	public static void HideBanner() {
		Appodeal.hide(Appodeal.BANNER_BOTTOM);
	}

	public static void ShowInterstitial() {
		Appodeal.show(Appodeal.INTERSTITIAL);
	}

	public void onInterstitialLoaded() {
		AdsLoad = 1;
	}

	public void onInterstitialFailedToLoad() {
		AdsLoad = 1;
	}

	public void onInterstitialShown() { }

	public void onInterstitialClosed() { }

	public void onInterstitialClicked() { }
}
