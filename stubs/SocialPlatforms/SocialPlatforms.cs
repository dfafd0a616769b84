// Stand-in for the engine's UnityEngine.SocialPlatforms namespace, which src/GooglePlayGames names in
// a using; nothing in it is used.
namespace UnityEngine.SocialPlatforms
{
}
