/*
 * Declares two delegate shapes: one with no arguments, and one taking an amount and a name.
 */
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.iOS {
    delegate void AppodealNativeDelegate ();
    delegate void AppodealRewardedVideoDidFinishDelegate (int amount, string name);
}
