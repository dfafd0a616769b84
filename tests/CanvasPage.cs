using System;
using UnityEngine;

// The game runs as a Facebook canvas page: the page signs the player in with its own Facebook session and
// tells the game through the calls it makes into FacebookManager (Unity's SendMessage from the page). Tests
// play the page with these.
public static class CanvasPage
{
	// The player signed in as facebookId; friends are the player's Facebook friends who play ("id,name" each).
	public static void SignIn(string facebookId, string name, params string[] friends)
	{
		FB.PageUserId = facebookId;
		FacebookManager.Instance.WebLogin(facebookId);
		FacebookManager.Instance.SendMessage("GetCurrentUserComplete", facebookId + "," + name);
		FacebookManager.Instance.SendMessage("GetFriendsComplete", string.Concat(Array.ConvertAll(friends, f => f + ",true;")));
	}

	// A stored account joined to facebookId (the free slot spin at login put off).
	public static string Account(TestGame game, string facebookId, string name)
	{
		string uid = game.web.CreateAccount();
		game.web.WithAccount(uid, a => { a.FacebookId = facebookId; a.NickName = name; a.NextFreeSlotMachine = DateTime.Now.AddHours(1); });
		return uid;
	}

	// The player of the account starts the game and the page signs in on the title screen; the run ends on
	// the main menu.
	public static void Start(TestGame game, string uid, params string[] friends)
	{
		string facebookId = null, name = null;
		game.web.WithAccount(uid, a => { facebookId = a.FacebookId; name = a.NickName; });
		AccountManager.Instance.SetUID(uid);
		game.Restart();
		game.RunToPhase(CommonDefine.Phase.Title);
		SignIn(facebookId, name, friends);
		game.RunToPhase(CommonDefine.Phase.Mainmenu);
	}

}
