/*
 * Runs the pre-match phase, which joins a lane or starts a friend battle and then follows the
 * server's lane state until the next phase. OnEnter resets flags, registers the local player's
 * profile, plays the VS, back, stage-top and chip panels, sends the join or friend-battle request
 * and puts the VS panel into waiting. Update checks SelroTo.Instance.CurrentLaneState every frame
 * and calls ChangeState only on a change. Once the VS panel is inactive, the other panels animate
 * out, and after UIPopupPanelManager reports IsProcessed it either leaves for the main menu or
 * reports readiness. LeaveLane is guarded so it acts at most once per entry.
 */
using UnityEngine;

public class PhaseGameReady : PhaseBase
{
	public GameObject m_ObjLoading;

	/// <summary>
	/// Set by OutAnimation once the VS panel is inactive, and never cleared in this phase until
	/// OnEnter; gates the last block of Update.
	/// </summary>
	private bool m_isOuting = false;
	/// <summary>
	/// Set by LeaveLane; makes later LeaveLane calls return at once and makes StartNextPhase choose
	/// Mainmenu instead of Game.
	/// </summary>
	private bool m_isLeaveLane = false;

	/// <summary>
	/// Last lane state handled. It is reset to None on entry, so a server state that is already
	/// None gives no change and does not trigger LeaveLane.
	/// </summary>
	private SelroTo.LaneState m_lastLaneState = SelroTo.LaneState.None;

	private bool m_bIsFirst = true;

	public BowlingRail bowlingRail
	{
		get { return PrefabManager.Instance.bowlingRail; }
	}

	public BowlingCamera bowlingCamera
	{
		get { return PrefabManager.Instance.bowlingCamera; }
	}

	public PanelVS panelVS
	{
		get { return PrefabManager.Instance.panelVS; }
	}

	public PanelBtnBack panelBtnBack
	{
		get { return PrefabManager.Instance.panelBtnBack; }
	}

	public PanelCachChip panelCashChip
	{
		get { return PrefabManager.Instance.panelCashChip; }
	}

	public PanelStageTop panelStageTop
	{
		get { return PrefabManager.Instance.panelStageTop; }
	}

	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get { return PrefabManager.Instance.bowlingNetworkObjects; }
	}

	private void Update()
	{
		// Handlers run once per transition, not every frame, because m_lastLaneState is updated
		// inside ChangeState.
		if (m_lastLaneState != SelroTo.Instance.CurrentLaneState)
		{
			ChangeState(SelroTo.Instance.CurrentLaneState);
		}

		// Runs every frame while the VS panel is inactive, so the Out calls repeat until the phase
		// changes.
		if (panelVS._activeSelf == false)
		{
			OutAnimation();
		}

        if (m_isOuting && UIPopupPanelManager.IsProcessed)
        {
			if (m_isLeaveLane)
			{
				StartNextPhase();
			}
			else
			{
				// GameReadyComplete is called on every frame in which these conditions hold, not
				// only on the first.
				if (m_lastLaneState == SelroTo.LaneState.Ready)
				{
                    SelroTo.Instance.GameReadyComplete();
					m_ObjLoading.SetActive(true);
				}
			}
        }
	}

	protected override void OnInit()
	{

	}

	protected override void OnEnter()
	{
		bowlingNetworkObjects.Init();

		m_lastLaneState = SelroTo.LaneState.None;

        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

		BowlingPlayerManager.Instance.Clear();

		HurdleManager.Instance.SetBowlingRail(bowlingRail);
		HurdleManager.Instance.ReadyGame();

		QuestionBoxManager.Instance.ReadyGame();

		// MyInfo may return null (no league ranking). The five values below then stay zero.
		MelmeRen.CRankingInfo myBestRank = RankManager.Instance.MyInfo(MelmeRen.RankingType.League);
		byte bestTier = 0;
		int bestRank = 0;
		long score = 0;
		int i32MainLeagueID = 0;
		int i32SubLeagueID = 0;
		if (myBestRank != null)
		{
			bestTier = myBestRank.Tier;
			bestRank = myBestRank.Ranking;
			score = myBestRank.Score;
			i32MainLeagueID = myBestRank.i32MainLeagueID;
			i32SubLeagueID = myBestRank.i32SubLeagueID;
		}
		BowlingPlayerManager.Instance.SetPlayerInfo(false,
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
			bestTier,
			bestRank,
			score,
			AccountManager.Instance.IsNationalPlayer,
			i32MainLeagueID,
			i32SubLeagueID);

		panelStageTop.SetStageId(StageManager.Instance.CurrentStageId);

		UIPopupPanelManager.Play(panelVS, panelBtnBack, panelStageTop, panelCashChip);

		// Removed again in OnLeave, so re-entering the phase does not stack handlers.
		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		m_isLeaveLane = false;
		m_isOuting = false;
		
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne)
		{
			// The ack handler is set before the request so a failed join reaches JoinLaneAck. The
			// third argument is true unless the previous phase was GameResult.
			SelroTo.Instance.JoinLaneAck = JoinLaneAck;
			SelroTo.Instance.JoinLane(GameManager.Instance.CurrentGameMode, StageManager.Instance.CurrentStageId,
				(PhaseManager.Instance.LastPhase != CommonDefine.Phase.GameResult),
				0);

			if(AccountManager.Instance.IsNewInstaller && AccountManager.Instance.AllGamePlayCount <= 0)
			{
				OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.Matchmaking);
			}
		}
		else
		{
			// This branch covers every mode other than OneOnOne: accepting a received friend
			// battle, or else starting one against CurrentOpponentInfo.
			if (PlayWithFriendManager.Instance.IsRecieved)
			{
				PlayWithFriendManager.Instance.PlayRecieveFriendBattle();

                SelroTo.Instance.AcceptFriendBattleAck = AcceptFriendBattleAck;
                SelroTo.Instance.AcceptFriendBattleReq(PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, 
					PlayWithFriendManager.Instance.CurrentStageID);
			}
			else
			{
				PlayWithFriendManager.OpponentInfo opponentInfo = PlayWithFriendManager.Instance.CurrentOpponentInfo;
				PlayWithFriendManager.Instance.PlayFriendBattle(opponentInfo.uid, StageManager.Instance.CurrentStageId);

                SelroTo.Instance.JoinFriendBattleAck = JoinFriendBattleAck;
                SelroTo.Instance.JoinFriendBattleReq(opponentInfo.uid, opponentInfo.pid, 
					PlayWithFriendManager.Instance.CurrentStageID, FriendManager.Instance.IsFriend(opponentInfo.pid));
			}
		}

		WaitPlayer();

		bowlingRail.ReadyGame();
	}

	protected override void OnLeave()
	{
		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		panelVS.OutNow();
		panelBtnBack.OutNow();
		panelStageTop.OutNow();
		panelCashChip.OutNow();
	}

	/// <summary>
	/// WaitPlayer needs no action because OnEnter already put the VS panel into waiting. A change
	/// to None means the server closed the lane, so LeaveLane is told it came from the server.
	/// </summary>
	private void ChangeState(SelroTo.LaneState state)
	{
		switch (state)
		{
		case SelroTo.LaneState.WaitPlayer:								break;
		case SelroTo.LaneState.WaitAction:		JoinPlayer();				break;
		case SelroTo.LaneState.Ready:			JoinPlayerComplete();		break;
		case SelroTo.LaneState.Game:			PlayGame();					break;
		case SelroTo.LaneState.None:			LeaveLane(true);			break;
		}

		m_lastLaneState = state;
	}

	private void WaitPlayer()
	{
		panelVS.WaitPlayer();
	}

	private void JoinPlayer()
	{
		panelVS.JoinPlayer();

		panelBtnBack.Out();

		// After the opponent joins, the back panel plays Out and the ready action runs.
		PlayAction();
	}

    private void JoinPlayerComplete()
    {
        panelVS.JoinPlayerComplete();
        panelVS.PlayGame();
    }

    private void PlayAction()
    {
        // With a bonus pending, the mega-chance popup opens and GameReadyActionComplete is not
        // sent from here.
        if (BowlingGameSystem.Instance.HasCurrentGameBonus)
        {
            PopupUI.Instance.OpenMegaChance();
        }
        else
        {
            SelroTo.Instance.GameReadyActionComplete();
        }
    }

	private void PlayGame()
	{
		StartNextPhase();
	}

	/// <summary>
	/// isFromServer false means the player or a failed ack started the leave, so the server is
	/// told: LeaveLane in OneOnOne, or a cancel notice plus a local refusal in friend mode. When
	/// the server started it, only friend mode shows the busy popup.
	/// </summary>
	private void LeaveLane(bool isFromServer)
	{
		if (m_isLeaveLane)
		{
			return;
		}

		if(isFromServer == false)
		{
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne)
			{
                SelroTo.Instance.LeaveLane();
			}
			else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends)
			{
                PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.CurrentOpponentInfo;
                // The cancel notice needs the opponent's uid and is skipped when there is no
                // opponent info; RefuseRecieveFriendBattle runs either way.
                if (info != null)
                    SelroTo.Instance.NotifyCancelFriendBattle(info.uid, PlayWithFriendManager.Instance.CurrentStageID);

				PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
			}
		}
		else
		{
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends)
			{
				PopupUI.Instance.OpenFriendBusy(1801, null);
			}
		}

		panelVS.LeaveGame();

		// Set after the panel call so the guard above stops every later call in this entry,
		// including the one from FriendBusyOk.
		m_isLeaveLane = true;
	}

	private void OutAnimation()
	{
		panelBtnBack.Out();
		panelStageTop.Out();
		panelCashChip.Out();

		m_isOuting = true;
	}

	/// <summary>
	/// Called from Update after a leave, or from PlayGame when the lane reaches Game.
	/// </summary>
	private void StartNextPhase()
	{
		if (m_isLeaveLane)
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		}
		else
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Game);
		}
	}

	private void BackBtnClick()
	{
		LeaveLane(false);
	}

	/// <summary>
	/// On failure the lane is left first, then the popup shows the server's error code. Its OK
	/// button goes through BackBtnClick to LeaveLane, which returns at once because m_isLeaveLane
	/// is already true.
	/// </summary>
	private void JoinFriendBattleAck(bool isSuccess, int nErrorCode)
	{	
		if(isSuccess == false)
		{
			LeaveLane(false);

			PopupUI.Instance.OpenFriendBusy(nErrorCode, FriendBusyOk);

			PlayWithFriendManager.Instance.CancelFriendBattle();
		}
	}

	/// <summary>
	/// Success needs no action here; progress arrives through the lane state polled in Update.
	/// </summary>
	private void JoinLaneAck(bool isSuccess, int nErrorCode)
	{
		if (isSuccess == false)
		{
			LeaveLane(false);
			return;
		}
	}

	private void AcceptFriendBattleAck(bool isSuccess, int nErrorCode)
	{
		if (isSuccess == false)
		{
			LeaveLane(false);

            PopupUI.Instance.OpenFriendBusy(nErrorCode, FriendBusyOk);

			PlayWithFriendManager.Instance.CancelFriendBattle();
		}
	}

    private void FriendBusyOk()
    {
        BackBtnClick();
    }
}
