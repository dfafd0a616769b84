// Stand-in for the Google Play Games plug-in's multiplayer types that the delegates in
// src/GooglePlayGames name (Invitation, TurnBasedMatch). There is no Play Games service here, so no
// invitation or match is ever made.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
