// The Facebook canvas page around the game: it signs the player in with its own Facebook session and tells the
// game through the calls it makes into FacebookManager (Unity's SendMessage from the page). The host plays it on
// the title screen, signed in as the settings say.
using System;

public static class CanvasPage
{
	// The Facebook id the page signs in with (a canvas app's player always is); empty: the player is a guest.
	public static string FacebookId = Environment.GetEnvironmentVariable("GAME_FB_ID") ?? "fb-player";
	public static string Name = Environment.GetEnvironmentVariable("GAME_FB_NAME") ?? "Player";
	// The player's Facebook friends who play, "id,name" each.
	public static string[] Friends = (Environment.GetEnvironmentVariable("GAME_FB_FRIENDS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

	// The title screen shows: the page signs the player in, unless the id is empty.
	public static void Open()
	{
		FB.PageUserId = string.IsNullOrEmpty(FacebookId) ? null : FacebookId;
		if (FB.PageUserId == null) return;
		FB.PageNames[FacebookId] = Name;
		foreach (string[] friend in Array.ConvertAll(Friends, f => f.Split(','))) FB.PageNames[friend[0]] = friend[1];
		FacebookManager.Instance.WebLogin(FacebookId);
		FacebookManager.Instance.SendMessage("GetCurrentUserComplete", FacebookId + "," + Name);
		FacebookManager.Instance.SendMessage("GetFriendsComplete", string.Concat(Array.ConvertAll(Friends, f => f + ",true;")));
	}
}
