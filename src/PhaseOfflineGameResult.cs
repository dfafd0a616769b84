/*
 * Shows the outcome of an offline challenge run. OnEnter refreshes the local player's info from
 * account, equipment, statistics and single-ranking data. PlayResult then compares the last score
 * with the weekly challenge clear score and opens either the clear popup or the failed popup,
 * passing this phase to it. The popup can call BackBtnClick to start another run through
 * OfflineGameReady. OnLeave closes whichever popup is showing.
 */
using UnityEngine;
using System;
using MelmeRen;
using GALNEVEX;

public class PhaseOfflineGameResult : PhaseBase 
{
    #region RefComps
    public PanelPopupSingleClear panelPopupSingleClear { get { return PrefabManager.Instance.panelPopupSingleClear; } }
    public PanelPopupSingleFailed panelPopupSingleFailed { get { return PrefabManager.Instance.panelPopupSingleFailed; } }
    #endregion

    bool m_isLeave;
    bool m_isPopupCheck;

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

        // MyInfo can return null, for example with no single ranking. In that case tier, ranking,
        // score and both league ids stay 0 when passed to SetPlayerInfo.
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

        m_isPopupCheck = false;
        BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode
                                            , EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId
                                            , AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip
                                            , AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, tier, ranking, score, AccountManager.Instance.IsNationalPlayer, mainLeagueID, subLeagueID);

        PlayResult();
        m_isLeave = false;
    }

    protected override void OnLeave()
    {
        // Only one popup is opened per entry. If the clear popup is not active, the failed popup
        // is assumed to be the one to close.
        if (panelPopupSingleClear._activeSelf)
        {
            panelPopupSingleClear.OutNow();
        }
        else
        {
            panelPopupSingleFailed.OutNow();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void PlayResult()
    {
        int clearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);

        // Reaching the target counts as clearing. With a clear score of 150, a last score of 150
        // opens the clear popup and 149 opens the failed popup. Only the failed popup is told the
        // target score.
        if (clearScore <= BowlingGameSystem.Instance.LastMyScore)
        {
            panelPopupSingleClear.SetOfflineGameResult(this);
            UIPopupPanelManager.Play(panelPopupSingleClear);
        }
        else
        {
            panelPopupSingleFailed.SetOfflineGameResult(this);
            panelPopupSingleFailed.SetClearScore(clearScore);
            UIPopupPanelManager.Play(panelPopupSingleFailed);
        }
    }

    /// <summary>
    /// Returning to the ready phase rebuilds the offline setup from scratch for another attempt.
    /// </summary>
    public void BackBtnClick()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
    }
}
