/*
 * Declares five parameterless callbacks for the non-skippable video lifecycle, from loading
 * through finishing to closing.
 */
namespace AppodealAds.Unity.Common
{
    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded ();
        void onNonSkippableVideoFailedToLoad ();
        void onNonSkippableVideoShown ();
        void onNonSkippableVideoFinished ();
        void onNonSkippableVideoClosed ();
    }
}
