/// <summary>
/// Singleton holding what the player chose to play: the game mode, the UI mode the friend screens
/// come back to, and the stage, challenge and mission group picked before a phase change, so the
/// ready and result phases read them.
/// </summary>
public class GameManager
{
	static GameManager s_instance = null;

	CommonDefine.GameMode m_currentGameMode = CommonDefine.GameMode.Invalid;
	CommonDefine.UIMode m_currentUIMode = CommonDefine.UIMode.Invalid;

	public static GameManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new GameManager();
			}
			return s_instance;
		}
	}

	public CommonDefine.GameMode CurrentGameMode
	{
		get
		{
			return m_currentGameMode;
		}
	}

	public CommonDefine.UIMode CurrentUIMode
	{
		get
		{
			return m_currentUIMode;
		}
	}

	public int CurStageID { get; set; }
	public int CurChallengeID { get; set; }
	public int CurMissionGroupID { get; set; }

	public void ChangeGameMode(CommonDefine.GameMode gameMode)
	{
		m_currentGameMode = gameMode;
	}

	public void ChangeUIMode(CommonDefine.UIMode uiMode)
	{
		m_currentUIMode = uiMode;
	}
}
