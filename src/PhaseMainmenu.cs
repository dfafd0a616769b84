/*
 * Runs the main menu phase: on entry it chooses which menu sub-screen to show and fires one-time
 * popups and redirects such as friend battles, the free slot machine, notice jumps and hot deals.
 * After that, Update applies queued sub-screen changes every frame. Sub-screens are requested
 * through the static SetState, which only records s_nextState. UpdateState turns that request into
 * ChangeState once no popup panel is open, so other phases can queue a sub-screen before they
 * switch here. SetNoticeMove works the same way, queuing a one-time jump that OnEnter consumes
 * through UpdateNoticeMove.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// PhaseMainMenu
/// </summary>
public class PhaseMainmenu : PhaseBase
{
    /// <summary>
    /// Menu sub-screens. None (-1) means nothing has been shown since entry, and ChangeState then
    /// also passes the top and bottom menus to UIPopupPanelManager.Play.
    /// </summary>
    public enum State
    {
        None = -1,
        Menu,
        StageSelect,
        Minigame,
        WeeklyChallenge,
    }

    // PlayerPref 키값
    private const string playerpref_startbannerlastday = "startbannerlastday";
    private const string playerpref_facebookloginadday = "facebookloginadday";
    private const string playerpref_crossbannerday = "crossbannerday";
    private const string playerpref_sleepfriendday = "sleepfriendday";

    /// <summary>
    /// Static, so it keeps its value across phase entries; OnEnter sets it false whenever it sends
    /// a shop event request.
    /// </summary>
    public static bool _bFirst = true;

	public PanelMainMenu panelMainMenu;

    #region [ PROPERTY ]

    public UIPopupPanel panelTopMenu { get { return PrefabManager.Instance.panelTopMenu; } }
    public PanelBtnOption panelBottomMenu { get { return PrefabManager.Instance.panelBottomMenu; } }
    public PanelStageSelect panelStageSelect { get { return PrefabManager.Instance.panelStageSelect; } }
    public PanelStageSelectArrow panelStageSelectArrow { get { return PrefabManager.Instance.panelStageSelectArrow; } }
    public UIPopupPanel panelMiniGameIcon{get{ return PrefabManager.Instance.panelMiniGameIcon;}}
    public UIPopupPanel panelMyRankStage { get { return PrefabManager.Instance.panelMyRankStage; } }
    public UIPopupPanel panelMyRank { get { return PrefabManager.Instance.panelMyRank; } }
    public UIPopupPanel panelEquipmentIcon { get { return PrefabManager.Instance.panelEquipmentIcon; } }
    public UIPopupPanel panelNewUpdateIcon { get { return PrefabManager.Instance.panelNewUpdateIcon; } }
    public PanelMiniGamesMenu panelMiniGamesMenu { get { return PrefabManager.Instance.panelMiniGamesMenu; } }

    #endregion

	/// <summary>
	/// Shop visibility seen on the previous frame, used by UpdateShopOpen to detect open and close
	/// edges. OnLeave resets it, so the next entry starts from closed.
	/// </summary>
	private bool m_isShopOpen;
    private static bool m_isChartboostNewsfeed;

	/// <summary>
	/// Sub-screen currently shown by this instance. It is not cleared in OnLeave, so OnEnter can
	/// restore it on the next visit.
	/// </summary>
	private State m_state = State.None;
    /// <summary>
    /// Pending sub-screen request, static so it can be set while another phase is active.
    /// UpdateState consumes it.
    /// </summary>
    private static State s_nextState = State.None;
    /// <summary>
    /// Pending one-time jump, static like s_nextState. UpdateNoticeMove runs it once and resets it
    /// to Invalid.
    /// </summary>
    private static CommonDefine.NoticeMove s_noticeMove = CommonDefine.NoticeMove.Invalid;

    private int m_lastRatePlayCount;
    private int m_lastAdPlayCount;
    private CommonDefine.UserGrade m_lastGrade = CommonDefine.UserGrade.Invalid;

    

    #region [ PHASE ]

    /// <summary>
    /// Routes the bottom menu's back button to Back, which cancels any friend battle and queues the
    /// Menu sub-screen.
    /// </summary>
    protected override void OnInit()
    {        
        panelBottomMenu.Back = Back;
    }

	protected override void OnEnter()
    {
        // Asks the server for cash shop event info only while no event is known. The callback
        // refreshes the event display on the main menu panel.
        if (false == ShopUI.Instance.bIsEvent)
        {
            SelroTo.Instance.CashShopEventInfoReq(ShopEventCallback);
            _bFirst = false;
        }

        UnityEngine.Resources.UnloadUnusedAssets();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(true);

        // A first visit defaults to Menu; a later visit keeps the sub-screen that was shown when
        // the phase was left.
        if (m_state == State.None)
        {
			m_state = State.Menu;
        }

        // An explicit request queued by another phase wins; otherwise the remembered sub-screen is
        // queued. For example, leaving from StageSelect and coming back queues StageSelect again.
        if (s_nextState == State.None)
        {
            SetState(m_state);
        }

		// Cleared so that ChangeState treats the coming switch as a first show: its None case adds
		// the top and bottom menus, and no Out is called on panels that OnLeave already removed.
		m_state = State.None;

        UpdateState();

        // The argument true enables the entry-only branches, which resume a cancelled friend
        // battle or reopen the friend or ranking screens.
        UpdatePlayWithFriend(true);
        // Runs before UpdateNoticeMove. In Single mode with the weekly challenge closed, it
        // overwrites any queued notice jump with WeeklyChallenge, and it also makes
        // UpdateFreeSlotMachine return false.
        UpdateWeeklyChallenge();
        UpdateGameServer();
        
        // 슬롯머신 무료 플레이 가능 체크
        if (!UpdateFreeSlotMachine())
            UpdateMainEvent();

        if (BowlingGameSystem.Instance.CanOpenRewardCenter)
        {
            BowlingGameSystem.Instance.OpenRewardCenter();
            PopupUI.Instance.OpenRewardCenter();
        }

        // 튜토리얼 , 핫딜
        if (AccountManager.Instance.IsNewInstaller)
        {
            if (AccountManager.Instance.AllGamePlayCount == 1)
            {
                OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.First_MainMenu);
            }
            else if (AccountManager.Instance.AllGamePlayCount == 2)
            {
                OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.Second_MainMenu);
            }
            else if (AccountManager.Instance.AllGamePlayCount >= 3)
            {
                HotDealManager.Instance.PlayMainmenu();
            }
        }
        else
        {
            HotDealManager.Instance.PlayMainmenu();
        }

        UpdateNoticeMove();

		// 레이팅 팝업
        if( true )
        {
			UpdateRatePopup();
		}

        PromotionCheck();
    }
    
	/// <summary>
	/// Removes every panel this phase can show, right away, and drops any pending sub-screen
	/// request.
	/// </summary>
	protected override void OnLeave()
    {
		panelTopMenu.OutNow();
        panelBottomMenu.OutNow();
        panelStageSelect.OutNow();
        panelStageSelectArrow.OutNow();
        panelMainMenu.OutNow();
        panelMiniGameIcon.OutNow();
        panelMyRank.OutNow();
        panelMyRankStage.OutNow();
        panelEquipmentIcon.OutNow();
        panelNewUpdateIcon.OutNow();
        panelMiniGamesMenu.OutNow();

		m_isShopOpen = false;
        s_nextState = State.None;
    }

	/// <summary>
	/// Each frame it applies queued sub-screen changes, tracks the shop, and opens the challenge UI
	/// when a friend invitation arrives.
	/// </summary>
	private void Update()
    {
        UpdateState();
		UpdateShopOpen();
        UpdatePlayWithFriend(false);
    }

    #endregion
        
    #region [ SHOP EVENT ]
    private void ShopEventCallback()
    {
        panelMainMenu.SetCashShopEvent();
    }
    #endregion

    #region Update

    private void UpdateState() {
        // Waits until no popup panel is open (CurrentLevel 0), so a queued switch stays pending
        // behind popups.
        if (s_nextState != State.None && UIPopupPanelManager.CurrentLevel == 0) {
            ChangeState(s_nextState);
			s_nextState = State.None;
		}
    }

	/// <summary>
	/// Compares against last frame's value, so the open or close handler runs once per transition
	/// rather than every frame.
	/// </summary>
	private void UpdateShopOpen() {
		bool open = ShopUI.Instance.IsOpenShop;
		if (m_isShopOpen != open) {
			if (open) {
				OnOpenShop();
			} else {
				OnCloseShop();
			}
		}
		m_isShopOpen = open;
	}

    private void OnOpenShop()
    {
    }

    private void OnCloseShop()
    {
    }

    /// <summary>
    /// Queues the weekly challenge as the next notice jump whenever the game mode is Single and its
    /// UI is closed.
    /// </summary>
    private void UpdateWeeklyChallenge()
    {
        if(false == WeeklyChallengeUI.Instance.IsOpen && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
            s_noticeMove = CommonDefine.NoticeMove.WeeklyChallenge;
    }

    /// <summary>
    /// Called with true from OnEnter and with false from Update. Every frame it can only open the
    /// challenge UI for a received invitation; the other branches run on entry alone.
    /// </summary>
    private void UpdatePlayWithFriend(bool isEnter)
    {
        if(false == ChallengeUI.Instance.IsOpen && PlayWithFriendManager.Instance.IsRecieved)
        {
            ChallengeUI.Instance.Open();
        }
        else if(isEnter)
        {
            // A cancelled opponent is still stored, so the friend battle is set up again and the
            // stage select is queued in friends mode.
            if(PlayWithFriendManager.Instance.CancelOpponentInfo != null)
            {
                PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.CancelOpponentInfo;
                PlayWithFriendManager.Instance.ReadyFriendBattle(info.uid, info.pid, info.name, info.facebookId, info.countryCode);
                SetState(State.StageSelect);
                GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
            }
            else if(false == PlayWithFriendsUI.Instance.IsOpen && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends && GameManager.Instance.CurrentUIMode == CommonDefine.UIMode.PlayWithFriends)
            {
                PlayWithFriendsUI.Instance.OpenPlayWithFriends();
            }
            else if(false == PlayWithFriendsUI.Instance.IsOpen && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends && GameManager.Instance.CurrentUIMode == CommonDefine.UIMode.Ranking_PlayWithFriends)
            {
                PopupUI.Instance.OpenTotalRanking();
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
                SetState(State.Menu);
            }
        }
    }

	private void UpdateGameServer() {
        // 서버 교체중 : 배틀중에는 서버 교체하지 않음 
		if( !PlayWithFriendManager.Instance.IsRecieved && SelroTo.Instance.IsReadyNextServer ) {
			SelroTo.Instance.ChangeNextServer();
		}
	}

    private void UpdateRatePopup()
    {
    }


    /// <summary>
    /// Shows the Facebook login ad at most once per day number stored in PlayerPrefs. It only shows
    /// on the phase's first appearance, to a user who is not new, has played no game, and has no
    /// Facebook login or account.
    /// </summary>
    private void UpdateFacebookLoginAd()
    {
        if(AccountManager.Instance.IsFacebookLogin || AccountManager.Instance.IsFacebookAccount)
        {
            return;
            //이미 로그인 했을 경우
        }

        if(AccountManager.Instance.GamePlayCount > 0)
        {
            return;
            //한판이라도 한경우
        }
    
        if(AccountManager.Instance.IsNewUser)
        {
            return;
            //신규 유저일경우
        }

        if(PhaseCount > 1)
        {
            return;
            //등장 회수가 두번째 등장 이상일 경우
        }

        // Defaults to 0 when the key has never been written.
        int lastday = UnityEngine.PlayerPrefs.GetInt(playerpref_facebookloginadday, 0);
        int currentday = Utility.DayCount();

        if(lastday == currentday)
        {
            return;
            //오늘 이미 뛰웠을 경우
        }

        PopupUI.Instance.OpenFacebookLoginAd();
        UnityEngine.PlayerPrefs.SetInt(playerpref_facebookloginadday, Utility.DayCount());
    }

    private void UpdateMainEvent()
    {
        if (PopupUI.Instance.CanOpenMainEventPopup)
            PopupUI.Instance.OpenPopupMainEvent();
    }

    /// <summary>
    /// Returns true only when it has switched to the slot machine phase, which tells OnEnter to
    /// skip the main event popup.
    /// </summary>
    private bool UpdateFreeSlotMachine()
    {
        // 랭킹보드 중엔 실행하지 않음
        if(true == ChallengeUI.Instance.IsOpen)
            return false;

        // MainEvent 출력중엔 실행하지 않음.
        if(s_noticeMove != CommonDefine.NoticeMove.Invalid)
            return false;

        if(false == AccountManager.Instance.IsOpenedSlotMachine)
        {
            // New users are only redirected from the phase's second appearance on (PhaseCount >
            // 1). Other users are redirected on any appearance. PhaseMinigame.OnEnter calls
            // OpenSlotMachine.
            if(PhaseCount > 1 || false == AccountManager.Instance.IsNewUser)
            {
                if(AccountManager.Instance.CanPlayFreeSlotMachine)
                {
                    PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
                    return true;
                }
            }
        }

        return false;
    }

	private void UpdateNoticeMove() {
        // Returns without clearing, so the queued jump is kept while the challenge UI is open.
        if (ChallengeUI.Instance.IsOpen)
        {
            return;
        }

        switch (s_noticeMove)
        {
            case CommonDefine.NoticeMove.SlotMachine:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
                break;

            case CommonDefine.NoticeMove.Roulette:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
                break;

            // Only the game mode changes here; no phase or sub-screen switch follows.
            case CommonDefine.NoticeMove.MinigameJackpotKingUI:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MinigameJackpotKing);
                break;

            case CommonDefine.NoticeMove.HighLow:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameHighLow);
                break;

            // Uses ChangeState directly, so the switch happens now even if a popup is open. A
            // request still left in s_nextState can override it on a later frame.
            case CommonDefine.NoticeMove.StageSelect_1on1:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
                ChangeState(State.StageSelect);
                break;
            case CommonDefine.NoticeMove.StageSelect_Single:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
                ChangeState(State.StageSelect);
                break;

            case CommonDefine.NoticeMove.WeeklyChallenge:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
                WeeklyChallengeUI.Instance.OpenWeeklyChallenge();
                break;

            case CommonDefine.NoticeMove.PlayWithFriends:
                PlayWithFriendsUI.Instance.OpenPlayWithFriends();
                break;

            case CommonDefine.NoticeMove.Shop:
                ShopUI.Instance.OpenShop();
                break;
            case CommonDefine.NoticeMove.Shop_Special:
                ShopUI.Instance.OpenSpecialShop();
                break;
            case CommonDefine.NoticeMove.Shop_Chip:
                ShopUI.Instance.OpenChipShop();
                break;
            case CommonDefine.NoticeMove.Shop_Cash:
                ShopUI.Instance.OpenCashShop();
                break;
            case CommonDefine.NoticeMove.Shop_Ticket:
                ShopUI.Instance.OpenTicketShop();
                break;
            case CommonDefine.NoticeMove.Shop_IngameItem:
                ShopUI.Instance.OpenPowerShop();
                break;
            case CommonDefine.NoticeMove.Shop_Ball:
                ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
                break;
        }

        // Every jump runs at most once per request.
        s_noticeMove = CommonDefine.NoticeMove.Invalid;
    }

    //크로스 프로모션
    private void PromotionCheck()
    {
        // The cross-promotion banner is only opened for users logged in with Facebook.
        if (!AccountManager.Instance.IsFacebookLogin)
            return;

        CrossPromotionManager.Instance.OpenBanner();
    }

    #endregion

    #region Change

    /// <summary>
    /// Switches sub-screens. The first switch calls Out on the old sub-screen's panels. The second
    /// picks the panel to play and sets the back button: stopped on Menu, played on StageSelect and
    /// Minigame.
    /// </summary>
    private void ChangeState(State state) {
		List<UIPopupPanel> hideList = new List<UIPopupPanel>();

		switch (m_state) {
            case State.None:
				hideList.Add(panelTopMenu);
                hideList.Add(panelBottomMenu);
                break;
			case State.Menu:
                panelMainMenu.Out();
                panelMyRank.Out();
                break;
			case State.StageSelect:
				panelStageSelect.Out();
                panelStageSelectArrow.Out();
                panelMiniGameIcon.Out();
                panelMyRankStage.Out();
                panelEquipmentIcon.Out();
                panelNewUpdateIcon.Out();
                break;
            case State.Minigame:
                panelMiniGamesMenu.Out();
                break;
		}

		UIPopupPanel showPanel = null;
		// A target with no case here, such as None or WeeklyChallenge, leaves showPanel null.
		switch (state) {
            case State.Menu:
				showPanel = panelMainMenu;
                hideList.Add(panelMyRank);
                panelBottomMenu.StopBackButton();               
                break;
			case State.StageSelect:
				showPanel = panelStageSelect;
                hideList.Add(panelEquipmentIcon);
                hideList.Add(panelNewUpdateIcon);
                hideList.Add(panelMyRankStage);
                hideList.Add(panelMiniGameIcon);
                hideList.Add(panelStageSelectArrow);
                panelBottomMenu.PlayBackButton();
                break;
            case State.Minigame:
                showPanel = panelMiniGamesMenu;
                panelBottomMenu.PlayBackButton();
                break;
		}

        // An empty list is passed as null. For example, Menu to Minigame calls Out on the main
        // menu and rank panels, adds nothing, and plays the minigames menu with null.
        UIPopupPanel[] hides = hideList.Count == 0 ? null : hideList.ToArray();
        UIPopupPanelManager.Play(showPanel, hides);

		// Recorded last, so the first switch above always sees the previous sub-screen.
		m_state = state;
    }

    #endregion

    #region Action

    private void Back() {
        PlayWithFriendManager.Instance.CancelFriendBattle();
        SetState(State.Menu);
    }

    private void RefreshActorDataAck()
    {
        ShopUI.Instance.CloseRefreshActorData();
    }

    private void OnClickLeftRight(bool isLeft) {
        panelStageSelect.Move(isLeft);
    }

	private void OnQuitGame() {
		Application.LoadLevel("Quit");
    }

	#endregion

    #region Public

    /// <summary>
    /// Only records the request; the switch happens when UpdateState next runs with no popup open.
    /// </summary>
    public static void SetState(State state) {
        s_nextState = state;
    }

    public static void SetNoticeMove(CommonDefine.NoticeMove noticeMove) {
		s_noticeMove = noticeMove;
    }

    public static void SetChartboostNewsfeed(bool bOnOff) {
        m_isChartboostNewsfeed = bOnOff;
    }
    #endregion
}
