/// <summary>
/// The game's ad settings: whether ads are on for this login (off for ad-free accounts), when an
/// interstitial may be shown after a game (PhaseGameResult), and the reward-video provider (Fyber).
/// </summary>
public class AdManager
{
	private static AdManager s_instance;
	public static AdManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new AdManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Set at login from the account's ad-free flag, and cleared by AccountManager.ADFree.
	/// </summary>
	public static bool IsActivated { get; set; }

	public FyberManager Fyber
	{
		get { return FyberManager.Instance; }
	}

	// No interstitial before the second connection, none before the third game of a login, then one
	// every third game after the last, at most three per login.
	public int AdViewOverFirstLoginCnt { get { return 1; } }
	public int AdViewOverPlayCntForOnceLogin { get { return 3; } }
	public int AdViewOverPlayCntAfterLastAdView { get { return 3; } }
	public int MaxAdViewCntForOnceLogin { get { return 3; } }

	/// <summary>
	/// The server's timing options for the interstitial ad network. The game shows no interstitial
	/// (PhaseGameResult.UpdateAd is empty), so nothing reads them and they are not kept.
	/// </summary>
	public void SetOption(int interval, int perCallTick, int perClearTick, int refreshTime)
	{
	}
}
