/*
 * Declares the callbacks for banner load, load failure, shown and clicked events.
 */
namespace AppodealAds.Unity.Common
{
    public interface IBannerAdListener
    {
        void onBannerLoaded ();
        void onBannerFailedToLoad ();
        void onBannerShown ();
        void onBannerClicked ();
    }
}
