/*
 * Runs the slot machine phase. Entry shows the slot panel with the info bar and back button,
 * registers the server reply handler, and waits in PlayReady for the player to start. A start
 * request sets m_remainAutoSlotCount to the number of spins the ticket balance allows. Each spin
 * decrements the count and sends PlaySlotMachineReq; PlaySlotMachineAck then plays the server's
 * fixed result, whose end callback OnResultEnd returns to PlayReady, which spins again until the
 * count reaches zero. Back or close returns to the main menu, through a notice with a 5-second
 * forced return when free play was still available after the last spin.
 */
using UnityEngine;
using System;

public class PhaseMinigame : PhaseBase {

    public enum State {
		None = -1,
		Ready,
        Slot,
        XSlot,
        XSlotResult,
        Result,
    }
    
    public PanelSlotMachine panelSlotMachine{get{return PrefabManager.Instance.panelSlotMachine;}}
    public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
    public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }
    public PanelPopupTotalWinning panelSlotMachineTotalWinning { get { return PrefabManager.Instance.panelSlotMachineTotalWinning; } }

    /// <summary>
    /// Played as effects when the ticket balance cannot cover a single spin.
    /// </summary>
    public AudioClip[] needTicketAudioClips;

    protected GameObject btnClose;

    /// <summary>
    /// Free-play availability captured in OnResultEnd before the spin is recorded. While true,
    /// leaving goes through the free slot machine notice.
    /// </summary>
    private bool m_IsCanPlayFreeSlotMachine;
    /// <summary>
    /// Spins still to run in the current auto sequence; PlayReady spins again while it is above
    /// zero.
    /// </summary>
    private int m_remainAutoSlotCount;
    
    #region INITIALIZE
    protected override void OnInit()
    {
    }

    protected override void OnEnter() {
        btnClose = panelSlotMachine.btnClose;
        // Assigning onClick replaces any earlier handler, so entering again does not stack
        // listeners.
        UIEventListener.Get(btnClose).onClick = OnClickFunction;

        AccountManager.Instance.OpenSlotMachine();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(true);

        UIPopupPanelManager.Play(panelSlotMachine, new UIPopupPanel[]{panelMyInfo, panelBtnBack});

        panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		// Reset before PlayReady so that entry always lands in the idle ready state.
		m_remainAutoSlotCount = 0;
        PlayReady();
		m_IsCanPlayFreeSlotMachine = false;
        // Assigned rather than added, so this phase's handler replaces whatever was registered
        // before.
        SelroTo.Instance.PlaySlotMachineAck = PlaySlotMachineAck;
    }

    protected override void OnLeave() {
        PlayWithFriendsUI.Instance.CloseGameMatch();

        // Removes the back delegate added in OnEnter so that repeated entries do not stack it.
        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

        panelSlotMachine.Out();
        panelBtnBack.Out();
        panelMyInfo.Out();

    }
    #endregion

    #region PLAY
    #region READY

    private void PlayReady() {
        
		// With no spins left, it re-enables achievement banners and popups, resumes money updates,
		// and waits for OnHandleStartSlot; otherwise it starts the next spin at once.
		if( m_remainAutoSlotCount == 0 ) {
			AchievementUI.Instance.CanShowBanner( true );
			AchievementUI.Instance.CanShowPopup( true );
            panelMyInfo.StartUpdateMoney();
            panelSlotMachine.PlayReady( OnHandleStartSlot );
        }
        else {
            StartSlot();
        }
    }
    
	private void StartSlot() {
		// The count is decremented before the request, so the final spin leaves it at 0 and
		// OnResultEnd's hot deal check applies.
		m_remainAutoSlotCount--;

		AchievementUI.Instance.CanShowBanner( false );
		AchievementUI.Instance.CanShowPopup( false );

		// Refreshes the chip display once and then stops money updates until PlayReady restarts
		// them.
		panelMyInfo.UpdateChipNow();
        panelMyInfo.StopUpdateMoney();

        CommonDefine.SlotMachineTicketType slotMachineTicketType;
        // Free play overrides the ticket type chosen on the panel.
        if(AccountManager.Instance.CanPlayFreeSlotMachine)
            slotMachineTicketType = CommonDefine.SlotMachineTicketType.Free;
        else
            slotMachineTicketType = panelSlotMachine.SpinOptionTicketType;
            
        panelSlotMachine.PlaySlot();
		SelroTo.Instance.PlaySlotMachineReq( slotMachineTicketType );
	}

	private void OnHandleStartSlot( int playCount ) {
        CommonDefine.SlotMachineTicketType slotMachineTicketType;
        if (AccountManager.Instance.CanPlayFreeSlotMachine)
            slotMachineTicketType = CommonDefine.SlotMachineTicketType.Free;
        else
            slotMachineTicketType = panelSlotMachine.SpinOptionTicketType;

        int ticketCount = SlotMachineInfoManager.Instance.GetTicketCount(slotMachineTicketType);
        if (ticketCount > 0)
        {
            // Caps the requested spins by the ticket balance. For example, 25 tickets at 10 per
            // spin with 5 requested gives min(2, 5) = 2. A cost of 0 leaves the request unchanged.
            playCount = Mathf.Min(AccountManager.Instance.Ticket / ticketCount, playCount);
        }

		if( playCount > 0 ) {
			m_remainAutoSlotCount = playCount;
			StartSlot();
		}
		else {
            // 보유한 티켓보다 티켓 소모량이 많을때
            PopupUI.Instance.OpenEnoughTickets(null);

            foreach (var clip in needTicketAudioClips)
            {
                AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
            }
		}
	}

	private void BackBtnClick() {
		PlayWithFriendManager.Instance.CancelFriendBattle();
 
		if( m_IsCanPlayFreeSlotMachine ) {
            PopupUI.Instance.OpenNotice(Localization.instance.Get( "PanelPopupFail_FreeSlotMachineTitle" ), Localization.instance.Get( "PanelPopupFail_FreeSlotMachineMsg" ), OkFreeSlotMachineNotice);

            // 무료 슬롯머신 확인후 5초가 지나면 강제로 메인으로 돌아감.
            if( IsInvoking( "OkFreeSlotMachineNotice" ) ) {
                CancelInvoke( "OkFreeSlotMachineNotice" );
            }
            Invoke( "OkFreeSlotMachineNotice", 5f );
		}
		else {
            PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        }
	}

	/// <summary>
	/// Reached from the notice's OK button or from the timer. Cancelling first keeps a pending
	/// timer from running the phase change a second time.
	/// </summary>
	private void OkFreeSlotMachineNotice() {
        if( IsInvoking( "OkFreeSlotMachineNotice" ) ) {
		    CancelInvoke( "OkFreeSlotMachineNotice" );
		}

		PopupUI.Instance.ClosePopupFail();

        PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
		PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu );
	}
    #endregion
    #region RESULT

    private void OnResultEnd() {
		// Read before PlaySlotMachine records the spin, so it reflects the free-play state
		// reported after this result.
		m_IsCanPlayFreeSlotMachine = AccountManager.Instance.CanPlayFreeSlotMachine;

		AccountManager.Instance.PlaySlotMachine();
        
        // Hot deals are only considered after the last spin of an auto sequence.
        if( m_remainAutoSlotCount == 0 ) {
            // 핫딜 조건 수정
            if (AccountManager.Instance.IsNewInstaller)
            {
                // 신규 설치자의 경우 슬롯 3판 이상 플레이 시
                if (AccountManager.Instance.AllGamePlayCount >= 3)
                {
                    // 핫딜 및 특수 핫딜
                    HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.SlotMachineEnd);
                }
            }
            else
            {
                // 기존 유저(신규 설치자 아님)의 경우 무료 슬롯 머신 끝났을 때 핫딜
                HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.SlotMachineEnd);
            }
        }

        PlayReady();
    }

   void PlaySlotMachineAck(bool isSuccess, int errorCode, CommonDefine.SlotMachineTicketType ticketType, int iconId, int basePrize, int bonus, DateTime RemainFreeSlotMachineTime)
    {
        // Stored before the success check, so a failed reply still updates the free-play timer.
        AccountManager.Instance.RemainFreeSlotMachineTime = RemainFreeSlotMachineTime;

        if (false == isSuccess)
        {
			// 비정상적인 무료 플레이 체크
			if( AccountManager.Instance.CanPlayFreeSlotMachine 
				&& errorCode == 1502 
			) {
				AccountManager.Instance.CanPlayFreeSlotMachine = false;
                PopupUI.Instance.OpenNotice(Localization.instance.Get( "PanelPopupFail_Notice" ),  Localization.instance.Get( "PanelPopupFail_ErrorFreeSlotMachineMsg" ), OkFreeSlotMachineNotice);
			}
			else {
				PlayReady();
			}

            return;
        }

        int ticketCount = SlotMachineInfoManager.Instance.GetTicketCount(ticketType);
        
		// OnResultEnd runs when the reel animation ends and continues the auto sequence.
		panelSlotMachine.PlayFixed( iconId, ticketCount, bonus, basePrize, OnResultEnd );
        CommonDefine.SlotMachineResultType _resultType = SlotMachineInfoManager.Instance.GetResultType(ticketCount, bonus);
        SlotMachineInfoManager.Instance.SetLastSlotMachineResultType(_resultType);
        // The total winning is base prize times bonus; for example 100 × 3 = 300.
        SlotMachineInfoManager.Instance.SetLastTotalWinning(basePrize * bonus);
        //analytics
        AnalyticsManager.Instance.PlaySlotMachine(ticketType);

        switch (_resultType)
        {
            case CommonDefine.SlotMachineResultType.BigWin:
                GALNEVEX.AchievementManager.Instance.SM_BigWin();
                break;
            case CommonDefine.SlotMachineResultType.MegaWin:
                GALNEVEX.AchievementManager.Instance.SM_MegaWin();
                break;
            default: 
                break;
        }
    }
    #endregion
    #endregion

    #region CLICK

    private void OnClickFunction(GameObject go) {
        if (go == btnClose) {
            BackBtnClick();
        }
    }
    #endregion
}
