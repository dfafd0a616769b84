/*
 * Runs the post-match phase: it shows the win, lose or draw result, then sends the player to a
 * rematch, a new matchmaking round or the main menu. OnEnter wires the three result buttons to one
 * click handler, registers the rematch callbacks, picks the visible buttons from the lane state
 * and a first-game check, refreshes the player profile and may request an interstitial ad. Update
 * keeps m_laneState in step with SelroTo and, once UIPopupPanelManager reports IsProcessed, acts
 * on that state. LateUpdate starts the chip count animation once. After the result animation
 * stops, PopupCheck runs once for level-up, season, deal and piece popups. OnLeave detaches the
 * callbacks and hides the panels.
 */
using UnityEngine;
using GALNEVEX;

public class PhaseGameResult : PhaseBase
{
	/// <summary>
	/// Passed to PanelCachChip.PlayChipAnim as its start and end times.
	/// </summary>
	private const float chipAnimStartTime = 1.42f;
	private const float chipAnimEndTime = 2.1f;

	private const string playerpref_onetimeofferdisplaytime499 = "OnetimeOfferDisplayTime499";
	private const string playerpref_onetimeofferdisplaytime099 = "OnetimeOfferDisplayTime099";
	private const string playerpref_startbannerlastday = "startbannerlastday";
    private const string playerpref_NewUpdateTime = "NewUpdateTime";

	/// <summary>
	/// Overwritten in OnEnter with the buttons of panelResult, so values set in the Inspector are
	/// not used.
	/// </summary>
	public GameObject btnRematch;
	public GameObject btnFindRegame;
	public GameObject btnLeave;

	/// <summary>
	/// Makes sure only one ReBattle request goes out per entry. When the lane later reaches Game,
	/// it also makes Update call ReMatch before changing phase.
	/// </summary>
	private bool m_isSendReBattle = false;
	/// <summary>
	/// Counts ReBattleAck calls; on the second one the back panel plays Out.
	/// </summary>
	private int m_rebattleAckCount = 0;
	private SelroTo.LaneState m_laneState = SelroTo.LaneState.None;
	private bool m_isPopupCheck = false;
	/// <summary>
	/// Chosen by FindRegame; when the lane is None, Update changes to GameReady instead of
	/// Mainmenu.
	/// </summary>
	private bool m_isFindRegame = false;
	private bool m_isPlayCachChipAnim = false;
	private int m_lastAdPlayCount = 0;
	/// <summary>
	/// Not reset in OnEnter, so the selective-update popup opens at most once for the life of this
	/// component.
	/// </summary>
	private bool m_bOpenNewUpdatePopup = true;

	public UIPopupPanel panelWin
	{
		get { return PrefabManager.Instance.panelWin; }
	}

	public UIPopupPanel panelLose
	{
		get { return PrefabManager.Instance.panelLose; }
	}

	public UIPopupPanel panelDraw
	{
		get { return PrefabManager.Instance.panelDraw; }
	}

	public PanelScore panelScore
	{
		get { return PrefabManager.Instance.panelScore; }
	}

	public PanelResult panelResult
	{
		get { return PrefabManager.Instance.panelResult; }
	}

	public PanelBtnBack panelBtnBack
	{
		get { return PrefabManager.Instance.panelBtnBack; }
	}

	public PanelStageTop panelStageTop
	{
		get { return PrefabManager.Instance.panelStageTop; }
	}

	public PanelCachChip panelCashChip
	{
		get { return PrefabManager.Instance.panelCashChip; }
	}

	public PanelResultYouGotBonus panelResultYouGotBonus
	{
		get { return PrefabManager.Instance.panelResultYouGotBonus; }
	}

	public UIPopupPanel panelLevelUp
	{
		get { return PrefabManager.Instance.panelLevelUp; }
	}

	public PanelPopupGameMatchReception panelPopupGameMatchReception
	{
		get { return PrefabManager.Instance.panelPopupGameMatchReception; }
	}

	public PanelPopupBallUnlocked panelBallUnlocked
	{
		get { return PrefabManager.Instance.panelBallUnlocked; }
	}

	protected override void OnInit()
	{

	}

	protected override void OnEnter()
	{
		btnRematch = panelResult.btnRematch;
		btnFindRegame = panelResult.btnFindRegame;
		btnLeave = panelResult.btnLeave;

		// All three buttons share OnClickFunction, which tells them apart by reference.
		UIEventListener.Get(btnRematch).onClick = OnClickFunction;
		UIEventListener.Get(btnFindRegame).onClick = OnClickFunction;
		UIEventListener.Get(btnLeave).onClick = OnClickFunction;

		m_rebattleAckCount = 0;
		m_isSendReBattle = false;
		m_isFindRegame = false;
		m_isPlayCachChipAnim = false;

        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

		SelroTo.Instance.ReBattleAck = ReBattleAck;
		SelroTo.Instance.NotifyExpiredReBattleWaittingTime = NotifyExpiredReBattleWaittingTime;
		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		// True only when exactly one game has been played and it was on the beginner stage. For
		// example, TotalPlayCount 1 on BeginnerStageID leaves Leave as the only visible button.
		bool isNotPlayTutorial = AccountStatisticsManager.Instance.TotalPlayCount == 1 &&
			StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.BeginnerStageID;

		m_laneState = SelroTo.Instance.CurrentLaneState;
		// Rematch needs a lane that is still open. Find Regame is for OneOnOne and Leave for
		// PlayWithFriends, and both only when the lane is already None.
		btnRematch.SetActive(m_laneState != SelroTo.LaneState.None && isNotPlayTutorial == false);
		btnFindRegame.SetActive(m_laneState == SelroTo.LaneState.None && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne && isNotPlayTutorial == false);
		btnLeave.SetActive((m_laneState == SelroTo.LaneState.None && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends) || isNotPlayTutorial);

		m_isPopupCheck = false;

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

		PlayResult();

		if (AccountManager.Instance.IsNewInstaller)
		{
			if (AccountManager.Instance.AllGamePlayCount == 1)
			{
				OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.FirstGame_Result);
			}
			else if (AccountManager.Instance.AllGamePlayCount == 2)
			{
				OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.SecondGame_Result);
			}
		}

		// An ad needs a mode other than Single and at least AdViewOverPlayCntForOnceLogin games.
		// With m_lastAdPlayCount 10 and AdViewOverPlayCntAfterLastAdView 3, UpdateAd runs only
		// from GamePlayCount 13 upward; with 0 the gap check is skipped.
		if (IsRequestInterstitialsAd())
		{
			if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single &&
				AccountManager.Instance.GamePlayCount >= AdManager.Instance.AdViewOverPlayCntForOnceLogin)
			{
				if (m_lastAdPlayCount > 0)
				{
					if (AccountManager.Instance.GamePlayCount >= 
						m_lastAdPlayCount + AdManager.Instance.AdViewOverPlayCntAfterLastAdView)
					{
						UpdateAd();
					}
				}
				else
				{
					UpdateAd();
				}
			}
		}
	}

	private void UpdateAd()
	{
	}

	private void ReceivedAd()
	{
	}

	private void ReceivedAdFailed()
	{
	}

	/// <summary>
	/// All four must hold: the option is on, the connection count is past the first-login
	/// threshold, the account is not ad-free and the per-login ad count is below its maximum.
	/// </summary>
	private bool IsRequestInterstitialsAd()
	{
		if (OptionManager.Instance.IsViewInterstitialAD &&
			AccountManager.Instance.ConnectCount > AdManager.Instance.AdViewOverFirstLoginCnt &&
			AccountManager.Instance.IsADFree == false &&
			AccountManager.Instance.InterstitialsAdCount < AdManager.Instance.MaxAdViewCntForOnceLogin)
		{
			return true;
		}

		return false;
	}

	protected override void OnLeave()
	{
		PlayWithFriendsUI.Instance.CloseGameMatch();

		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		panelBtnBack.OutNow();
		panelStageTop.OutNow();
		panelResultYouGotBonus.OutNow();
		panelCashChip.OutNow();
		panelScore.OutNow();
		panelResult.OutNow();

		// Cleared so rematch responses that arrive after leaving no longer call into this phase.
		SelroTo.Instance.ReBattleAck = null;
		SelroTo.Instance.NotifyExpiredReBattleWaittingTime = null;

		WWWManager.Instance.StopAllLoadWWW();
	}

	private void Update()
	{
		// Runs first so the state checks below use this frame's lane state.
		UpdateLaneState();

		// These branches repeat every frame while IsProcessed holds. The Game and None branches
		// end the phase, and the WaitAction and Ready branches send their readiness call each
		// frame until the state moves on.
		if (UIPopupPanelManager.IsProcessed)
		{
			if (m_laneState == SelroTo.LaneState.WaitAction)
			{
				SelroTo.Instance.GameReadyActionComplete();
			}
			else if (m_laneState == SelroTo.LaneState.Ready)
			{
				SelroTo.Instance.GameReadyComplete();
			}
			else if (m_laneState == SelroTo.LaneState.Game)
			{
				if (m_isSendReBattle)
				{
					BowlingGameSystem.Instance.ReMatch();
				}
	
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Game);
			}
			else if (m_laneState == SelroTo.LaneState.None)
			{
				if (m_isFindRegame)
				{
					PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
				}
				else
				{
					PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
				}
			}
		}

		// Waits for the result panel's animation to stop; PopupCheck sets m_isPopupCheck itself,
		// so it runs once per entry.
		if (m_isPopupCheck == false && panelResult.IsStopAnimation)
		{
			PopupCheck();
		}
	}

	private void LateUpdate()
	{
		UpdateCashChip();
	}

	private void UpdateCashChip()
	{
		// The flag is set even after a loss, so the animation is tried only once. After a win with
		// Chip 1500 and ChangeChip 500 the display counts from 1000 to 1500.
		if (m_isPlayCachChipAnim == false)
		{
			if (panelCashChip._activeSelf)
			{
				if (BowlingGameSystem.Instance.IsLastWin)
				{
					panelCashChip.PlayChipAnim(chipAnimStartTime, chipAnimEndTime, AccountManager.Instance.Chip - ChangedAccountManager.Instance.ChangeChip, AccountManager.Instance.Chip);
				}

				m_isPlayCachChipAnim = true;
			}
		}
	}

	private void UpdateLaneState()
	{
		// While Leave is visible the buttons are not swapped again, but m_laneState is still
		// updated below. Only None and WaitAction change the buttons.
		if (m_laneState != SelroTo.Instance.CurrentLaneState && btnLeave.activeSelf == false)
		{
			switch (SelroTo.Instance.CurrentLaneState)
			{
			case SelroTo.LaneState.None:
				{
					btnRematch.SetActive(false);
					btnFindRegame.SetActive(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne);
					btnLeave.SetActive(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends);
				}
				break;

			case SelroTo.LaneState.WaitAction:
				{
					btnRematch.SetActive(true);
					btnFindRegame.SetActive(false);
					btnLeave.SetActive(false);

					ReadyGame();
				}
				break;
			}
		}

		m_laneState = SelroTo.Instance.CurrentLaneState;
	}

	private void PlayResult()
	{
		// This local hides the panelResult property, which is why the second Play call uses
		// this.panelResult.
		UIPopupPanel panelResult;
		if (BowlingGameSystem.Instance.IsLastWin)
		{
			panelResult = panelWin;
		}
		else if (BowlingGameSystem.Instance.IsLastLose)
		{
			panelResult = panelLose;
		}
		else
		{
			panelResult = panelDraw;
		}

		panelStageTop.SetStageId(StageManager.Instance.CurrentStageId);

		UIPopupPanelManager.Play(panelResult, panelScore);
		UIPopupPanelManager.Play(this.panelResult, panelBtnBack, panelStageTop, panelCashChip, panelResultYouGotBonus);
	}

	private void ReadyGame()
	{
		panelResult.Out();
		panelBtnBack.Out();
	}

	private void PopupCheck()
	{
		// Set first so Update does not call this again.
		m_isPopupCheck = true;

		PlayWithFriendCheck();

		// A positive ChangeLevel means the last game raised the level. The level-up popup plays
		// and the achievement manager is told the new level.
		if (ChangedAccountManager.Instance.ChangeLevel > 0)
		{
			BallShopProductInfo[] infos = ShopInfoManager.Instance.GetBallProductInfo();
			System.Collections.Generic.List
				<BallShopProductInfo> list = new System.Collections.Generic.List<BallShopProductInfo>();
			for (int i = 0; i < infos.Length; ++i)
			{
				if (EquipmentManager.Instance.IsMyBall(infos[i].ballId) == false &&
					AccountManager.Instance.Level == infos[i].buyLevel)
				{
					list.Add(infos[i]);
				}
			}

			if (list.Count > 0)
			{
				UIPopupPanelManager.PlayPopup(panelLevelUp);
			}
			else
			{
				UIPopupPanelManager.PlayPopup(panelLevelUp);
			}

			GALNEVEX.AchievementManager.Instance.LevelUp(AccountManager.Instance.Level);
		}

        PopupUI.Instance.OpenSeasonEnds();
        PopupUI.Instance.OpenSeasonStarts();

		// New installers see the hot deal only from their third game on; other accounts see it
		// after every result.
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

		CollectPieceCheck();
	}

	private void PlayWithFriendCheck()
	{
		// Shows the incoming-match popup only for a received friend battle that has not been
		// cancelled.
		if (PlayWithFriendManager.Instance.IsRecieved &&
			PlayWithFriendManager.Instance.CancelOpponentInfo == null)
		{
			PlayWithFriendsUI.Instance.CloseGameMatch();
			UIPopupPanelManager.PlayPopup(panelPopupGameMatchReception);
		}
	}

	private void CollectPieceCheck()
	{
		if (EquipmentManager.Instance.IsCollectPiece)
		{
			// Cleared even when the popup is skipped for accounts with fewer than three games, so
			// it is not shown later for the same piece.
			EquipmentManager.Instance.IsCollectPiece = false;

			if(AccountManager.Instance.AllGamePlayCount >= 3)
			{
				PopupUI.Instance.OpenPopupTierPieceGet();
			}
		}
	}

	private void FindRegame()
	{
		// Without enough chips for the current stage, the chip shop opens and the phase stays as
		// it is.
		if (StageManager.Instance.CurrentStageInfo.IsPlayPossible(AccountManager.Instance.Chip) == false)
		{
			ShopUI.Instance.OpenChipShop();
			return;
		}

		// Update turns this into a change to GameReady once the panel has gone out and the lane
		// state is None.
		m_isFindRegame = true;

		panelResult.Out();
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnRematch)
		{
			// In OneOnOne any positive balance is enough; otherwise the balance must reach
			// NextGameEntryChip. For example, 50 chips against an entry of 100 outside OneOnOne
			// opens the shop and sends the "Game_Chat_NoMoney" chat key.
			if ((GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne && AccountManager.Instance.Chip > 0) ||
				AccountManager.Instance.Chip >= BowlingGameSystem.Instance.NextGameEntryChip)
			{
				if (m_isSendReBattle == false)
				{
					SelroTo.Instance.ReBattle();
					m_isSendReBattle = true;
				}
			}
			else
			{
				ShopUI.Instance.OpenChipShop();

				SelroTo.Instance.SendChat("Game_Chat_NoMoney");
			}
		}
		else if (go == btnFindRegame)
		{
			FindRegame();
		}
		else if (go == btnLeave)
		{
			BackBtnClick();
		}
	}

	private void ReBattleAck(int nPID)
	{
		// The pid argument is not used; only the number of acks matters.
		m_rebattleAckCount++;

		if(m_rebattleAckCount >= 2)
		{
			panelBtnBack.Out();
		}
	}

	private void NotifyExpiredReBattleWaittingTime()
	{
		SelroTo.Instance.LeaveLane();
		panelResult.Out();
	}

	/// <summary>
	/// Used by the back button, the Leave button and nothing else shown. With a selective update
	/// pending, the first call opens the update popup and continues through OkNextPopup; later
	/// calls go there directly.
	/// </summary>
	private void BackBtnClick()
	{
		PlayWithFriendManager.Instance.CancelFriendBattle();

		SelroTo.Instance.LeaveLane();
		panelResult.Out();

        if (AccountManager.Instance.IsSelectiveUpdate)
        {
            if (m_bOpenNewUpdatePopup)
            {
                PopupUI.Instance.OpenNewUpdatePopup(OkNextPopup);
                m_bOpenNewUpdatePopup = false;
            }
            else 
            {
                OkNextPopup();
            }
        }
        else 
        {
            OkNextPopup();
        }
	}

	private void OkNextPopup()
	{
		// Runs only when the account is not flagged as logged in and exactly two games have been
		// played in total; it records a tutorial step and opens the login ad popup.
		if (AccountManager.Instance.IsFacebookLogin == false &&
			AccountManager.Instance.AllGamePlayCount == 2)
		{
			OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.ConnectionToFacebook);
			PopupUI.Instance.OpenFacebookLoginAd();
		}
	}
}
