/*
 * Declares the rewarded video callbacks. Only the finish callback carries data: a reward amount
 * and a name.
 */
namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded ();
        void onRewardedVideoFailedToLoad ();
        void onRewardedVideoShown ();
        void onRewardedVideoFinished (int amount, string name);
        void onRewardedVideoClosed ();
    }
}
