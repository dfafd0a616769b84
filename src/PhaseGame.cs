/*
 * Runs a networked bowling match as a phase, round by round. OnEnter hooks the server callbacks,
 * starts the game subsystems and plays the first round. Update then watches the ball, tells the
 * server when the local player's roll starts, and ends the round 2.2 seconds after the ball is
 * processed. Server replies drive the rest: a play result stores the standing pins, a next-player
 * notice starts the next round, and a game result records scores and moves to the result phase.
 * OnLeave unhooks the callbacks and reports statistics.
 */
using BowlingKingCommon;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using OmniataManager;
using MelmeRen;

public class PhaseGame : PhaseBase {
	
	#region Define
	private const string gamename_key		= "game_name";
	private const string stagename_key		= "stage_name";
	private const string score_key			= "score";
	#endregion

    public GameObject m_ObjLoading;
	public GameUI gameUI;
	public GameUIScore gameUIScore;
	public AudioClip bgmAudioClip;
	
	#region Propeties
	/// <summary>
	/// m_isProcessed and m_endRoundTime form the end-of-round timer. The first Update that sees the
	/// ball processed sets the deadline once, and a deadline of 0 means none is pending.
	/// </summary>
	private bool m_isProcessed = false;
	/// <summary>
	/// True from PlayRound until EndRound; Update only runs the timer while it is set.
	/// </summary>
	private bool m_isRounding = false;
	/// <summary>
	/// Last seen value of bowlingBall.IsRoll, so UpdateBall reacts only to changes.
	/// </summary>
	private bool m_isRollBall = false;
	/// <summary>
	/// Number of question-box items already handled this game; reset in OnEnter.
	/// </summary>
	private int m_currentQuestionItemCount;
	private CommonDefine.CharacterAnimationType m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Invalid;

	/// <summary>
	/// Set by EndGame only for a showdown end; OnLeave uses it to stop the play recorder and passes
	/// it to statistics.
	/// </summary>
	private bool m_isAllPlayed;
	
	private float m_endRoundTime = 0f;
	/// <summary>
	/// Marks that an item or skill was used this round; passed to the recorder in EndRound and
	/// cleared by PlayRound.
	/// </summary>
	private bool m_isPlayItem;
	private BowlingPlayer m_currentPlayer;
	
	private BowlingStageObject m_bowlingStageObject;
	
	/// <summary>
	/// Pin states from the last server play result; PlayRound(false) restores them for the next
	/// roll in the same frame.
	/// </summary>
	private bool[] m_nextPinStates;
	
	public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
	public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
	public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
	public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
	#endregion
	#region PhaseBase
	protected override void OnInit() {
		
	}
	
	protected override void OnEnter() {
		AccountManager.Instance.PlayGame();
		StageManager.Instance.PlayGame();
		AnalyticsManager.Instance.PlayGame();
		BowlingPlayRecorder.Instance.PlayGame();
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

		ChangedAccountManager.Instance.UpdateAccountManager();
		
		//result events.
		SelroTo.Instance.NotifyPlayResult = OnNotifyPlayResult;
		// Assigned, not added, so these replace any earlier handler; OnLeave sets them back to
		// null.
		SelroTo.Instance.NotifyGameResult = OnNotifyGameResult;
		SelroTo.Instance.NotifyNextPlayer = OnNotifyNextPlayer;
		SelroTo.Instance.UserPingAck = OnUserPingAck;

		// Item and skill acks use add/delete pairs and are removed again in OnLeave.
		SelroTo.Instance.AddUseItemAck(UseItemAck);
		SelroTo.Instance.AddUseSkillAck(UseSkillAck);

		BowlingCaster bowlingCaster = PrefabManager.Instance.bowlingCaster;
		BowlingGameSystem.Instance.PlayGame();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		
		gameUI.Play();	
		gameUIScore.Play();        
		// Runs after m_currentPlayer is set, since PlayRound reads its frame and ownership.
		PlayRound(true);
		
		m_isAllPlayed = false;

		m_bowlingStageObject = StageLoader.Instance.CurrentStageObject;
		m_bowlingStageObject.OnStartGame();
		m_bowlingStageObject.OnPlayerTurn(m_currentPlayer.IsMine);

		ShardConfigInfo.Instance.SetRewindAddCount(0);
		
		m_currentQuestionItemCount = 0;
		
		// Takes the first player that is not the local one as the opponent; if there is none, the
		// empty defaults are reported.
		bool opponentIsFacebook = false;
		string opponentId = String.Empty;
		string opponentName = String.Empty;
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		foreach (var p in players)
		{
			if (!p.IsMine)
			{
				opponentIsFacebook = p.IsFacebookLogin;
				opponentId = p.FacebookId;
				opponentName = p.Name;
				break;
			}
		}
		
		AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);

		AccountStatisticsManager.Instance.PlayGame(StageManager.Instance.CurrentStageInfo.maxFrame,
			opponentIsFacebook, opponentId, opponentName);

		// Starts the ping cycle, which repeats for as long as the phase runs.
		UpdateUserPing();

        m_ObjLoading.gameObject.SetActive(false);
	}

	protected override void OnLeave()
	{
		AnalyticsManager.Instance.EndGame(StageManager.Instance.CurrentStageInfo.name);

		//result events.
		SelroTo.Instance.NotifyPlayResult = null;
		SelroTo.Instance.NotifyGameResult = null;
		SelroTo.Instance.NotifyNextPlayer = null;
		SelroTo.Instance.UserPingAck = null;

		SelroTo.Instance.DeleteUseItemAck(UseItemAck);
		SelroTo.Instance.DeleteUseSkillAck(UseSkillAck);

		bowlingCamera.EndGame();
		m_bowlingStageObject.OnEndGame();
		
		if (m_isAllPlayed)
		{
			BowlingPlayRecorder.Instance.StopGame();
		}
		
		gameUI.Stop();
		gameUIScore.Stop();

		AccountManager.Instance.EndGame();
		ChangedAccountManager.Instance.UpdateAccountManager();
		
		bool opponentIsFacebook = false;
		string opponentId = String.Empty;
		string opponentName = String.Empty;
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		foreach (var p in players)
		{
			if (!p.IsMine)
			{
				opponentIsFacebook = p.IsFacebookLogin;
				opponentId = p.FacebookId;
				opponentName = p.Name;
				break;
			}
		}
		
		AccountStatisticsManager.Instance.EndGame(m_isAllPlayed, BowlingGameSystem.Instance.IsLastGameRematch,
			BowlingGameSystem.Instance.LastMyScore, BowlingGameSystem.Instance.IsLastWin, BowlingGameSystem.Instance.IsLastDraw,
			BowlingGameSystem.Instance.IsLastMyPerfectGame, StageManager.Instance.CurrentStageInfo.maxFrame,
			BowlingGameSystem.Instance.CurrentGameFinalWinChip, opponentIsFacebook, opponentId, opponentName);
		
		GALNEVEX.AchievementManager.Instance.EndGame(BowlingGameSystem.Instance.IsLastWin,
			AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.CurrentWinStreak);
		GALNEVEX.AchievementManager.Instance.TotalWinning((int)AccountStatisticsManager.Instance.TotalWinningChip);
		if( BowlingGameSystem.Instance.IsLastWin && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends )
		{
			GALNEVEX.AchievementManager.Instance.PlayWithFriend_Win();
		}

		GameCenterManager.Instance.ReportScore(BowlingGameSystem.Instance.LastMyScore);
		
		// Ends the ping and timeout coroutines once the phase is left. StrikeUnVisible, scheduled
		// with Invoke, is not a coroutine and is not cancelled here.
		StopAllCoroutines();

		PlayWithFriendsUI.Instance.CloseGameMatch();
	}
	#endregion
	
	#region MonoBehaviour
	void Update()
	{
		if (m_isRounding)
		{
			UpdateRound();
		}
		
		UpdateBall();
		UpdateQuestionBox();
	}
	#endregion
	
	#region Events
	void UpdateRound()
	{
		// Example: if the ball is processed when TimeHelper.time is 10.0, the deadline is 12.2,
		// and EndRound runs on the first frame at or after 12.2. The m_isProcessed check keeps
		// later frames from pushing the deadline back.
		if (!m_isProcessed && bowlingBall.IsProcessed)
		{
			m_endRoundTime = TimeHelper.time + 2.2f;
			m_isProcessed = true;
			
			gameUI.ProcessedBall();
			gameUIScore.ProcessedBall();
		}
		
		if (m_endRoundTime > 0f && m_endRoundTime <= TimeHelper.time)
		{
			EndRound();
			m_endRoundTime = 0f;
		}
	}
	
	void UpdateBall()
	{
		// Only the false-to-true change of IsRoll does work, and the server's round start is sent
		// only for the local player's roll.
		if (m_isRollBall != bowlingBall.IsRoll)
		{
			if (bowlingBall.IsRoll)
			{
				gameUI.RollBall();
				gameUIScore.RollBall();
				
				if (m_currentPlayer.IsMine)
				{
					PlayPlayingTutorial();

					SelroTo.Instance.StartRound();
				}
			}

			m_isRollBall = bowlingBall.IsRoll;
		}
	}
	
	void UpdateQuestionBox()
	{
		// Reacts only when the game's item count has grown; if it grew by more than one between
		// frames, only the newest box is shown.
		if (m_currentQuestionItemCount < QuestionBoxManager.Instance.CurrentGamePlayItemCount)
		{
			m_currentQuestionItemCount = QuestionBoxManager.Instance.CurrentGamePlayItemCount;
			
			QuestionBoxInfo[] qboxInfos = QuestionBoxManager.Instance.GetCurrentGamePlayQuestionBoxInfos();
			if (qboxInfos.Length > 0)
			{
				gameUI.PlayQuestionBox(qboxInfos[qboxInfos.Length - 1]);
			}
		}
	}
	
	void NextPlayer()
	{
		BowlingPlayerManager.Instance.NextPlayer();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		m_bowlingStageObject.OnPlayerTurn(m_currentPlayer.IsMine);
	}
	
	void PlayRound(bool isResetFrame)
	{
		// For a new frame, the hurdle is looked up with CurrentFrame + 1 before PlayFrame runs,
		// and it supplies the pin count and pin layout.
		if (isResetFrame)
		{
			HurdleInfo hurdle = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);
			m_currentPlayer.PlayFrame(hurdle.pinCount);
			bowlingPins.SetPinSet(hurdle.pinId);

			if (m_currentPlayer.IsMine)
			{
				BowlingPlayRecorder.Instance.PlayFrame(hurdle.hurdleId);
			}
			
			if (AccountManager.Instance.IsNewInstaller)
			{
				OmniataManager.OmniataManager.Instance.TutorialFrameCheck(m_currentPlayer.IsMine, m_currentPlayer.CurrentFrame);
			}
			
			HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame);
			QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

			gameUI.StopQuestionBox();
		}
		
		// For another roll in the same frame, the pins from the server's last result are put back
		// before Reset(false).
		if (!isResetFrame)
		{
			bowlingPins.PinState = m_nextPinStates;
		}
		
		bowlingPins.Reset(isResetFrame);
		bowlingBall.Reset();
		bowlingCamera.StartRound(m_currentPlayer.IsMine);
		
		// Pin state is handed to the game system after the reset, so it sees the pins as they
		// stand for this roll.
		BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
		BowlingGameSystem.Instance.PlayRound();
		
		if (m_currentPlayer.IsMine)
		{
			BowlingPlayRecorder.Instance.PlayRound();
			
			//AutoPlayer인 포지션이면 remote에 컨트롤을 위임한다.
			bowlingNetworkObjects.Control(BowlingPlayerManager.Instance.IsAllAutoPlayer);
		}
		else
		{
			bowlingNetworkObjects.View();
		}
		
		m_currentPlayer.Play();
		
		// Round flags and the deadline are cleared here so UpdateRound starts a fresh timer for
		// this roll.
		m_isProcessed = false;
		m_isRounding = true;
		m_isPlayItem = false;
		
		m_endRoundTime = 0f;

		gameUI.PlayRound();
		gameUIScore.PlayRound(false);

		bowlingRail.PlayRound();
	}
	
	void EndRound()
	{
		m_isRounding = false;
		
		// Pins are updated before FallCount and PinState are read, and IsGutter is read before the
		// player stops.
		bowlingPins.UpdatePins();
		bool isGutter = bowlingBall.IsGutter;
		
		m_currentPlayer.Stop();
		
		if (m_currentPlayer.IsMine)
		{
			// Only the local player sends a score and records the round; for other players this
			// method only stops them.
			SelroTo.Instance.SendScore(0, bowlingPins.FallCount, bowlingPins.FallCount, bowlingPins.PinState, isGutter);
			//로컬 계산이 끝났고 서버에 결과도 전송한 후 나의 오브젝트 컨트롤을 그만둔다.
			bowlingNetworkObjects.StopControl();
			
			BowlingPlayRecorder.Instance.StopRound(bowlingPins.FallCount, bowlingPins.PinState, isGutter,
				m_isPlayItem, m_currentPlayer.BallId);
			
			if (isGutter)
			{
				GALNEVEX.AchievementManager.Instance.Gutter();
			}
			
			GALNEVEX.AchievementManager.Instance.FalledPin(bowlingPins.FallCount);
		}
	}
	
	void EndGame(BowlingKingCommon.eLaneEndType btEndType, int winnerPID, long nextEntryChip)
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		
		int myScore = 0;
		int otherScore = 0;
		
		bool isMyPerfectGame = false;
		
		// With more than one other player, otherScore ends up as the last one's total. A perfect
		// game only counts on a ten-frame board.
		foreach (var player in players)
		{
			if (player.IsMine)
			{
				myScore = player.ScoreBoard.TotalScore;
				isMyPerfectGame = player.ScoreBoard.IsPerfectGame && player.ScoreBoard.MaxFrame == 10;
			}
			else
			{
				otherScore = player.ScoreBoard.TotalScore;
			}
			
			player.Stop();
		}
		
		// True only for a showdown end, and read again in OnLeave.
		m_isAllPlayed = btEndType == BowlingKingCommon.eLaneEndType.eLaneEndType_ShowDown;
		BowlingGameSystem.Instance.EndGame(myScore, otherScore, isMyPerfectGame, m_isAllPlayed, winnerPID);
		BowlingGameSystem.Instance.SetNextGameEntryChip(nextEntryChip);
		
		BowlingPlayerManager.Instance.EndGame();
		
		bowlingNetworkObjects.StopControl();

        gameUI.Stop();
        gameUIScore.Stop();
		
		HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        AudioManager.Instance.StopIngameBGM();

        // The phase change comes last, after scores and the next entry chip are handed to the game
        // system.
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameResult);
	}
	
	void PlayTutorial()
	{
		if (m_currentPlayer.CurrentFrame == 1 && AccountManager.Instance.TutorialPlayCount < 1)
		{
		}
	}
	
	void PlayPlayingTutorial()
	{
		gameUI.PlayPlayingTutorial();
	}
	
	void PlayItem(int itemId)
	{
		// Items map to effects by enum value; an id outside the two handled cases still marks the
		// round and reaches the UI.
		CommonDefine.InGameItem item = (CommonDefine.InGameItem)itemId;

		switch (item)
		{
			case CommonDefine.InGameItem.SizeUp:
				bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
				GALNEVEX.AchievementManager.Instance.UseCSItem();
				break;
			case CommonDefine.InGameItem.NoGutter:
				bowlingRail.PlayGutterDefence();
				break;
		}
		
		m_isPlayItem = true;
		
		gameUI.PlayItem(itemId);
	}

	void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
	{
		// Same effects as PlayItem, chosen from the server's skill type.
		switch (eType)
		{
			case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
				bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
				GALNEVEX.AchievementManager.Instance.UseCSItem();
			break;
			case BowlingKingCommon.eEffectSkillType.NoGutter:
				bowlingRail.PlayGutterDefence();
			break;
		}

		m_isPlayItem = true;

		gameUI.PlaySkill(eType);
	}

	void UpdateUserPing()
	{
		// Auto players are left out of the ping request. A timeout coroutine starts with each
		// request and is stopped when a reply arrives.
		BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;
		List<int> pidList = new List<int>();
		foreach (var player in players)
		{
			if (player.IsAutoPlayer)
				continue;

			pidList.Add(player.PID);
		}

		StartCoroutine(WaitAndTimeoutPing());
		SelroTo.Instance.UserPingReq(pidList);
	}
	#endregion
	
	#region Handler
	void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
	{
		// Clears any pending end-of-round deadline, so EndRound does not also fire for this roll
		// after the server's result.
		m_endRoundTime = 0;
		m_currentPlayer.Stop();

		m_nextPinStates = pinStates;
		
		m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
		
		BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
	}

    void OnNotifyGameResult(BowlingKingCommon.eLaneEndType btEndType, int nWinnerPID, long entryChip, byte btGameMode,  CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
	{
		// EndGame runs before the analytics event, so the result phase change is already requested
		// when the event is sent.
		EndGame(btEndType, nWinnerPID, entryChip);
		OmniataEvent(btGameMode, WCStatistics, FBStatistics, NBStatistics);
	}

	void OnNotifyNextPlayer(int nTargetPID)
	{
        // A different PID means another player's turn and so a new frame. The same PID means
        // another roll in the current frame with the stored pins.
        bool isResetFrame = false;
        
		if (m_currentPlayer.PID != nTargetPID)
		{
			NextPlayer();
            isResetFrame = true;
        }

		PlayStrikeCheckView(isResetFrame);
    }
    #endregion
    #region StrikeAndSpareCheckView

    void PlayStrikeCheckView(bool isResetFrame)
    {
        // The strike or spare check does not delay the next round, because PlayRound runs at once
        // either way.
        if (IsStrikeandSpare())
        {
            StartCoroutine(PlayStrikeView());
        }

        PlayRound(isResetFrame);
    }

    IEnumerator PlayStrikeView()
    {
        // Resumes the BGM two seconds later through StrikeUnVisible; the coroutine itself ends
        // after one frame.
        Invoke("StrikeUnVisible", 2.0f);
        yield return null;
    }

    bool IsStrikeandSpare()
    {
        // Only checks when a round has ended that gameUIScore has not yet counted; it also sets
        // m_CharacterAnimationType as a side result.
        if (BowlingGameSystem.Instance.LastRoundPlayer != null
            && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            var player = BowlingGameSystem.Instance.LastRoundPlayer;

            if (player == null) return false;
            var scoreBoard = player.ScoreBoard;
            BowlingScoreBoard.FrameInfo frameInfo = null;

            if (scoreBoard.CurrentRound == 0)
            {
                //가장 마지막에 진행한 프레임은 currentFrameInfo가 아닌 LastFrameInfo다.
                frameInfo = scoreBoard.LastFrameInfo;
            }
            else
            {
                frameInfo = scoreBoard.CurrentFrameInfo;
            }

            if (frameInfo != null)
            {
                if (frameInfo.IsLastStrike)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Strike;
                    return true;
                }
                else if (frameInfo.IsLastSpare)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Spare;
                    return true;
                }
            }
        }
        return false;
    }

    void StrikeUnVisible()
    {        
        AudioManager.Instance.ResumeIngameBGM();
    }

    #endregion

    #region ItemHandler
    void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
		if (bResult)
		{
			if (nPID == AccountManager.Instance.PID)
			{
				AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);
			}
			
			// The account count changes only for the local user, but the effect plays for whoever
			// is bowling now, so an opponent's item shows on their turn.
			if (nPID == m_currentPlayer.PID)
			{
				PlayItem(nItemID);
			}
		}
    }
    #endregion

	#region SkillHandler
	//스킬 사용 결과.
	void UseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        if (bResult)
		{
			if (i32UsePID == AccountManager.Instance.PID)
			{	//자신.
				// Example: a count of 1 becomes 0, while a count of 0 would give -1 and is held at
				// 0.
				int myRemainSkillCount = EffectManager.Instance.GetInGameSkillCount(i32UsePID, i32EffectID) - 1;
				
				if (myRemainSkillCount < 0)
					myRemainSkillCount = 0;
				
				//자신이 그 스킬 사용 성공.
				EffectManager.Instance.SetInGameSkillCount(i32UsePID, i32EffectID, myRemainSkillCount);
			}
			
			if (i32UsePID == m_currentPlayer.PID)
			{	//상대(또는 자신)
				BowlingKingCommon.eEffectSkillType eType = EffectManager.GetSkillType(i32EffectID);
				PlaySkill(eType);
			}
		}
	}
	#endregion

    #region User Ping
    void OnUserPingAck(Dictionary<int, int> dicUserPing)
    {
        BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;

		foreach (var player in players)
		{
            int ping = 0;

            // A PID missing from the reply leaves its ping at 0.
            dicUserPing.TryGetValue(player.PID, out ping);

            player.SetPing(ping);
        }

        // Coroutine 을 멈추고 다시 움직여 지연된 Ping 을 갱신한다.
        StopAllCoroutines();

        // Stopping all coroutines first also cancels the pending WaitAndTimeoutPing, so a reply
        // within two seconds prevents the 600 display. The next request follows two seconds after
        // this reply.
        StartCoroutine(WaitAndUpdateUserPing());
    }

    // Ping UI 갱신 * 2초 마다 갱신
    IEnumerator WaitAndUpdateUserPing()
    {
        yield return new WaitForSeconds(2);

        UpdateUserPing();
    }

    /// <summary>
    /// 2초 안에 핑 응답이 없으면 내 핑을 600으로 표시한다.
    /// </summary>
    IEnumerator WaitAndTimeoutPing()
    {
        yield return new WaitForSeconds(2);

        BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;

        foreach (var player in players)
        {
            if (player.IsMine)
            {
                player.SetPing(600);
            }
        }
    }    
    #endregion

    #region OmniataEvent
    void OmniataEvent(byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
    {
        // Only the three listed modes send an event, and each reads only its own statistics
        // object; any other mode sends nothing.
        BowlingKingCommon.eGameMode gameMode = (BowlingKingCommon.eGameMode)btGameMode;
        switch (gameMode)
        {
            case BowlingKingCommon.eGameMode.NormalBattle:
                OmniataManager.OmniataManager.Instance.OmVSPlayer(NBStatistics.i32StageID.ToString(), NBStatistics.i32TotalPlayCnt, NBStatistics.i32PlayCntWithAI, NBStatistics.i32WinCntToAI); break;
            case BowlingKingCommon.eGameMode.FriendBattle:
                OmniataManager.OmniataManager.Instance.OmFriends(FBStatistics.i32StageID.ToString(), FBStatistics.i32PlayCnt); break;
            case BowlingKingCommon.eGameMode.WeeklyChallenge:
                OmniataManager.OmniataManager.Instance.OmChallenge(WCStatistics.i32StageID.ToString(), WCStatistics.i32PlayCnt, WCStatistics.i32ClearCnt); break;
        }
    }
    #endregion
}
