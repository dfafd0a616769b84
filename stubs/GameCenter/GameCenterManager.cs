// Stand-in for the iOS native plug-in's Game Center manager (GameCenterManager) and its result type
// (ISN_Result). There is no Game Center here: the player is never signed in, so Login signs nobody
// in, scores are not reported and the leaderboard and achievement screens do not open.
public class GameCenterManager
{
	static readonly GameCenterManager s_instance = new GameCenterManager();

	public static GameCenterManager Instance
	{
		get { return s_instance; }
	}

	public void Login() { }
	public void ReportScore(int score) { }
	public void OpenLeaderboardUI() { }
	public void OpenAchievementsUI() { }
}

public class ISN_Result
{
	public bool IsSucceeded { get; private set; }

	public ISN_Result(bool isSucceeded)
	{
		IsSucceeded = isSucceeded;
	}
}
