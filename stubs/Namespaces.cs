// Stand-ins for the third-party namespaces that the scripts only name in a using: the character
// controller, Unity's standard car and image-effect assets, and Unity's social platforms.
namespace Opsive.ThirdPersonController { }
namespace UnityStandardAssets.Vehicles.Car { }
namespace UnityStandardAssets.ImageEffects { }
namespace UnityEngine.SocialPlatforms.Impl { }
