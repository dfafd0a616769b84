/*
 * Runs the result screen after a single-player challenge game. On entry it refreshes the local
 * player's record from account, equipment, statistics and single-ranking data, then shows either
 * the clear or the failed popup. Update watches for a result popup's animation to stop, then
 * queues the follow-up popups for this visit a single time. After BackBtnClick, the phase switches
 * to the main menu once both result popups are inactive. OnLeave closes whichever result popup is
 * active right away.
 */
using UnityEngine;
using MelmeRen;

public class PhaseSingleGameResult : PhaseBase
{
    /// <summary>
    /// Static, so its value is shared by every instance and must be set before OnEnter runs;
    /// PlayResult shows the clear popup only while it is true.
    /// </summary>
    public static bool _bIsEndPlay = false; //<! 원래는 마지막 프레임까지 진행해야됨.

    /////////////////////////////////////////////////////////////
    // private
    /////////////////////////////////////////////////////////////
    private bool m_isLeave;
    /// <summary>
    /// Reset in OnEnter and set first thing in PopupCheck, so the follow-up popups run at most once
    /// per visit even though Update keeps seeing a stopped animation.
    /// </summary>
    private bool m_isPopupCheck;

	/////////////////////////////////////////////////////////////
	// property
	/////////////////////////////////////////////////////////////
    public PanelPopupSingleClear panelPopupSingleClear
    {
        get
        {
            return PrefabManager.Instance.panelPopupSingleClear;
        }
    }

    public PanelPopupSingleFailed panelPopupSingleFailed
    {
        get
        {
            return PrefabManager.Instance.panelPopupSingleFailed;
        }
    }

    public UIPopupPanel panelLevelUp
    {
        get
        {
            return PrefabManager.Instance.panelLevelUp;
        }
    }

    public PanelPopupGameMatchReception panelPopupGameMatchReception
    {
        get
        {
            return PrefabManager.Instance.panelPopupGameMatchReception;
        }
    }

    protected override void OnInit()
    {

    }

    protected override void OnEnter()
    {
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

        // With no single-ranking entry, myInfo is null and the zero defaults below are passed to
        // SetPlayerInfo.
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

        // Cleared before the result popup starts, so Update can trigger PopupCheck for this visit.
        m_isPopupCheck = false;
        BowlingPlayerManager.Instance.SetPlayerInfo(
            false,
            AccountManager.Instance.UID,
            AccountManager.Instance.PID,
            AccountManager.Instance.Level,
            AccountManager.Instance.Exp,
            AccountManager.Instance.Name,
            AccountManager.Instance.Chip,
            AccountManager.Instance.CountryCode,
            EquipmentManager.Instance.CurrentBallId,
            EquipmentManager.Instance.CurrentPinId,
            EquipmentManager.Instance.CurrentLaneId,
            AccountStatisticsManager.Instance.TotalWinCount,
            AccountStatisticsManager.Instance.TotalPlayCount,
            AccountStatisticsManager.Instance.CurrentWinStreak,
            AccountStatisticsManager.Instance.MaxWinStreak,
            AccountStatisticsManager.Instance.TotalWinningChip,
            AccountManager.Instance.IsFacebookLogin,
            AccountManager.Instance.FacebookID,
            tier,
            ranking,
            score,
            AccountManager.Instance.IsNationalPlayer,
            mainLeagueID,
            subLeagueID
        );
        
        PlayResult();

        // Cleared so a leave requested during an earlier visit does not switch the phase
        // immediately.
        m_isLeave = false;
    }

    protected override void OnLeave()
    {
        // Only the clear popup's state is checked, so the failed popup is closed whenever the
        // clear popup is inactive, even if neither is open.
        if(panelPopupSingleClear._activeSelf)
        {
            panelPopupSingleClear.OutNow();
        }
        else
        {
            panelPopupSingleFailed.OutNow();
        }
    }

    /// <summary>
    /// Polled each frame: leaving waits until the result popup has finished closing, and the
    /// follow-up popups wait until the shown result popup reports its animation has stopped.
    /// </summary>
    void Update()
    {
        // Waiting for both popups to be inactive lets the close started in BackBtnClick finish
        // before the phase changes.
        if (m_isLeave && !panelPopupSingleClear._activeSelf && !panelPopupSingleFailed._activeSelf)
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        }

        if (!m_isPopupCheck)
        {
            if (panelPopupSingleClear.IsStopAnimation || panelPopupSingleFailed.IsStopAnimation)
            {
                PopupCheck();
            }
        }
    }

    void PlayResult()
    {
        int clearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
        // Example: with a target of 180 and a last score of 185, a finished game shows the clear
        // popup; a score of 179, or an unfinished game, shows the failed popup with 180 as the
        // target.
        if(_bIsEndPlay && clearScore <= BowlingGameSystem.Instance.LastMyScore)
        {
            panelPopupSingleClear.SetSingleGameResult(this);
            UIPopupPanelManager.Play(panelPopupSingleClear);
        }
        else
        {
            panelPopupSingleFailed.SetSingleGameResult(this);
            panelPopupSingleFailed.SetClearScore(clearScore);
            UIPopupPanelManager.Play(panelPopupSingleFailed);
        }
    }

    void PopupCheck()
    {
        m_isPopupCheck = true;
        PlayWithFriendCheck();
        // A positive level change queues the level-up popup and reports the new current level to
        // the achievement manager.
        if (ChangedAccountManager.Instance.ChangeLevel > 0)
		{
            UIPopupPanelManager.PlayPopup(panelLevelUp);

			// GALNEVEX Achievement Level Up
			GALNEVEX.AchievementManager.Instance.LevelUp(AccountManager.Instance.Level);
		}

        // New installers see the hot deal only once their total play count reaches 3; other
        // players see it after every result.
        if (AccountManager.Instance.IsNewInstaller)
        {
            if (AccountManager.Instance.AllGamePlayCount >= 3)
            {
                HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.Result);
            }
        }
        else
        {
            HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.Result);
        }

        if (MissionManager.Instance.IsClearCurrentMission)
        {
            UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelPopupMissionClear);
            // Resetting after queueing keeps later result screens from showing the same mission
            // clear again.
            MissionManager.Instance.ReSetClearState();
        }
    }

    void PlayWithFriendCheck()
    {
        // The invitation popup appears only when an invitation was received and no cancel
        // information is present.
        if(PlayWithFriendManager.Instance.IsRecieved && PlayWithFriendManager.Instance.CancelOpponentInfo == null)
        {
            PlayWithFriendsUI.Instance.CloseGameMatch();
            UIPopupPanelManager.PlayPopup(panelPopupGameMatchReception);
        }
    }

    public void BackBtnClick()
    {
        SelroTo.Instance.LeaveLane();

        if(panelPopupSingleClear._activeSelf)
        {
            panelPopupSingleClear.Out();
        }
        else
        {
            panelPopupSingleFailed.Out();
        }

        // Set after the close starts; Update finishes the move to the main menu once the popup is
        // gone.
        m_isLeave = true;
    }
}
