/*
 * Declares five callbacks for the interstitial lifecycle: loaded, failed to load, shown, closed
 * and clicked.
 */
namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded ();
        void onInterstitialFailedToLoad ();
        void onInterstitialShown ();
        void onInterstitialClosed ();
        void onInterstitialClicked ();
    }
}
