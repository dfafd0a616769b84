/*
 * Keeps play statistics for the signed-in account. These cover play, win, high-score and
 * average-score figures per frame length (5, 7 and 10), strike and spare counts, win and lose
 * streaks, and a daily chip and all-in tally. Login seeds the totals from its arguments, starts
 * the session clock and calls LoadAll. LoadAll restores the last five opponents from PlayerPrefs,
 * and also restores the daily tally when it was saved the same day. PlayGame stores the opponent
 * of the game in progress; if EndGame does not follow before the next Login, that game is restored
 * as a loss. ChangeAccount zeroes the state and overwrites the stored values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class AccountStatisticsManager
{
	/// <summary>
	/// One opponent entry in the recent-game history, persisted to PlayerPrefs as JSON.
	/// </summary>
	public class LatestGameInfo
	{
		public bool isFacebookLogin = false;
		public string facebookId = string.Empty;
		public string name = string.Empty;
		public int isWin = -1; // -1 = lose, 0 = draw, 1 = win
		
		public LatestGameInfo(bool _isFacebookLogin, string _facebookId, string _name, int _isWin)
		{
			isFacebookLogin = _isFacebookLogin;
			facebookId = _facebookId;
			name = _name;
			isWin = _isWin;
		}
	}
	
	/// <summary>
	/// Day number from Utility.DayCount at the last save. When it differs from today, the daily
	/// chip and all-in counts start over.
	/// </summary>
	private int m_lastSaveDayCount = 0;
	private long m_todayChip = 0;
	private int m_allinCount = 0;
	/// <summary>
	/// Recent opponents, oldest first, capped at five by AddLatestGame.
	/// </summary>
	private Queue<LatestGameInfo> m_qLatestGameInfo = new Queue<LatestGameInfo>();
	/// <summary>
	/// Opponent of the game in progress. PlayGame sets it, and EndGame and ChangeAccount clear it.
	/// </summary>
	private LatestGameInfo m_currentGameInfo = null;
	private float m_playTime = 0;
	private int m_strikeCount = 0;
	private int m_strikeCombo = 0;
	private int m_spareCount = 0;
	private float m_avgScore5Frame = 0.0f;
	private float m_avgScore7Frame = 0.0f;
	private float m_avgScore10Frame = 0.0f;
	private int m_win5Frame = 0;
	private int m_win7Frame = 0;
	private int m_win10Frame = 0;
	private int m_play5Frame = 0;
	private int m_play7Frame = 0;
	private int m_play10Frame = 0;
	private int m_highScore5Frame = 0;
	private int m_highScore7Frame = 0;
	private int m_highScore10Frame = 0;
	private int m_perfectCount = 0;
	private int m_rematchCount = 0;
	private int m_maxWinStreak = 0;
	private int m_currentWinStreak = 0;
	private int m_currentLoseStreak = 0;
	private long m_totalWinningChip = 0;
	/// <summary>
	/// Value of TimeHelper.time at Login or ChangeAccount. CurrentPlayTime is measured from it.
	/// </summary>
	private float m_loginTime = 0;
	
	private const string playerpref_savedaycount = "savedaycount";
	/// <summary>
	/// The chip total is stored as a string because PlayerPrefs has no 64-bit integer setter.
	/// </summary>
	private const string playerpref_todaychip = "todaychip";
	private const string playerpref_todayallincount = "todayallincount";
	private const string playerpref_latest5game = "latest5game";
	private const string playerpref_currentgame = "currentgame";
	private const string json_data = "data";
	private const string json_isfacebooklogin = "flogin";
	private const string json_facebookid = "fid";
	private const string json_name = "name";
	private const string json_iswin = "iswin";

	static private AccountStatisticsManager s_instance;

	public AccountStatisticsManager()
	{
	}

	static public AccountStatisticsManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new AccountStatisticsManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Order matters here. The saved history loads first and clears the queue. Then an unfinished
	/// game saved by PlayGame is appended as a loss (-1). Finally the in-progress key is cleared
	/// and the merged history is saved, so that game is not added again on the next Login.
	/// </summary>
	void LoadAll()
	{
		int dayCount = Utility.DayCount();
		m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_savedaycount);
		if (m_lastSaveDayCount == dayCount)
		{
			m_todayChip = Convert.ToInt64(PlayerPrefs.GetString(playerpref_todaychip));
			m_allinCount = PlayerPrefs.GetInt(playerpref_todayallincount, 0);
		}
		else
		{	// 날짜가 다르면 초기화.
			m_todayChip = 0;
			m_allinCount = 0;
		}
		
		LoadLatestGameJson(PlayerPrefs.GetString(playerpref_latest5game));
		LoadCurrnetGameJson(PlayerPrefs.GetString(playerpref_currentgame));
		
		PlayerPrefs.SetString(playerpref_currentgame, "");	
		SaveLatestGame();
	}
	
	/// <summary>
	/// Resets the daily values if the day has changed since the last save, then writes the day, the
	/// chip total and the all-in count.
	/// </summary>
	void SaveChipAndAllin()
	{
		int dayCount = Utility.DayCount();
		if (m_lastSaveDayCount != dayCount)
		{
			m_allinCount = 0;
			m_todayChip = 0;
			m_lastSaveDayCount = dayCount;
		}
		PlayerPrefs.SetInt(playerpref_savedaycount, m_lastSaveDayCount);
		PlayerPrefs.SetString(playerpref_todaychip, m_todayChip.ToString());
		PlayerPrefs.SetInt(playerpref_todayallincount, m_allinCount);
	}
	
	void SaveCurrentGame()
	{
		PlayerPrefs.SetString(playerpref_currentgame, MakeCurrnetGameJson());
	}
	
	void SaveLatestGame()
	{
		PlayerPrefs.SetString(playerpref_latest5game, MakeLatestGameJson());
		PlayerPrefs.SetString(playerpref_currentgame, "");
	}
	
	/// <summary>
	/// Writes no iswin field because the result is not known yet. An empty string means no game is
	/// in progress, and LoadCurrnetGameJson skips it.
	/// </summary>
	string MakeCurrnetGameJson()
	{
		if (m_currentGameInfo == null)
		{
			return "";
		}
		
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(json_isfacebooklogin, m_currentGameInfo.isFacebookLogin);
		dict.Add(json_facebookid, m_currentGameInfo.facebookId);
		dict.Add(json_name, m_currentGameInfo.name);
		
		return Json.Serialize(dict);
	}
	
	void LoadCurrnetGameJson(string json)
	{
		if (string.IsNullOrEmpty(json))
		{
			return;
		}
		
		Dictionary<string, object> dict = (Dictionary<string, object>)Json.Deserialize(json);
		bool isFacebookLogin = Convert.ToBoolean(dict[json_isfacebooklogin]);
		string facebookId = Convert.ToString(dict[json_facebookid]);
		string name = Convert.ToString(dict[json_name]);
		
		AddLatestGame(new LatestGameInfo(isFacebookLogin, facebookId, name, -1));
	}
	
	string MakeLatestGameJson()
	{
		List<object> data = new List<object>();
		
		foreach (LatestGameInfo info in m_qLatestGameInfo)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add(json_isfacebooklogin, info.isFacebookLogin);
			dict.Add(json_facebookid, info.facebookId);
			dict.Add(json_name, info.name);
			dict.Add(json_iswin, info.isWin);
			data.Add(dict);
		}
		
		return Json.Serialize(data);
	}
	
	void LoadLatestGameJson(string json)
	{
		m_qLatestGameInfo.Clear();
		
		if (string.IsNullOrEmpty(json))
		{
			return;
		}
		
		// Each entry goes through AddLatestGame, so a stored list longer than five keeps only its
		// last five entries.
		List<object> data = (List<object>)Json.Deserialize(json);
		foreach (object i in data)
		{
			Dictionary<string, object> dict = (Dictionary<string, object>)i;
			bool isFacebookLogin = Convert.ToBoolean(dict[json_isfacebooklogin]);
			string facebookId = Convert.ToString(dict[json_facebookid]);
			string name = Convert.ToString(dict[json_name]);
			int isWin = Convert.ToInt32(dict[json_iswin]);
			
			AddLatestGame(new LatestGameInfo(isFacebookLogin, facebookId, name, isWin));
		}
	}
	
	/// <summary>
	/// When five entries are already held, the oldest is dropped before the new one is added. For
	/// example, entries A to E plus F leaves B to F.
	/// </summary>
	void AddLatestGame(LatestGameInfo info)
	{
		if (m_qLatestGameInfo.Count >= 5)
		{
			m_qLatestGameInfo.Dequeue();
		}
		
		m_qLatestGameInfo.Enqueue(info);
	}

	/// <summary>
	/// Zeroes the in-memory statistics and restarts the session clock. It then writes an empty
	/// daily tally, an empty history and no in-progress game over the values in PlayerPrefs.
	/// </summary>
	public void ChangeAccount()
	{

		m_avgScore5Frame = 0.0f;
		m_avgScore7Frame = 0.0f;
		m_avgScore10Frame = 0.0f;
		m_win5Frame = 0;
		m_win7Frame = 0;
		m_win10Frame = 0;
		m_play5Frame = 0;
		m_play7Frame = 0;
		m_play10Frame = 0;
		m_highScore5Frame = 0;
		m_highScore7Frame = 0;
		m_highScore10Frame = 0;
		m_playTime = 0;
		m_strikeCount = 0;
		m_strikeCombo = 0;
		m_spareCount = 0;
		m_perfectCount = 0;
		m_maxWinStreak = 0;
		m_totalWinningChip = 0;
		m_currentWinStreak = 0;
		m_currentLoseStreak = 0;
		m_allinCount = 0;
		m_loginTime = TimeHelper.time;
		m_todayChip = 0;
		m_qLatestGameInfo.Clear();
		m_currentGameInfo = null;
		
		SaveChipAndAllin();
		SaveLatestGame();
		SaveCurrentGame();
	}
	
	/// <summary>
	/// The current win and lose streaks start at zero each session; every other figure comes from
	/// the arguments.
	/// </summary>
	public void Login(float playTime, int strikeCount, int strikeCombo, int spareCount,
		float avg5Frame, float avg7Frame, float avg10Frame,
		int win5Frame, int win7Frame, int win10Frame, int play5Frame, int play7Frame, int play10Frame,
		int highScore5Frame, int highScore7Frame, int highScore10Frame, int rematchCount, int perfectCount,
		int maxWinStreak, long totalWinning)
	{
		m_avgScore5Frame = avg5Frame;
		m_avgScore7Frame = avg7Frame;
		m_avgScore10Frame = avg10Frame;
		m_win5Frame = win5Frame;
		m_win7Frame = win7Frame;
		m_win10Frame = win10Frame;
		m_play5Frame = play5Frame;
		m_play7Frame = play7Frame;
		m_play10Frame = play10Frame;
		m_highScore5Frame = highScore5Frame;
		m_highScore7Frame = highScore7Frame;
		m_highScore10Frame = highScore10Frame;
		m_playTime = playTime;
		m_strikeCount = strikeCount;
		m_strikeCombo = strikeCombo;
		m_spareCount = spareCount;
		m_rematchCount = rematchCount;
		m_perfectCount = perfectCount;
		m_maxWinStreak = maxWinStreak;
		m_totalWinningChip = totalWinning;
		m_currentWinStreak = 0;
		m_currentLoseStreak = 0;
		m_loginTime = TimeHelper.time;
		
		LoadAll();
	}
	
	public void Strike(int currentStrikeCombo)
	{
		++m_strikeCount;
		// The strike total rises by one per call, while StrikeCombo keeps the longest combo seen
		// so far.
		m_strikeCombo = Mathf.Max(m_strikeCombo, currentStrikeCombo);
	}
	
	public void Spare()
	{
		++m_spareCount;
	}

	public void PlayGame(int maxFrame, bool isRivalFacebookLogin, string rivalFacebookId, string rivalName)
	{
		m_currentGameInfo = new LatestGameInfo(isRivalFacebookLogin, rivalFacebookId, rivalName, -1);
		SaveCurrentGame();
	}
	
	public void EndGame(bool isAllPlayed, bool isRematch, int score, bool isWin, bool isDraw,
		bool isPerfect, int maxFrame, long winChip,
		bool isRivalFacebookLogin, string rivalFacebookId, string rivalName)
	{
		// The figures are chosen by the current stage's maxFrame. A stage with any other frame
		// count updates none of the per-frame figures, but the streaks and history below still
		// change.
		switch (StageManager.Instance.CurrentStageInfo.maxFrame)
		{
		case 5:
			++m_play5Frame;
			if (isAllPlayed)
			{
				// This is a rolling average over at most AvgCalcPlayCount games: n = min(plays,
				// AvgCalcPlayCount), then avg = (avg * (n - 1) + score) / n. With a cap of 10, an
				// average of 150 after 3 plays and a 4th score of 190 gives (150 * 3 + 190) / 4 =
				// 160. Past 10 plays, a score of 250 gives (150 * 9 + 250) / 10 = 160. The play
				// count also includes games not fully played.
				m_avgScore5Frame = (m_avgScore5Frame * (Mathf.Min(m_play5Frame, ShardConfigInfo.Instance.AvgCalcPlayCount)-1) + score)
					/ Mathf.Min(m_play5Frame, ShardConfigInfo.Instance.AvgCalcPlayCount);
			}
			m_win5Frame += isWin ? 1 : 0;
			m_highScore5Frame = Mathf.Max(m_highScore5Frame, score);
			break;
		case 7:
			++m_play7Frame;
			if (isAllPlayed)
			{
				m_avgScore7Frame = (m_avgScore7Frame * (Mathf.Min(m_play7Frame, ShardConfigInfo.Instance.AvgCalcPlayCount)-1) + score)
					/ Mathf.Min(m_play7Frame, ShardConfigInfo.Instance.AvgCalcPlayCount);
			}
			m_win7Frame += isWin ? 1 : 0;
			m_highScore7Frame = Mathf.Max(m_highScore7Frame, score);
			break;
		case 10:
			++m_play10Frame;
			if (isAllPlayed)
			{
				m_avgScore10Frame = (m_avgScore10Frame * (Mathf.Min(m_play10Frame, ShardConfigInfo.Instance.AvgCalcPlayCount)-1) + score)
					/ Mathf.Min(m_play10Frame, ShardConfigInfo.Instance.AvgCalcPlayCount);
			}
			m_win10Frame += isWin ? 1 : 0;
			m_highScore10Frame = Mathf.Max(m_highScore10Frame, score);
			break;
		}
		
		if (isWin)
		{
			++m_currentWinStreak;
			m_currentLoseStreak = 0;
			m_maxWinStreak = Mathf.Max(m_currentWinStreak, m_maxWinStreak);
			m_totalWinningChip += winChip;
		}
		else
		{
			// Any game that is not a win, draws included, breaks the win streak and extends the
			// lose streak.
			m_currentWinStreak = 0;
			++m_currentLoseStreak;
		}
		
		if (isPerfect)
		{
			++m_perfectCount;
		}
		
		if (isRematch)
		{
			++m_rematchCount;
		}
		
		// History code: 1 is a win, 0 a draw and -1 a loss. isWin is checked first, so a call with
		// both flags set counts as a win.
		int isWinSavedata = (isWin ? 1 : (isDraw ? 0 : -1) );
		
		AddLatestGame(new LatestGameInfo(isRivalFacebookLogin, rivalFacebookId, rivalName, isWinSavedata));
		
		// The in-progress game is cleared, and SaveLatestGame also empties its PlayerPrefs key, so
		// LoadAll cannot add this game a second time.
		m_currentGameInfo = null;
		SaveLatestGame();
	}
	
	/// <summary>
	/// Reads the saved day back from PlayerPrefs, so a day change since the last save resets the
	/// daily figures before this change is added.
	/// </summary>
	public void ChangeChip(long changedChip)
	{
		int dayCount = Utility.DayCount();
		m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_savedaycount);
		// 날짜가 다르면 초기화.
		if (m_lastSaveDayCount != dayCount)
		{
			m_todayChip = 0;
			m_allinCount = 0;
			m_lastSaveDayCount = dayCount;
		}
		if (AccountManager.Instance.Chip == 0) // 칩이 0일때(베팅금액이 0일때 아님).
		{
			// Each call made while the balance is zero counts as one all-in.
			++m_allinCount;
		}
		
		m_todayChip += changedChip;
		SaveChipAndAllin();
	}
	
	public long TodayChip
	{
		get
		{
			return m_todayChip;
		}
	}
	
	public int AllinCount
	{
		get
		{
			return m_allinCount;
		}
	}

	public LatestGameInfo[] LatestGameInfos
	{
		get
		{
			// Copies the queue, so the array is a snapshot in oldest-to-newest order.
			List<LatestGameInfo> list = new List<LatestGameInfo>(m_qLatestGameInfo);
			
			return list.ToArray();
		}
	}

	public float PlayTime
	{
		get
		{
			// Play time given at Login plus the time of the running session.
			return m_playTime + CurrentPlayTime;
		}
	}

	public float CurrentPlayTime
	{
		get
		{
			return TimeHelper.time - m_loginTime;
		}
	}

	public int StrikeCount
	{
		get
		{
			return m_strikeCount;
		}
	}
	
	public int StrikeCombo
	{
		get
		{
			return m_strikeCombo;
		}
	}

	public int SpareCount
	{
		get
		{
			return m_spareCount;
		}
	}

	public float Avg5FrameScore
	{
		get
		{
			return m_avgScore5Frame;
		}
	}

	public float Avg7FrameScore
	{
		get
		{
			return m_avgScore7Frame;
		}
	}

	public float Avg10FrameScore
	{
		get
		{
			return m_avgScore10Frame;
		}
	}

	public int Win5Frame
	{
		get
		{
			return m_win5Frame;
		}
	}

	public int Win7Frame
	{
		get
		{
			return m_win7Frame;
		}
	}

	public int Win10Frame
	{
		get
		{
			return m_win10Frame;
		}
	}

	public int Play5Frame
	{
		get
		{
			return m_play5Frame;
		}
	}

	public int Play7Frame
	{
		get
		{
			return m_play7Frame;
		}
	}

	public int Play10Frame
	{
		get
		{
			return m_play10Frame;
		}
	}

	public int HighScore5Frame
	{
		get
		{
			return m_highScore5Frame;
		}
	}

	public int HighScore7Frame
	{
		get
		{
			return m_highScore7Frame;
		}
	}

	public int HighScore10Frame
	{
		get
		{
			return m_highScore10Frame;
		}
	}

	public int TotalWinCount
	{
		get
		{
			// Only the 5, 7 and 10 frame counts are added up.
			return m_win5Frame + m_win7Frame + m_win10Frame;
		}
	}

	public int TotalPlayCount
	{
		get
		{
			return m_play5Frame + m_play7Frame + m_play10Frame;
		}
	}

	public int WinPercent
	{
		get
		{
			// Truncates toward zero, so 2 wins in 3 plays gives 66. With no plays the result is 0
			// and no division happens.
			return TotalPlayCount == 0 ? 0 : (int)((float)TotalWinCount / (float)TotalPlayCount * 100);
		}
	}

	public int PerfectCount
	{
		get
		{
			return m_perfectCount;
		}
	}

	public int RematchCount
	{
		get
		{
			return m_rematchCount;
		}
	}

	public int MaxWinStreak
	{
		get
		{
			return m_maxWinStreak;
		}
	}

	public int CurrentWinStreak
	{
		get
		{
			return m_currentWinStreak;
		}
	}

	public int CurrentLoseStreak
	{
		get
		{
			return m_currentLoseStreak;
		}
	}

	public long TotalWinningChip
	{
		get
		{
			return m_totalWinningChip;
		}
	}
}
