// Stand-in for the Unity engine's namespaces that PlayerControl names in its usings and takes
// nothing from. A namespace is known to another library only through a type in it, hence the
// empty internal ones.
namespace UnityEngine.Audio { internal class Empty { } }
namespace UnityEngine.SocialPlatforms { internal class Empty { } }
namespace UnityEngine.SocialPlatforms.Impl { internal class Empty { } }
