/*
 * Declares five parameterless callbacks for skippable video loading, load failure, showing,
 * finishing and closing.
 */
namespace AppodealAds.Unity.Common
{
    public interface ISkippableVideoAdListener
    {
        void onSkippableVideoLoaded ();
        void onSkippableVideoFailedToLoad ();
        void onSkippableVideoShown ();
        void onSkippableVideoFinished ();
        void onSkippableVideoClosed ();
    }
}
