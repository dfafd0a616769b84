/*
 * Keeps the state of the current bowling game and of the last finished one, as a singleton created
 * lazily. PlayGame resets the per-game counters and reports the stage to achievements. PlayRound
 * and SetLastRoundInfo are called as rounds start and end, and they count rounds, strikes, spares
 * and the strike combo. EndGame stores the final scores and the winner's PID and clears the
 * playing flag. The Last* properties then describe that game, with a winner PID of 0 meaning a
 * draw.
 */
using UnityEngine;
using GALNEVEX;

public class BowlingGameSystem : GameSystemBase
{
	// private flags
	private bool m_isPlaying;
	private bool[] m_pinStates;
	private int m_totalPlayRoundCount;
	private int m_totalEndRoundCount;
	private BowlingPlayer m_lastRoundPlayer;

	private int m_lastMyScore;
	private int m_lastRivalScore;
	private int m_lastGameWinnerPID;
	private bool m_isLastAllPlayed;				// 게임이 시간이 모두 소모되어 결과가 보여진건지?
	private bool m_isLastMyPerfect;				// 프리게임 체크
	private bool m_isLastGameRematch;			// 이번 게임이 재대결이었는지 체크 (결과를 확인하기 전에 ReMatch가 눌려도 대응)
	private long m_currentGameEntryChip;		// 이번 게임에 건 칩 수
	private long m_currentGameWinChip;
	private long m_currentGameFinalWinChip;
	private long m_nextGameEntryChip;			// 재대결 등에 사용하기 위한 다음 게임에 필요한 칩 수
	
	// 업적 관련 정보
	private int m_strikeCount;
	private int m_spareCount;
	private int m_strikeCombo;

	private float m_playRoundTime;
	private bool m_isRematch;

	private int m_rewindCount;

	private int m_currentGameBonusRate;
	private bool m_isOpenRewardCenter;


	#region Singleton
	public static BowlingGameSystem Instance
	{
		get
		{
			// On first access this creates a new GameObject that carries the component. The
			// inherited m_instance is cast back to this type on return.
			if (null == m_instance)
			{
				GameObject obj = new GameObject("BowlingGameSystem");
				m_instance = obj.AddComponent<BowlingGameSystem>();
			}
			
			return m_instance as BowlingGameSystem;
		}
	}
	#endregion

	// methods
	public void PlayGame()
	{
		m_isPlaying = true;
		m_totalPlayRoundCount = 0;
		m_totalEndRoundCount = 0;
		m_strikeCount = 0;
		m_spareCount = 0;
		m_strikeCombo = 0;
		m_rewindCount = 0;

	    GALNEVEX.AchievementManager.Instance.PlayAtStage(StageManager.Instance.CurrentStageId);
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends)
		{
			GALNEVEX.AchievementManager.Instance.PlayWithFriend();
		}

		// Only friend and one-on-one games keep a bonus rate set earlier through
		// SetCurrentGameBonusRate. Every other mode clears it to 0, so HasCurrentGameBonus reads
		// false.
		switch(GameManager.Instance.CurrentGameMode)
		{
		case CommonDefine.GameMode.PlayWithFriends:
		case CommonDefine.GameMode.OneOnOne:
			
			break;
		default:
			m_currentGameBonusRate = 0;
			break;
		}
		m_isOpenRewardCenter = false;
	}

	public void EndGame(int myScore, int rivalScore, bool isMyPerfect, bool isAllPlayed, int winnerPID)
	{
		m_lastMyScore = myScore;
		m_lastRivalScore = rivalScore;
		m_lastGameWinnerPID = winnerPID;
		m_isPlaying = false;

		m_isLastAllPlayed = isAllPlayed;
		m_isLastMyPerfect = isMyPerfect;
		// The rematch request is copied into the last-game flag before it is cleared. A ReMatch
		// pressed before the result is seen still counts for this game, and the next game starts
		// without it.
		m_isLastGameRematch = m_isRematch;
		m_isRematch = false;
	}

	public void SetCurrentGameChip(long entryChip, long winChip, long finalWinChip)
	{
		m_currentGameEntryChip = entryChip;
		m_currentGameWinChip = winChip;
		m_currentGameFinalWinChip = finalWinChip;
	}

	public void SetNextGameEntryChip(long entryChip)
	{
		m_nextGameEntryChip = entryChip;
	}

	public void SetCurrentGameBonusRate(int rate)
	{
		m_currentGameBonusRate = rate;
	}

	public void SetPinState(bool[] pinStates)
	{
		m_pinStates = pinStates;
	}

	public void PlayRound()
	{
		m_totalPlayRoundCount += 1;
		// This start time feeds RoundTime and so RemainRoundTime01.
		m_playRoundTime = TimeHelper.realtimeSinceStartup;
	}

	public void PlayRewind()
	{
		m_rewindCount += 1;
	}

	public void SetLastRoundInfo(BowlingPlayer lastRoundPlayer)
	{
		m_lastRoundPlayer = lastRoundPlayer;
		m_totalEndRoundCount += 1;

		// Only the local player's rounds update the counters. A strike raises the combo, and a
		// spare or any other result resets it to 0. For example, strike, strike, spare leaves
		// m_strikeCount at 2, m_spareCount at 1 and m_strikeCombo at 0.
		if(lastRoundPlayer.IsMine)
		{
			if(lastRoundPlayer.ScoreBoard.CurrentFrameInfo.IsLastStrike)
			{
				m_strikeCount += 1; 
				m_strikeCombo += 1;
				AccountStatisticsManager.Instance.Strike(m_strikeCombo);
				AchievementManager.Instance.Strike(AccountStatisticsManager.Instance.StrikeCount);
				AchievementManager.Instance.StrikeCombo(AccountStatisticsManager.Instance.StrikeCombo);
			}
			else if(lastRoundPlayer.ScoreBoard.CurrentFrameInfo.IsLastSpare)
			{
				m_spareCount += 1;
				m_strikeCombo = 0;
				AccountStatisticsManager.Instance.Spare();
				AchievementManager.Instance.Spare(AccountStatisticsManager.Instance.SpareCount);
			}
			else
			{
				m_strikeCombo = 0;
			}

			AchievementManager.Instance.Score(lastRoundPlayer.ScoreBoard.TotalScore);
		}
	}

	public void ReMatch()
	{
		m_isRematch = true;
		m_currentGameBonusRate = 0;
		AchievementManager.Instance.Rematch();
	}

	public void OpenRewardCenter()
	{
		m_isOpenRewardCenter = true;
	}

	public float RemainRoundTime01(float fAddTime, float fMultiply)
	{
		// Gives the remaining fraction of the scaled round limit. With a limit of 10, fAddTime 0,
		// fMultiply 1 and RoundTime 4, fValue is 6 and the result is 0.6. Once RoundTime passes
		// the limit, Max holds the value at 0.
		float fValue = Mathf.Max((ShardConfigInfo.Instance.RoundLimitPeriod + fAddTime) * fMultiply - RoundTime, 0);
		return Mathf.Clamp01(fValue / ((ShardConfigInfo.Instance.RoundLimitPeriod + fAddTime) * fMultiply));
	}

	public void ResetLastRoundPlayer()
	{
		m_lastRoundPlayer = null;
	}

	// properties
	public bool IsPlaying { get { return m_isPlaying; } }
	public bool[] PinStates { get { return m_pinStates; } }
	public int TotalPlayRoundCount { get { return m_totalPlayRoundCount; } }
	public int TotalEndRoundCount { get { return m_totalEndRoundCount; } }
	public BowlingPlayer LastRoundPlayer { get { return m_lastRoundPlayer; } }
	public int LastMyScore { get { return m_lastMyScore; } }
	public int LastRivalScore { get { return m_lastRivalScore; } }
	public bool IsLastMyPerfectGame { get { return m_isLastMyPerfect; } }

	/// <summary>
	/// 라운드(확인 버튼이 나올 때 까지) 진행 시간 (초 단위)
	/// </summary>
	public float RoundTime
	{
		get
		{
			// Gives the seconds since the last PlayRound. Before any PlayRound, m_playRoundTime is
			// 0, so this equals the real time since startup.
			return TimeHelper.realtimeSinceStartup - m_playRoundTime;
		}
	}
	public long CurrentGameEntryChip { get { return m_currentGameEntryChip; } }
	public long CurrentGameWinChip { get { return m_currentGameWinChip; } }
	public long CurrentGameFinalWinChip	{ get { return m_currentGameFinalWinChip; } set { m_currentGameFinalWinChip = value; }}
	public long NextGameEntryChip { get { return m_nextGameEntryChip; } }
	public int CurrentGameBonusRate { get { return m_currentGameBonusRate; } }
	public bool HasCurrentGameBonus { get { return m_currentGameBonusRate != 0; } }
	public int LastStrikeCount { get { return m_strikeCount; } }
	public int LastSpareCount { get { return m_spareCount; } }
	public int LastStrikeCombo { get { return m_strikeCombo; } }

	public bool IsLastWin { get { return m_lastGameWinnerPID == AccountManager.Instance.PID; } }
	/// <summary>
	/// A draw has winner PID 0, so it counts as a loss here only if it isn't a draw, and as a win
	/// only if the local PID were 0.
	/// </summary>
	public bool IsLastLose { get { return (m_lastGameWinnerPID != 0 && m_lastGameWinnerPID != AccountManager.Instance.PID); } }
	public bool IsLastDraw { get { return m_lastGameWinnerPID == 0; } }
	public bool IsLastAllPlayed { get { return m_isLastAllPlayed; } }
	public bool IsLastGameRematch { get { return m_isLastGameRematch; } }

	public int RewindCount { get { return m_rewindCount; } }

	/// <summary>
	/// This is true only after a lost game and only until OpenRewardCenter is called. PlayGame
	/// clears the flag again.
	/// </summary>
	public bool CanOpenRewardCenter { get { return !m_isOpenRewardCenter && IsLastLose; } }
}
