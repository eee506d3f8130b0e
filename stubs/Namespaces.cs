/*
 * Stand-in for the game-services plug-in and the engine's social platforms API that
 * Game_Controller names in its usings: both namespaces, empty, as no script uses them.
 */
namespace GooglePlayGames { }

namespace UnityEngine.SocialPlatforms { }
