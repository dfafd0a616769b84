/*
 * Prepares a server-backed single-player game. OnEnter resets players and hurdles, registers the
 * local player with account, equipment, statistics and ranking data, and asks the server to join a
 * lane. Update then polls SelroTo's lane state and reacts to each change. WaitAction is
 * acknowledged, Ready keeps reporting ready completion, and Game moves to the SingleGame phase.
 * Returning to None or a failed join leads back to the main menu.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using MelmeRen;
using BowlingKingCommon;

public class PhaseSingleGameReady : PhaseBase
{
    #region RefComps
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
    public GameObject m_ObjLoading;
    #endregion

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        m_ObjLoading.gameObject.SetActive( false );

        bowlingNetworkObjects.Init();
        // Starting from None means a lane state that is already None at entry triggers no change
        // and no leave until it moves to another state.
        m_lastLaneState = SelroTo.LaneState.None;
        m_isLeaveLane = false;

        AchievementUI.Instance.CanShowBanner(true);

        AchievementUI.Instance.CanShowPopup(false);

        BowlingPlayerManager.Instance.Clear();

        HurdleManager.Instance.SetBowlingRail(bowlingRail);
        HurdleManager.Instance.ReadyGame();
        QuestionBoxManager.Instance.ReadyGame();

        CRankingInfo myInfo = RankManager.Instance.MyInfo(RankingType.Single);
        byte tier = 0;
        int ranking = 0;
        long score = 0;
        int mainLeagueID = 0;
        int subLeagueID = 0;

        if (myInfo != null)
        {
            tier = myInfo.Tier;
            ranking = myInfo.Ranking;
            score = myInfo.Score;
            mainLeagueID = myInfo.i32MainLeagueID;
            subLeagueID = myInfo.i32SubLeagueID;
        }

        BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode
                                                    , EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId
                                                    , AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip
                                                    , AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, tier, ranking, score, AccountManager.Instance.IsNationalPlayer, mainLeagueID, subLeagueID);

        // The join callback replaces any earlier handler.
        SelroTo.Instance.JoinLaneAck = JoinLaneAck;
        SelroTo.Instance.JoinLane(CommonDefine.GameMode.Single, StageManager.Instance.CurrentStageId, true, GameManager.Instance.CurChallengeID);

        bowlingRail.ReadyGame();
    }

    protected override void OnLeave()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (m_lastLaneState != SelroTo.Instance.CurrentLaneState)
        {
            // ChangeState runs only on a transition and then records the new state, so each
            // state's action happens once per change.
            ChangeState(SelroTo.Instance.CurrentLaneState);
        }

        if (m_isLeaveLane)
        {
            // Once LeaveLane has set the flag, every Update requests the main-menu phase until
            // this phase is left.
            LeaveRoom();
        }

        if ( m_lastLaneState == SelroTo.LaneState.Ready )
        {
            // While the lane stays Ready, GameReadyComplete is sent and the loading object is
            // shown on every Update until the state moves on.
            SelroTo.Instance.GameReadyComplete();
            m_ObjLoading.gameObject.SetActive( true );
        }
    }

    void ChangeState(SelroTo.LaneState state)
    {
        switch (state)
        {
            case SelroTo.LaneState.WaitPlayer:
                break;

            case SelroTo.LaneState.WaitAction:
                SelroTo.Instance.GameReadyActionComplete();
                break;

            case SelroTo.LaneState.Ready:
                JoinPlayer();
                break;

            case SelroTo.LaneState.Game:
                PlayGame();
                break;

            case SelroTo.LaneState.None:
                LeaveLane(true);
                break;
        }

        m_lastLaneState = state;
    }

    void JoinPlayer()
    {
    }

    void PlayGame()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGame);
    }

    void LeaveRoom()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
    }

    /// <summary>
    /// The flag makes leaving happen once. A leave seen from the server through state None sends
    /// nothing back, while a client-side leave after a failed join notifies the server first.
    /// </summary>
    void LeaveLane(bool isFromServer)
    {
        if (m_isLeaveLane == true)
            return;

        if (isFromServer == false)
        {
            SelroTo.Instance.LeaveLane();
        }

        m_isLeaveLane = true;
    }

    void JoinLaneAck(bool isSuccess, int nErrorCode)
    {
        if (isSuccess == false)
        {
            LeaveLane(false);
        }
    }

    #region Temp
    /// <summary>
    /// Waits half a second, then starts the players with the value 10000 and switches to SingleGame
    /// without waiting for the lane state.
    /// </summary>
    IEnumerator Temp_NextState()
    {
        yield return new WaitForSeconds(0.5f);
        BowlingPlayerManager.Instance.PlayGame(true, 10000);
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGame);
    }
    #endregion

    bool m_isLeaveLane;

    SelroTo.LaneState m_lastLaneState;
}
