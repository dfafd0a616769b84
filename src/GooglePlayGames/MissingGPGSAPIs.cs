using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
}
