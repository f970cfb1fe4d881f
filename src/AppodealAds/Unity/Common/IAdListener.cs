/*
 * Declares seven callbacks for ad events. Implementers receive a reward amount and a load-failure
 * message.
 */
namespace AppodealAds.Unity.Common {
    internal interface IAdListener {
        void FireRewardUser(int amount);
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
