// Stand-in for the Facebook SDK for Unity (FB, FB.Canvas, FBResult, FBScreen, Facebook.FacebookDelegate,
// Facebook.HttpMethod and the FacebookPlugin namespaces). There is no Facebook here: Init calls back; Login
// answers that the player did not sign in (Error set, Text "{}"). The game runs as a canvas page, whose page
// signs the player in and then calls FacebookManager.WebLogin; the page (the host's CanvasPage) sets that
// session (FB.PageUserId, and FB.PageNames). Without it API, AppRequest and Feed answer not signed in too. With
// it, AppRequest sends the request to the friends it names (with none named, the friend selector is closed
// unsent), Feed posts (a post id) and API answers the names of the ids asked for that the session knows.
// FB.Canvas.Pay is billing: it answers unpaid (Error null, status "failed") unless a test sets
// FB.Canvas.AnswerPaid. Every answer arrives on the next frame, as the SDK's do.
using System;
using System.Collections.Generic;

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod
	{
		GET
	}
}

namespace FacebookPlugin
{
}

namespace FacebookPlugin.Reward
{
}

namespace FacebookPlugin.Leaderboard
{
}

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }

	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}
}

public static class FBScreen
{
	public class Layout
	{
	}

	public static Layout CenterHorizontal()
	{
		return new Layout();
	}
}

public static class FB
{
	const string notSignedIn = "not signed in: there is no Facebook sign-in here";

	/// <summary>
	/// The Facebook id the canvas page signed in with; null (the default): nobody is signed in. Only the page
	/// sets it.
	/// </summary>
	public static string PageUserId = null;

	/// <summary>The names the page's session knows (the player's and the friends'), by Facebook id.</summary>
	public static Dictionary<string, string> PageNames = new Dictionary<string, string>();

	static int s_lastRequestId = 0;
	static int s_lastPostId = 0;

	/// <summary>Signed in when the canvas page is: the SDK itself signs nobody in.</summary>
	public static bool IsLoggedIn
	{
		get { return PageUserId != null; }
	}

	/// <summary>The SDK itself signs nobody in, so there is no user id.</summary>
	public static string UserId
	{
		get { return string.Empty; }
	}

	public static void Init(Action onInitComplete, Action<bool> onHideUnity)
	{
		NextFrame.Run(onInitComplete);
	}

	public static void ActivateApp()
	{
	}

	public static void Login(string scope, Facebook.FacebookDelegate callback)
	{
		AnswerNotSignedIn(callback);
	}

	// The game asks only for names: "v2.0/?ids=id1,id2".
	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback)
	{
		if (PageUserId == null)
		{
			AnswerNotSignedIn(callback);
			return;
		}
		Dictionary<string, object> answer = new Dictionary<string, object>();
		foreach (string id in query.Substring(query.IndexOf("ids=") + 4).Split(','))
		{
			string name;
			if (PageNames.TryGetValue(id, out name)) answer[id] = new Dictionary<string, object> { { "id", id }, { "name", name } };
		}
		Answer(callback, answer);
	}

	public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, Facebook.FacebookDelegate callback)
	{
		if (PageUserId == null)
		{
			AnswerNotSignedIn(callback);
			return;
		}
		Dictionary<string, object> answer = new Dictionary<string, object>();
		if (to == null || to.Length == 0) answer["cancelled"] = true;
		else
		{
			answer["request"] = (++s_lastRequestId).ToString();
			answer["to"] = new List<object>(to);
		}
		Answer(callback, answer);
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, Facebook.FacebookDelegate callback)
	{
		if (PageUserId == null)
		{
			AnswerNotSignedIn(callback);
			return;
		}
		Answer(callback, new Dictionary<string, object> { { "post_id", (string.IsNullOrEmpty(toId) ? PageUserId : toId) + "_" + (++s_lastPostId) } });
	}

	// The answer as the next frame's result, its text taken now.
	static void Answer(Facebook.FacebookDelegate callback, Dictionary<string, object> answer)
	{
		string text = MiniJSON.Json.Serialize(answer);
		NextFrame.Run(() => callback(new FBResult(text, null)));
	}

	static void AnswerNotSignedIn(Facebook.FacebookDelegate callback)
	{
		NextFrame.Run(() => callback(new FBResult("{}", notSignedIn)));
	}

	public static class Canvas
	{
		/// <summary>
		/// Billing switch for tests: false (the default) answers every Pay unpaid; a test that sets it
		/// true gets a completed payment with a new payment id.
		/// </summary>
		public static bool AnswerPaid = false;

		static long s_lastPaymentId = 0;

		public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, Facebook.FacebookDelegate callback)
		{
			Dictionary<string, object> answer = new Dictionary<string, object>();
			if (AnswerPaid)
			{
				answer["payment_id"] = ++s_lastPaymentId;
				answer["quantity"] = quantity;
				answer["status"] = "completed";
			}
			else
			{
				answer["status"] = "failed";
			}
			answer["request_id"] = requestId;
			Answer(callback, answer);
		}

		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate, params FBScreen.Layout[] layout)
		{
		}
	}
}
