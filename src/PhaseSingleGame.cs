/*
 * Runs a server-backed single-player bowling game roll by roll. OnEnter hooks SelroTo callbacks,
 * starts the game subsystems and opens the first frame. A new frame goes PlayRound(true), then
 * PlayIntro, then NextStrikeRoundProcess four seconds later, which lets the player roll. Update
 * watches the ball and, 2.2 seconds after it is processed, EndRound reports the score and calls
 * OnNotifyPlayResult and OnNotifyNextPlayer directly. That step chooses between a fresh frame and
 * another roll on the remaining pins. The game ends only when the server's game-result callback
 * arrives; OnLeave then unhooks callbacks and cancels pending timed calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MelmeRen;
using BowlingKingCommon;
using GALNEVEX;

public class PhaseSingleGame : PhaseBase
{
    const string gamename_key = "game_name";
    const string stagename_key = "stage_name";
    const string score_key = "score";

    #region RefComps
    public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
    public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
    public GameObject m_ObjLoading;
    public GameUI gameUI;
    public GameUIScore gameUIScore;
    public AudioClip bgmAudioClip;
    #endregion
    BowlingStageObject m_bowlingStageObject;

    /// <summary>
    /// Makes PlaySingleGameStart run once per game, on the first NextStrikeRoundProcess after
    /// OnEnter.
    /// </summary>
    bool m_bIsFirstStartUI = false;

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        BowlingGameSystem.Instance.ResetLastRoundPlayer();

        m_isRounding = false;
        m_isResetFrame = false;
        m_bIsFirstStartUI = true;

        StageManager.Instance.PlayGame();

        AnalyticsManager.Instance.PlayGame();
        AchievementUI.Instance.CanShowBanner(true);

        AchievementUI.Instance.CanShowPopup(false);

        BowlingPlayRecorder.Instance.PlayGame();

        ChangedAccountManager.Instance.UpdateAccountManager();

        // NotifyGameResult and RollBackFrameAck are single delegates that overwrite any earlier
        // handler. The item and skill acks are added to a list and must be removed again in
        // OnLeave.
        SelroTo.Instance.NotifyGameResult = OnNotifyGameResult;
        SelroTo.Instance.RollBackFrameAck = OnRollBackFrameAck;
        SelroTo.Instance.AddUseItemAck(UseItemAck);
        SelroTo.Instance.AddUseSkillAck(UseSkillAck);

        BowlingCaster caster = PrefabManager.Instance.bowlingCaster;

        BowlingGameSystem.Instance.PlayGame();

        // m_currentPlayer must be set before SetPin and PlayRound(true), which read its
        // CurrentFrame and IsMine.
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        m_isAllPlayed = false;

        gameUI.Play();
        gameUIScore.Play();

        m_currentPlayer.SetPin();
        // This only prepares the frame and starts the intro; the ball becomes playable four
        // seconds later through NextStrikeRoundProcess.
        PlayRound(true);

        m_bowlingStageObject = StageLoader.Instance.CurrentStageObject;
        m_bowlingStageObject.OnStartGame();

        m_bowlingStageObject.OnPlayerTurn(true);

        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);
        AccountManager.Instance.PlayGame();

        m_ObjLoading.gameObject.SetActive( false );
    }

    protected override void OnLeave()
    {
        AnalyticsManager.Instance.EndGame(StageManager.Instance.CurrentStageInfo.name);

        // All handlers are cleared so network responses arriving after this phase ends do not call
        // into it.
        SelroTo.Instance.NotifyPlayResult = null;
        SelroTo.Instance.NotifyGameResult = null;
        SelroTo.Instance.NotifyNextPlayer = null;
        SelroTo.Instance.RollBackFrameAck = null;
        SelroTo.Instance.DeleteUseItemAck(UseItemAck);
        SelroTo.Instance.DeleteUseSkillAck(UseSkillAck);

        // The recording is stopped only when EndGame found the player's last frame complete.
        if (m_isAllPlayed)
        {
            BowlingPlayRecorder.Instance.StopGame();
        }

        bowlingCamera.EndGame();
        m_bowlingStageObject.OnEndGame();

        gameUI.Stop();
        gameUIScore.Stop();

        AccountManager.Instance.EndGame();
        ChangedAccountManager.Instance.UpdateAccountManager();

        // Post-it
        PlayWithFriendsUI.Instance.CloseGameMatch();

        // PlayIntro and NextStrikeRoundProcess are scheduled by name. Without cancelling them they
        // would still fire after leaving and restart a round in another phase.
        if ( IsInvoking( "PlayIntro") )
        {
            CancelInvoke("PlayIntro");
        }

        if ( IsInvoking( "NextStrikeRoundProcess" ))
        {
            CancelInvoke("NextStrikeRoundProcess");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_isRounding)
        {
            // Round tracking runs only between the start of a roll and EndRound, which clears
            // m_isRounding.
            UpdateRound();
        }

        UpdateBall();
    }

    void UpdateRound()
    {
        // m_isProcessed latches the first frame where the ball reports processed, so the deadline
        // is set once per roll. If processing happens at time 10.0, EndRound runs on the first
        // Update at or after 12.2.
        if (!m_isProcessed && bowlingBall.IsProcessed)
        {
            m_endRoundTime = TimeHelper.time + 2.2f;
            m_isProcessed = true;

            gameUI.ProcessedBall();
            gameUIScore.ProcessedBall();
        }

        // A deadline of 0 means none is pending. It is cleared after firing and by
        // OnNotifyPlayResult.
        if (m_endRoundTime > 0 && m_endRoundTime <= TimeHelper.time)
        {
            EndRound();
            m_endRoundTime = 0f;
        }
    }

    void UpdateBall()
    {
        // UI roll notifications fire only on the change from not rolling to rolling, not on every
        // frame while the ball rolls.
        if (m_isRollBall != bowlingBall.IsRoll)
        {
            if (bowlingBall.IsRoll)
            {
                gameUI.RollBall();
                gameUIScore.RollBall();
            }

            m_isRollBall = bowlingBall.IsRoll;
        }
    }

    void NextPlayer()
    {
        BowlingPlayerManager.Instance.NextPlayer();

        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        // BowlingPlayerManager decides who is next; this only refreshes the cached player and
        // tells the stage object a turn began.
        m_bowlingStageObject.OnPlayerTurn(true);
    }

    /// <summary>
    /// With isResetFrame true, a new frame starts: the hurdle for CurrentFrame + 1 chooses the pin
    /// count and pin set, and PlayIntro delays the actual roll. With false, the roll continues the
    /// same frame: the pins left standing are restored and the ball is playable at once. The score
    /// UI is updated in both cases.
    /// </summary>
    void PlayRound(bool isResetFrame)
    {
        if (isResetFrame)
        {
            HurdleInfo hurdle = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

            m_currentPlayer.PlayFrame(hurdle.pinCount);

            bowlingPins.SetPinSet(hurdle.pinId);
            BowlingPlayRecorder.Instance.PlayFrame(hurdle.hurdleId);
            gameUI.CheckSingleHurdle(hurdle.id);

            HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame);
            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

            PlayIntro();
        }

        if (!isResetFrame)
        {
            // m_nextPinStates holds the pin states saved by OnNotifyPlayResult after the previous
            // roll.
            bowlingPins.PinState = m_nextPinStates;
            bowlingPins.Reset(isResetFrame);
            bowlingBall.Reset();
            bowlingCamera.StartRound(true);

            BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
            BowlingGameSystem.Instance.PlayRound();
            BowlingPlayRecorder.Instance.PlayRound();

            bowlingNetworkObjects.Control(true);
            m_currentPlayer.Play();

            m_isProcessed = false;
            m_isRounding = true;
            m_isPlayItem = false;
            m_endRoundTime = 0.0f;

            gameUI.PlayRound();
            bowlingRail.PlayRound();
        }
        gameUIScore.PlayRound(isResetFrame);
    }

    /// <summary>
    /// EndRound is reached only from UpdateRound's deadline. FallCount is sent both as score and as
    /// fall count. The local OnNotifyPlayResult and OnNotifyNextPlayer calls then drive the next
    /// step, instead of waiting for server notifications.
    /// </summary>
    void EndRound()
    {
        m_isRounding = false;

        bowlingPins.UpdatePins();

        bool isGutter = bowlingBall.IsGutter;

        m_currentPlayer.Stop();
        SelroTo.Instance.SendScore(0, bowlingPins.FallCount, bowlingPins.FallCount, bowlingPins.PinState, isGutter);
        bowlingNetworkObjects.StopControl();

        BowlingPlayRecorder.Instance.StopRound(bowlingPins.FallCount, bowlingPins.PinState, isGutter, m_isPlayItem, m_currentPlayer.BallId);

        if (isGutter)
        {
            AchievementManager.Instance.Gutter();
        }

        AchievementManager.Instance.FalledPin(bowlingPins.FallCount);

        OnNotifyPlayResult(AccountManager.Instance.PID, bowlingPins.FallCount, bowlingPins.FallCount, bowlingPins.PinState, isGutter);

        // Once the player is on the max frame and that frame is complete, no further roll starts
        // here. The phase then waits for OnNotifyGameResult from the server to call EndGame.
        if (!m_currentPlayer.IsMaxFrame || !m_currentPlayer.IsFrameComplete)
        {
            OnNotifyNextPlayer(AccountManager.Instance.PID);
        }

        gameUIScore.EndRound();
    }

    void EndGame( BowlingKingCommon.eLaneEndType btEndType )
    {
        int totalScore = m_currentPlayer.ScoreBoard.TotalScore;

		// A perfect game counts as 300 only on a ten-frame scoreboard, so a perfect shorter game
		// is not reported as one.
		bool is300 = m_currentPlayer.ScoreBoard.IsPerfectGame && m_currentPlayer.ScoreBoard.MaxFrame == 10;

		BowlingGameSystem.Instance.EndGame(totalScore, 0, is300, true, 0);
        BowlingPlayerManager.Instance.EndGame();
        bowlingNetworkObjects.StopControl();
        m_currentPlayer.Stop();
        gameUI.Stop();
        gameUIScore.Stop();
        AudioManager.Instance.StopIngameBGM();

        // OnLeave reads this to decide whether the play recording is stopped.
        m_isAllPlayed = (m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete);

        HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        // The static flag on the result phase must be set before ChangePhase so that phase can
        // read it on entry. It is true only for the ShowDown end type.
        PhaseSingleGameResult._bIsEndPlay = ( btEndType == eLaneEndType.eLaneEndType_ShowDown );
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameResult);
    }

    void PlayStartUI()
    {
        if( m_bIsFirstStartUI )
        {
            gameUI.PlaySingleGameStart();
            m_bIsFirstStartUI = false;
        }
    }

    /// <summary>
    /// Item ids are cast straight to InGameItem. An id matching none of the three cases still marks
    /// the roll as item-assisted and is passed to the UI.
    /// </summary>
    void PlayItem(int itemId)
    {
        CommonDefine.InGameItem inGameItem = (CommonDefine.InGameItem)itemId;

        switch (inGameItem)
        {
            case CommonDefine.InGameItem.SizeUp:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                AchievementManager.Instance.UseCSItem();
                break;
            case CommonDefine.InGameItem.NoGutter:
                bowlingRail.PlayGutterDefence();
                break;
            case CommonDefine.InGameItem.SplitBall:
                bowlingBall.OnSplitBall();
                break;
        }

        // m_isPlayItem is written into the round record in EndRound and cleared when the next roll
        // starts.
        m_isPlayItem = true;

        gameUI.PlayItem(itemId);
    }

    void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
    {
        // Skill types with no case here, such as PlayRewind from a rollback, only set the flag and
        // reach gameUI.PlaySkill.
        switch (eType)
        {
            case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                AchievementManager.Instance.UseCSItem();
                break;
            case BowlingKingCommon.eEffectSkillType.NoGutter:
                bowlingRail.PlayGutterDefence();
                break;
            case BowlingKingCommon.eEffectSkillType.SplitBall:
                bowlingBall.OnSplitBall();
                break;
        }

        m_isPlayItem = true;

        gameUI.PlaySkill(eType);
    }

    /// <summary>
    /// 리와인드. Frame이 0보다 같거나 클 경우 
    /// </summary>
    /// <param name="frame">
    /// Start Frame. 0부터 시작.
    /// </param>
    void RewindFrame(int frame)
    {
        // 이전 모든 플레이어 점수 초기화
        BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;
        // Every player is rewound, not just the current one, so all score boards go back to the
        // same frame.
        foreach (BowlingPlayer p in players)
        {
            p.RewindFrame(frame);
        }

        m_currentPlayer.BallVisible(false);
        // The rewound frame restarts as a new frame, with hurdle setup and the delayed intro.
        PlayRound(true);
        BowlingGameSystem.Instance.PlayRewind();

        gameUIScore.UpdateNow();
    }

    #region Network Callback
    void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
    {
        // Clearing the deadline keeps a pending EndRound from firing a second time for the same
        // roll.
        m_endRoundTime = 0f;

        m_currentPlayer.Stop();
        // These pin states are applied by the next PlayRound(false) for the follow-up roll in the
        // same frame.
        m_nextPinStates = pinStates;
        m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
        BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
    }

    void OnNotifyGameResult(BowlingKingCommon.eLaneEndType btEndType, int nWinnerPID, long entryChip, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
    {
        EndGame(btEndType);
        OmniataEvent( btGameMode, WCStatistics, FBStatistics, NBStatistics );
    }

    /// <summary>
    /// A failed rollback changes nothing. On success, the skill path lowers the PlayRewind use
    /// count by one, clamped at 0: a count of 1 becomes 0, and 0 stays 0. Otherwise the rollback is
    /// played as item 100.
    /// </summary>
    void OnRollBackFrameAck(bool bResult, int nStartFrameIdx, bool bIsSkillRollBack)
    {
        if (bResult)
        {
            RewindFrame(nStartFrameIdx);

            if (bIsSkillRollBack)
            {
                EffectInfo Skill = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.PlayRewind);
                if ( Skill != null )
                {
                    int nRemainCnt = 0;

                    nRemainCnt = Skill.nUseCnt - 1;
                    if (nRemainCnt < 0)
                    {
                        nRemainCnt = 0;
                    }

                    EffectManager.Instance.SetInGameSkillCount(AccountManager.Instance.PID, Skill.nEffectID, nRemainCnt);
                }

                PlaySkill(BowlingKingCommon.eEffectSkillType.PlayRewind);
            }
            else
            {
                PlayItem(100);
            }
        }
    }
    #endregion

    #region Hurdle
    /// <summary>
    /// A complete frame moves to the next player and starts a fresh frame. Otherwise the same
    /// player rolls again at the remaining pins. The choice is kept in m_isResetFrame for
    /// PlayIntro.
    /// </summary>
    void OnNotifyNextPlayer(int nTargetPID)
    {
        bool nIsResetFrame = false;

        if (m_currentPlayer.IsFrameComplete)
        {
            NextPlayer();

            nIsResetFrame = true;
        }

        m_isResetFrame = nIsResetFrame;
        PlayStrikeCheckView(nIsResetFrame);
    }

    void PlayStrikeCheckView(bool isResetFrame)
    {
        // The strike or spare view runs beside PlayRound; the round starts either way.
        if(IsStrikeandSpare())
        {
            StartCoroutine(PlayStrikeCharacterView());
        }
        PlayRound(isResetFrame);
    }

    /// <summary>
    /// Works like the frame branch of PlayRound but skips CheckSingleHurdle, calls PlayStrikeRound
    /// on the score UI and delays the intro by two seconds.
    /// </summary>
    void PlayStrikeRound(bool isResetFrame)
    {
        if (isResetFrame)
        {
            HurdleInfo hurdle = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

            m_currentPlayer.PlayFrame(hurdle.pinCount);

            bowlingPins.SetPinSet(hurdle.pinId);
            BowlingPlayRecorder.Instance.PlayFrame(hurdle.hurdleId);
            HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame);
            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);
        }

        if (!isResetFrame)
        {
            bowlingPins.PinState = m_nextPinStates;
        }

        gameUIScore.PlayStrikeRound();
        Invoke("PlayIntro", 2.0f);
    }

    /// <summary>
    /// Runs four seconds after PlayIntro and mirrors the non-frame branch of PlayRound. Pins are
    /// not reset here because PlayIntro already did that.
    /// </summary>
    void NextStrikeRoundProcess()
    {
        gameUI.SetActivePauseBtn( true );
        PlayStartUI();

        bowlingBall.Reset();
        bowlingCamera.StartRound(true);

        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayRound();
        BowlingPlayRecorder.Instance.PlayRound();

        bowlingNetworkObjects.Control(true);
        m_currentPlayer.Play();

        m_isProcessed = false;
        m_isRounding = true;
        m_isPlayItem = false;
        m_endRoundTime = 0.0f;

        gameUI.PlayRound();
        gameUIScore.PlayStrikeUpdatePlayer();
        bowlingRail.PlayRound();
    } 

    /// <summary>
    /// Only schedules StrikeCharacterUnVisible two seconds later, which resumes the in-game music.
    /// </summary>
    IEnumerator PlayStrikeCharacterView()
    {
        Invoke("StrikeCharacterUnVisible", 2.0f);      
        yield return null;
    }

    bool IsStrikeandSpare()
    {
        // Checks only when a last-round player exists and the game system's end-round count
        // differs from the score UI's count.
        if(BowlingGameSystem.Instance.LastRoundPlayer != null && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            BowlingPlayer LastPlayer = BowlingGameSystem.Instance.LastRoundPlayer;
            if(LastPlayer == null)
            {
                return false;
            }

            BowlingScoreBoard ScoreBoard = LastPlayer.ScoreBoard;
            BowlingScoreBoard.FrameInfo frameInfo = null;

            // When CurrentRound is 0, the last frame info is read; otherwise the current frame
            // info is read.
            if(ScoreBoard.CurrentRound == 0)
                frameInfo = ScoreBoard.LastFrameInfo;
            else
                frameInfo = ScoreBoard.CurrentFrameInfo;

            if(frameInfo != null)
            {
                // A strike is checked before a spare. Either result also sets
                // m_CharacterAnimationType as a side effect.
                if(frameInfo.IsLastStrike)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Strike;
                    return true;                    
                }
                else if(frameInfo.IsLastSpare)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Spare;
                    return true;
                }   
            }       
        }   

        return false;
    }

    void StrikeCharacterUnVisible()
    {
        AudioManager.Instance.ResumeIngameBGM();
    }

    void PlayIntro()
    {
        int nMyPID = AccountManager.Instance.PID;

        // Pins are reset according to the m_isResetFrame value last stored by OnNotifyNextPlayer.
        bowlingPins.Reset(m_isResetFrame);
        bowlingCamera.SingleIntro();

        // The pause button stays disabled during the four-second intro and is enabled again by
        // NextStrikeRoundProcess.
        gameUI.SetActivePauseBtn(false);
        Invoke("NextStrikeRoundProcess", 4.0f);
    }

    void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
        if (bResult)
        {
            // The server's remaining count replaces the local item count before the item's effect
            // plays.
            AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);
            PlayItem(nItemID);
        }
    }

    void UseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        if (bResult)
        {
            int nRemainCnt = 0;

            // The count is computed locally as the current count minus one, never below 0, rather
            // than taken from the ack.
            nRemainCnt = EffectManager.Instance.GetInGameSkillCount(i32UsePID, i32EffectID) - 1;
            if (nRemainCnt < 0)
            {
                nRemainCnt = 0;
            }

            EffectManager.Instance.SetInGameSkillCount(i32UsePID, i32EffectID, nRemainCnt);

            eEffectSkillType eType = EffectManager.GetSkillType(i32EffectID);

            PlaySkill(eType);
        }
    }
	
	/// <summary>
    /// 옴니아타 이벤트 전송
    /// </summary>
    /// <param name="btGameMode"></param>
    /// <param name="WCStatistics"></param>
    /// <param name="FBStatistics"></param>
    /// <param name="NBStatistics"></param>
    void OmniataEvent( byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics )
    {
        // Only the statistics object matching the game mode is read. Other modes send no event.
        eGameMode eMode = (eGameMode)btGameMode;
        
        switch (eMode)
        {
            // 랜덤매치 - 누적 플레이 수
            case eGameMode.NormalBattle :
                OmniataManager.OmniataManager.Instance.OmVSPlayer(NBStatistics.i32StageID.ToString(), NBStatistics.i32TotalPlayCnt, NBStatistics.i32PlayCntWithAI, NBStatistics.i32WinCntToAI);
                break;

            // 친구대전 - 누적 플레이 수
            case eGameMode.FriendBattle :
                OmniataManager.OmniataManager.Instance.OmFriends(FBStatistics.i32StageID.ToString(), FBStatistics.i32PlayCnt);
                break;
            
            // 주간챌린지 - 누적 플레이 수, 누적 클리어 수
            case eGameMode.WeeklyChallenge :
                OmniataManager.OmniataManager.Instance.OmChallenge(WCStatistics.i32StageID.ToString(), WCStatistics.i32PlayCnt, WCStatistics.i32ClearCnt);
                break;   
        }
    }
    #endregion

    /// <summary>
    /// Round state shared by Update, the round methods and the network callbacks. m_endRoundTime is
    /// an absolute TimeHelper time, and 0 means no pending EndRound.
    /// </summary>
    bool m_isProcessed = false;
    bool m_isRounding = false;
    bool m_isRollBall = false;
    bool m_isResetFrame = false;
    bool m_isAllPlayed = false;
    float m_endRoundTime = 0.0f;
    bool m_isPlayItem = false;

    CommonDefine.CharacterAnimationType m_CharacterAnimationType;

    BowlingPlayer m_currentPlayer;

    /// <summary>
    /// Standing pins reported after the last roll, applied when a non-frame round starts.
    /// </summary>
    bool[] m_nextPinStates;
}
