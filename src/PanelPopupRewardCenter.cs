/*
 * Runs a two-tab reward popup. The free-chips tab holds a timed chip collect button, rewarded
 * video offers and a jackpot replay countdown; the invite-friends tab lists up to fifty invitable
 * Facebook friends. OnIn routes every button to one click dispatcher, registers the collect
 * acknowledgement and force-selects the free-chips tab, and OnOut undoes the registration. Each
 * frame OnUpdate polls account state (collect window, jackpot refresh time, daily invite count)
 * and redraws only what changed. A video click records the requested reward in
 * m_watchVideoRewardType, which OnImpactVideoCompleted reads to choose the server request; friend
 * rows are cloned from a hidden template and removed by name after a successful invite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupRewardCenter : UIPopupPanel
{
    public GameObject btnJackpot;

	public GameObject btnGetFreeChips;
	public UICheckbox checkboxGetFreeChips;
	public GameObject btnInviteFriends;
	public UICheckbox checkboxInviteFriends;
	public UIDraggablePanel getFreeChipsDragPanel;
	public UIGrid getFreeChipsUiGrid;

	public GameObject slotCollect;
    public GameObject slotWatchVideo;
    public GameObject slotTwitterLogin;
    public GameObject slotWatchVideoSizeUp;
    public GameObject slotWatchVideoGutter;
	public GameObject btnCollect;
	public Animation animCollect;
	public string[] animationNames;
	public GameObject goParticleCollect;
	public ParticleSystem particleCollect;
	public UILabel labelCollectChip;
	public UILabel labelNewCollectChip;

	public AudioClip[] collectAudioClips;

    public GameObject btnWatchVideo;
	public UILabel labelWatchVideo;
    public GameObject btnTwitterLogin;
    public UILabel labelTwitterLogin;
    public GameObject btnWatchVideoSizeUp;
    public GameObject btnWatchVideoGutter;

    public GameObject slotWatchVideoDiamond;
    public GameObject btnWatchVideoDiamond;

	public GameObject goInviteFriendsBottom;
	public UILabel labelInviteMsg;
	public GameObject btnAllFriendInvite;
	public GameObject friendOriginalSlot;
	public UIGrid friendUiGrid;

    /// <summary>
    /// Looked up on PrefabManager on every access rather than stored, so it always returns the
    /// manager's current instance.
    /// </summary>
    public PanelPopupWhyWait panelPopupWhyWait { get { return PrefabManager.Instance.panelPopupWhyWait; } }

	public GameObject btnFacebookLogin;

    public UILabel labelJackpotRePlayTime;

    /// <summary>
    /// Caps how many friends are shown or invited at once; both UpdateFriendList and
    /// InviteAllFriend use it to pick a random contiguous window of the friend list.
    /// </summary>
    private const int MaxInviteFriendSlotCount = 50;

    /// <summary>
    /// Set once the jackpot countdown reaches zero, which stops the per-frame recalculation until
    /// InitJackpotReplayTime clears it on the next tab refresh.
    /// </summary>
    private bool m_bEnableJackpot;

    /// <summary>
    /// Last daily invite count written to labelInviteMsg; OnUpdate compares it with the account
    /// value to know when to relabel.
    /// </summary>
    private int m_nOldDailyInviteCnt;

	private enum TapType
	{
		None,
		GetFreeChips,
		InviteFriends,
	}

	/// <summary>
	/// Values are used as indexes into animationNames, so the inspector array must hold at least
	/// four clip names in this same order.
	/// </summary>
	private enum CollectButtonAnim
	{
		RisingChipsCollect,
		RisingChips5000,
		RisingChipsTimer,
		RisingChipJustTime,
	}

    private enum WatchVideoType
    {
        Chip,
        Item,
        Diamond,
        SizeUp,
        NoGutter,
    }

	/// <summary>
	/// Starts as None, so the first SelectTap call always runs its tab update.
	/// </summary>
	private TapType m_tapType;
	/// <summary>
	/// Cached copy of AccountManager.IsInCollectTime: it decides whether the collect button sends a
	/// request or opens the why-wait popup, and UpdateCollect watches it for changes.
	/// </summary>
	private bool m_isInCollect;
    private WatchVideoType m_watchVideoRewardType;

	private int m_invitedCount;
	/// <summary>
	/// Rows cloned from friendOriginalSlot and owned by this panel; they are destroyed only through
	/// ClearFriendSlot or DeleteInviteFriendSlot.
	/// </summary>
	private List<GameObject> m_listFriendSlots = new List<GameObject>();

    protected override void OnIn(bool isFirstCall)
    {
        // Handlers are assigned with = rather than +=, so reopening the panel replaces each
        // button's handler instead of stacking duplicates.
        UIEventListener.Get(btnJackpot).onClick = OnClickFunction;
        UIEventListener.Get(btnGetFreeChips).onClick = OnClickFunction;
		UIEventListener.Get(btnInviteFriends).onClick = OnClickFunction;
		UIEventListener.Get(btnCollect).onClick = OnClickFunction;
		UIEventListener.Get(btnWatchVideo).onClick = OnClickFunction;
		// The Twitter button is wired only while its slot exists; the Twitter success handlers
		// destroy the slot and set the field to null.
		if(slotTwitterLogin != null)	UIEventListener.Get(btnTwitterLogin).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoDiamond).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoSizeUp).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoGutter).onClick = OnClickFunction;
		UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
		UIEventListener.Get(btnAllFriendInvite).onClick = OnClickFunction;

		// First-time layout: the template row is hidden so it never shows in the grid, the video
		// slots start hidden, and the grid is re-sorted so the remaining slots close up.
		if (isFirstCall)
		{
			friendOriginalSlot.SetActive(false);

            if (OptionManager.Instance.IsVideoAD == false)
            {
                slotWatchVideo.SetActive(false);
                slotWatchVideoSizeUp.SetActive(false);
                slotWatchVideoGutter.SetActive(false);
                slotWatchVideoDiamond.SetActive(false);

                getFreeChipsUiGrid.sorted = true;
                getFreeChipsUiGrid.Reposition();
            }
            else
            {
                slotWatchVideo.SetActive(false);
                slotWatchVideoSizeUp.SetActive(false);
                slotWatchVideoGutter.SetActive(false);
                slotWatchVideoDiamond.SetActive(false);

                getFreeChipsUiGrid.sorted = true;
                getFreeChipsUiGrid.Reposition();
            }
		}


		// Registered for the panel's open lifetime and removed again in OnOut.
		SelroTo.Instance.AddCollectChipAck(OnCollectChipAck);

		// Forced because m_tapType may still be GetFreeChips from a previous opening, in which
		// case SelectTap would skip the refresh.
		SelectTap(TapType.GetFreeChips, true);
	}

    protected override void OnOut()
    {
		SelroTo.Instance.DeleteCollectChipAck(OnCollectChipAck);

		AdManager.Instance.Fyber.RewardCenterAvailable = false;
    }

	private void OnEnable()
	{
		// The pay-reward notification follows component enable and disable, unlike the collect
		// acknowledgement, which follows OnIn and OnOut.
		SelroTo.Instance.AddNotifyPayReward(NotifyPayReward);
	}

	private void OnDisable()
	{
		SelroTo.Instance.DeleteNotifyPayReward(NotifyPayReward);
	}

	protected override void OnUpdate()
	{
		UpdateCollect();
        UpdateJackpotReplayTime();

		// Relabels only when the daily invite count differs from the last value shown.
		if (m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt)
		{
			UpdateDailyInviteCnt();

		}
	}

    #region GUI Events
	private void OnClickFunction(GameObject go)
	{
        // One dispatcher for all buttons, matched by the sender GameObject.
        if (go == btnJackpot)
        {
            JackpotKingUI.Instance.OpenJackpotKing();
            OutNow();
        }
        else if (go == btnGetFreeChips)
		{
			SelectTap(TapType.GetFreeChips);
		}
		else if (go == btnInviteFriends)
		{
			SelectTap(TapType.InviteFriends);
		}
		else if (go == btnCollect)
		{
			// Inside the collect window this sends an After_CoolTime collect request, and the
			// result arrives in OnCollectChipAck; outside it the why-wait popup opens.
			if (m_isInCollect)
            {
				SelroTo.Instance.CollectChipReq(CommonDefine.CollectType.After_CoolTime);
                
                OmniataManager.OmniataManager.Instance.OmCollect();
            }
			else
            {
                UIPopupPanelManager.PlayPopup(panelPopupWhyWait);
            }
		}
		else if (go == btnWatchVideo)
		{
            // Input is blocked for up to 10 seconds while the video is requested, and the
            // requested reward kind is recorded for OnImpactVideoCompleted to read.
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
			AdManager.Instance.Fyber.RequestRewardVideo();
		    m_watchVideoRewardType = WatchVideoType.Chip;
		}
        else if(go == btnTwitterLogin)
        {
        }
        else if (go == btnWatchVideoDiamond)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
            AdManager.Instance.Fyber.RequestRewardVideo();
            m_watchVideoRewardType = WatchVideoType.Diamond;
        }
        else if (go == btnWatchVideoSizeUp)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
            AdManager.Instance.Fyber.RequestRewardVideo();
            m_watchVideoRewardType = WatchVideoType.SizeUp;
        }
        else if (go == btnWatchVideoGutter)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
            AdManager.Instance.Fyber.RequestRewardVideo();
            m_watchVideoRewardType = WatchVideoType.NoGutter;
        }
		else if (go == btnFacebookLogin)
		{
			FacebookManager.Instance.Login(OnFacebookLoginComplete);
		}
		else if (go == btnAllFriendInvite)
		{
			InviteAllFriend();
		}
	}

	private void InviteAllFriend()
	{
		// GetRange(0, Count) makes a shallow copy, so the loop below works on a fixed snapshot of
		// the friend list.
		List<FacebookInvitableFriend> tempList = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

		int startIndex = 0;
		int endIndex = tempList.Count;

		// Worked example: with 120 friends startIndex is drawn from 0 to 70, because the integer
		// Random.Range excludes its upper bound, so endIndex = startIndex + 50 is at most 120.
		// With 30 friends all 30 are invited.
		if (tempList.Count > MaxInviteFriendSlotCount)
		{
			startIndex = Random.Range(0, tempList.Count - MaxInviteFriendSlotCount + 1);

			endIndex = MaxInviteFriendSlotCount + startIndex;
		}

		List<string> inviteIds = new List<string>();
		for (int i = startIndex; i < endIndex; ++i)
		{
			inviteIds.Add(tempList[i].inviteToken);
		}

		// An empty friend list sends no invite.
		if (inviteIds.Count != 0)
		{
			FacebookManager.Instance.InviteFriend(Localization.instance.Get("FacebookInvite_Message1"), inviteIds.ToArray(), OnInviteFriendComplete);
		}
	}
	#endregion GUI Events

	#region Notifications
	/// <summary>
	/// The label and animation depend on m_isInCollect when the acknowledgement arrives: in the
	/// collect window it shows CollectingReward, otherwise CollectingCoolTimeResetReward.
	/// </summary>
	private void OnCollectChipAck()
	{
		if (m_isInCollect)
		{
			labelCollectChip.text = Localization.instance.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
			animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChips5000]);
		}
		else
		{
			labelCollectChip.text = Localization.instance.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingCoolTimeResetReward);
			animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChipsTimer]);
		}

		goParticleCollect.SetActive(true);
		particleCollect.Play();

		// Every clip in collectAudioClips starts at once as an effect.
		foreach (AudioClip audioClip in collectAudioClips)
		{
			AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
		}
	}

	/// <summary>
	/// DestroyImmediate removes the slot before Reposition runs; a deferred Destroy would leave it
	/// in the hierarchy until the end of the frame and in the grid layout.
	/// </summary>
	private void OnTwitterLoginSucceeded(string username)
	{
		// 트위터 하단 슬롯 제거
        DestroyImmediate(slotTwitterLogin);
        slotTwitterLogin = null;

		// 재배치
		getFreeChipsUiGrid.sorted = true;
		getFreeChipsUiGrid.Reposition();

		// The Twitter login notification goes to the server only while AccountRewardManager still
		// reports that reward as claimable.
		if(AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))	SelroTo.Instance.NotifyTwitterLogin();
        PostTwitterLogin();
	}

	/// <summary>
	/// Hides the Twitter slot, notifies the server when the reward is still claimable, and reports
	/// a Twitter share to analytics.
	/// </summary>
	private void OnTwitterRequestSucceeded(object results)
	{
		// 트위터 요청 성공

		if(slotTwitterLogin != null) slotTwitterLogin.SetActive(false);
		if(AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))	SelroTo.Instance.NotifyTwitterLogin();

        OmniataManager.OmniataManager.Instance.OmShare("twitter");
	}

	/// <summary>
	/// On a successful post the Twitter slot is removed, the grid is re-laid out, the reward is
	/// requested if claimable and the share is reported; a failed result does nothing.
	/// </summary>
	private void HandleOnTwitterPostResult(ISN_Result res) 
	{
		if (res.IsSucceeded)
		{
            // 트위터 하단 슬롯 제거
            DestroyImmediate(slotTwitterLogin);
            slotTwitterLogin = null;

            // 재배치
            getFreeChipsUiGrid.sorted = true;
            getFreeChipsUiGrid.Reposition();

			if(AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))	SelroTo.Instance.NotifyTwitterLogin();

			// 트위터 하단 슬롯 제거
			if(slotTwitterLogin != null) slotTwitterLogin.SetActive(false);

            OmniataManager.OmniataManager.Instance.OmShare("twitter");
		}
		else
		{
		}
	}

	private void OnTwitterRequestFailed(string error)
	{
		// 트위터 요청 실패
	}

	/// <summary>
	/// On success the login button is hidden and touches are blocked for up to 60 seconds while
	/// WaitFacebookFriendLoaded waits for the friend list; on failure nothing changes.
	/// </summary>
	private void OnFacebookLoginComplete(bool success)
	{
		// 응답이 오기 전까지 로그인 버튼 블럭
		if (success)
		{
			StartCoroutine(WaitFacebookFriendLoaded());
            btnFacebookLogin.SetActive(false);
			PopupUI.Instance.OpenTouchDefence(60.0f);
		}
	}

    /// <summary>
    /// A skipped video grants nothing. SizeUp and NoGutter claim a periodic offer through
    /// PeriodicRewardReq, which calls back NotifyPayPeriodicReward; the other kinds send
    /// NotifyADReward, and NotifyPayReward later closes the touch defence.
    /// </summary>
    private void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
    {
        // 다 시청했을 때
        if (skipped == false)
        {
            CommonDefine.RewardType rewardType = CommonDefine.RewardType.Advertisement;

            switch (m_watchVideoRewardType)
            {
                case WatchVideoType.Chip:
                    rewardType = CommonDefine.RewardType.Advertisement;
                    break;
                case WatchVideoType.Item:
                    rewardType = CommonDefine.RewardType.Advertisement_CSItem;
                    break;
                case WatchVideoType.Diamond:
                    rewardType = CommonDefine.RewardType.Advertisement_Diamond;
                    break;
                case WatchVideoType.SizeUp:
                    {
                        UIPopupPanelManager.Instance.OpenTouchDefence(7.0f);
                   
                        SelroTo.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.VideoAD_Offer1, NotifyPayPeriodicReward);
                        
                        break;
                    }
                case WatchVideoType.NoGutter:
                    {
                        UIPopupPanelManager.Instance.OpenTouchDefence(7.0f);
                        
                        SelroTo.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.VideoAD_Offer2, NotifyPayPeriodicReward);
                        
                        break;
                    }
            }

            // Keeps the periodic offers from also sending the plain ad reward request.
            if (m_watchVideoRewardType != WatchVideoType.SizeUp && m_watchVideoRewardType != WatchVideoType.NoGutter)
            {
                UIPopupPanelManager.Instance.OpenTouchDefence(7.0f);
                SelroTo.Instance.NotifyADReward((int)rewardType);
            }

			// Without forcing, this changes the tab only if the invite tab is showing; after a
			// periodic offer, NotifyPayPeriodicReward refreshes the free-chips tab instead.
			SelectTap(TapType.GetFreeChips);
        }
    }

	/// <summary>
	/// A success rebuilds the friend rows. If some friends were already invited, their names are
	/// fetched behind a 7-second touch defence; otherwise the max-invite popup opens once
	/// InviteFriendCount reaches 21.
	/// </summary>
	private void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
	{
		// 친구 초대 완료
		// inviteIds 초대에 성공한 친구 태그. 비워져 있다면 초대 실패한 상태.
		// listOverlapFacebookIDs 오버랩 된 유저아이디. (이미 초대 돼 있는 상태)

		if (success)
		{
			UpdateFriendList();
			if (listOverlapFacebookIDs.Count > 0)
			{
				PopupUI.Instance.OpenTouchDefence(7.0f);
				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
			}
			else if (AccountManager.Instance.InviteFriendCount >= 21)
			{
				PopupUI.Instance.OpenMaxInvite();
			}
		}
	}

	/// <summary>
	/// Closes the touch defence opened before the name lookup whether or not the lookup succeeded.
	/// </summary>
	private void GetOverlapInviteUserName(bool success, List<string> strNames)
	{
		PopupUI.Instance.CloseTouchDefence();

		if (success)
		{
			PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
		}
	}

    /// <summary>
    /// Each offer slot is shown only when ad rewards are enabled and GetPeriodicReward returns an
    /// entry for the offer's current claim count; a null entry hides the slot.
    /// </summary>
    private void UpdateAdReward()
    {
        int count = 0;
        AccountPeriodicRewardInfo periodicRewardInfo = null;

        // 후즙 광고
        count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1);
		periodicRewardInfo = (ShardConfigInfo.Instance.CanRecvAdReward) ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.VideoAD_Offer1, count) : null;
        slotWatchVideoSizeUp.SetActive(periodicRewardInfo != null);
        
        // 츄천 광고
        count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer2);
		periodicRewardInfo = (ShardConfigInfo.Instance.CanRecvAdReward) ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.VideoAD_Offer2, count) : null;
        slotWatchVideoGutter.SetActive(periodicRewardInfo != null);
    }
	#endregion Notifications

    #region NetCallback
	private void NotifyPayReward(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count)
	{
		// Closes the touch defence opened before an ad reward request, whatever reward arrives.
		UIPopupPanelManager.Instance.CloseTouchDefence();
	}

    private void NotifyPayPeriodicReward(CommonDefine.PeriodicRewardType rewardType)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
        // Redraws the tab so the offer slots reflect the new claim count.
        UpdateGetFreeChipsTap();
    }
    #endregion NetCallback

    #region Update UI
	/// <summary>
	/// Rebuilds the free-chips tab from current config and account state: checkboxes, slot
	/// visibility, video label, ad offers, collect button and jackpot countdown.
	/// </summary>
	private void UpdateGetFreeChipsTap()
	{
		checkboxGetFreeChips.isChecked = true;
		checkboxInviteFriends.isChecked = false;

        getFreeChipsUiGrid.gameObject.SetActive(true);

		slotCollect.SetActive(ShardConfigInfo.Instance.IsColletingOn);

		bool showForVideoReward = ShardConfigInfo.Instance.CanRecvAdReward;
		bool showForTwitterLogin = false;

        if (slotTwitterLogin != null) slotTwitterLogin.SetActive(false);

		// Reposition runs after the slot visibility changes so hidden slots leave no gaps, and
		// ResetPosition scrolls the panel back to its start.
		getFreeChipsUiGrid.Reposition();
		getFreeChipsDragPanel.ResetPosition();

		goInviteFriendsBottom.SetActive(false);

		goParticleCollect.SetActive(false);

		// 무료 광고 칩 갯수
		if (showForVideoReward)
		{
			AccountRewardInfo accountRewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement);
            // Without reward info the label keeps its previous text.
            if (accountRewardInfo != null)
            {
		labelWatchVideo.text = Localization.instance.Get("PopupRewardCenter_WatchVideo", accountRewardInfo.rewardCost);
            }

			UpdateAdReward();
		}

		// Passing true makes the out-of-window animation start at once instead of queuing behind
		// the one currently playing.
		UpdateCollectButton(AccountManager.Instance.IsInCollectTime, true);
        InitJackpotReplayTime();
	}

	private void UpdateInviteFriendsTap()
	{
		bool isLoggedIn = true;

		btnFacebookLogin.SetActive(!FacebookManager.Instance.IsLoggedIn);

		// The invite-all row is shown only while Facebook reports a login.
		btnAllFriendInvite.transform.parent.gameObject.SetActive(isLoggedIn == FacebookManager.Instance.IsLoggedIn);

		UpdateDailyInviteCnt();

		checkboxGetFreeChips.isChecked = false;
		checkboxInviteFriends.isChecked = true;

		getFreeChipsUiGrid.gameObject.SetActive(false);

		goInviteFriendsBottom.SetActive(true);

		goParticleCollect.SetActive(false);

		// Snapshot of the account's invite count taken whenever this tab is drawn.
		m_invitedCount = AccountManager.Instance.InviteFriendCount;

		UpdateFriendList();
	}

	private void SelectTap(TapType type)
	{
		SelectTap(type, false);
	}

	/// <summary>
	/// Repeated selection of the current tab is ignored unless isForceUpdate is true; TapType.None
	/// matches no case and draws nothing.
	/// </summary>
	private void SelectTap(TapType type, bool isForceUpdate)
	{
		if (isForceUpdate == false && m_tapType == type)
		{
			return;
		}

		m_tapType = type;

		switch (m_tapType)
		{
		case TapType.GetFreeChips:
			UpdateGetFreeChipsTap();
			break;

		case TapType.InviteFriends:
			UpdateInviteFriendsTap();
			break;
		}
	}

	private void UpdateDailyInviteCnt()
	{
		// The stored value is updated first so OnUpdate stops detecting a change on later frames.
		m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;

		labelInviteMsg.text = Localization.instance.Get("PanelPlaywithFriends_RewardChip",
			ShardConfigInfo.Instance.InviteRewardChip,
			m_nOldDailyInviteCnt,
			ShardConfigInfo.Instance.MaxDailyInviteCnt);
	}
	#endregion Update UI

	#region Update Collect
	private void UpdateCollect()
	{
		// The button is redrawn only when the account's collect window flips, not on every frame.
		if (m_isInCollect != AccountManager.Instance.IsInCollectTime)
		{
            UpdateCollectButton(AccountManager.Instance.IsInCollectTime, false);
		}
	}

	/// <summary>
	/// PlayQueued lets the current animation, such as the rise played by OnCollectChipAck, finish
	/// before the new one starts.
	/// </summary>
	private void UpdateCollectButton(bool isInCollect, bool isChangeTap)
	{
		m_isInCollect = isInCollect;

		if (m_isInCollect)
		{
			labelNewCollectChip.text = Localization.instance.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
			animCollect.PlayQueued(animationNames[(int)CollectButtonAnim.RisingChipsCollect]);
		}
		else
		{
			if (isChangeTap)
				animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChipJustTime]);
			else
				animCollect.PlayQueued(animationNames[(int)CollectButtonAnim.RisingChipJustTime]);
		}
	}
	#endregion Update Collect

	#region Twitter
	private void PostTwitterLogin()
	{
	}
	#endregion Twitter

	#region Facebook Friend
	private void UpdateFriendList()
	{
		ClearFriendSlot();

		// The window below is drawn with its own Random call, so the rows shown may differ from
		// the friends InviteAllFriend picks.
		List<FacebookInvitableFriend> tempList = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

		int max = tempList.Count;

		int min = 0;
		if (tempList.Count > MaxInviteFriendSlotCount)
		{
			min = Random.Range(0, tempList.Count - MaxInviteFriendSlotCount + 1);

			max = MaxInviteFriendSlotCount + min;
		}

		for (int index = min; index < max; ++index)
		{
			MakeFriendSlot(tempList[index]);
		}

		// Sorting and repositioning after all rows are added lays them out in one pass.
		friendUiGrid.sorted = true;
		friendUiGrid.Reposition();
	}

	private void ClearFriendSlot()
	{
		foreach (GameObject slot in m_listFriendSlots)
		{
			DestroyImmediate(slot);
		}

		m_listFriendSlots.Clear();
	}

	/// <summary>
	/// Rows are matched by GameObject name, which the row's Play sets to the friend's invite token;
	/// only the first match is removed.
	/// </summary>
	public void DeleteInviteFriendSlot(string slotName)
	{
		GameObject slot = null;
		foreach (GameObject temp in m_listFriendSlots)
		{
			if (temp.name == slotName)
			{
				slot = temp;
				break;
			}
		}

		if (slot != null)
		{
			m_listFriendSlots.Remove(slot);
			DestroyImmediate(slot);

			friendUiGrid.Reposition();
		}
	}

	private void MakeFriendSlot(FacebookInvitableFriend info)
	{
		// The clone starts inactive like the hidden template, so it is activated before being
		// parented under the grid with its local transform kept.
		GameObject slot = (GameObject) Instantiate(friendOriginalSlot);
		slot.SetActive(true);

		PanelPopupRewardCenterInviteFriendsSlot slotController = slot.GetComponent<PanelPopupRewardCenterInviteFriendsSlot>();

		Utility.SetParentSaveChildLocalTranform(friendUiGrid.transform, slot.transform);

		slotController.Play(info, this);

		m_listFriendSlots.Add(slot);
	}

	/// <summary>
	/// Checks every half second with no timeout, then forces the invite tab to redraw and closes
	/// the 60-second touch defence opened at login.
	/// </summary>
	IEnumerator WaitFacebookFriendLoaded()
	{
		while (FacebookManager.Instance.IsFriendListLoaded == false)
		{
			yield return new WaitForSeconds(0.5f);
		}

		SelectTap(TapType.InviteFriends, true);
		PopupUI.Instance.CloseTouchDefence();
	}
	#endregion

    #region Jackpot ReplayTime
    private void InitJackpotReplayTime()
    {
        m_bEnableJackpot = false;
        // Remaining time is the jackpot refresh time minus the server time; a value of zero or
        // below means the jackpot can be played again.
        System.TimeSpan elapsedTime = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
        UpdateJackpotReplayTimeText(elapsedTime);
    }

    private void UpdateJackpotReplayTime()
    {
        // Recounts only while the free-chips tab is showing and the countdown has not yet
        // finished.
        if (m_tapType == TapType.GetFreeChips && m_bEnableJackpot == false)
        {
            System.TimeSpan elapsedTime = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
            UpdateJackpotReplayTimeText(elapsedTime);
        }
    }

    /// <summary>
    /// Example: 1 day 2 h 5 min 9 s remaining gives (int)TotalHours 26, Minutes 5 and Seconds 9, so
    /// days are folded into the hour figure. At zero or below the ready text is shown and per-frame
    /// updates stop.
    /// </summary>
    private void UpdateJackpotReplayTimeText(System.TimeSpan Time)
    {
        if (Time.TotalSeconds > 0)
        {
            labelJackpotRePlayTime.text = Localization.instance.Get("PanelMinigameBadge_JackpotKing0",
                (int)Time.TotalHours,
                Time.Minutes,
                Time.Seconds);
        }
        else
        {
            labelJackpotRePlayTime.text = Localization.instance.Get("PanelMinigameBadge_JackpotKing1");
            m_bEnableJackpot = true;
        }
    }

	#endregion
}

/// <summary>
/// One invitable-friend row: it shows the friend's picture and name with the invite reward, sends a
/// single invite, and asks the owning panel to remove it on success.
/// </summary>
public class PanelPopupRewardCenterInviteFriendsSlot : MonoBehaviour
{
	public GameObject btnInvite;

	public UILabel labelRewardChip;

	public UITexture texPicture;
	public UILabel lblUsername;

	private PanelPopupRewardCenter m_panelRewardCenter;
	private FacebookInvitableFriend m_info;

	/// <summary>
	/// Also used as this row's GameObject name, which DeleteInviteFriendSlot uses for its lookup.
	/// </summary>
	public string InviteToken { get { return m_info.inviteToken; } }

	private void OnDestroy()
	{
		// Stops any pending picture download keyed by this friend's URL so it does not complete
		// into a destroyed row.
		WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
	}

	/// <summary>
	/// Must be called before the row is used: it stores the friend and panel that later callbacks
	/// rely on.
	/// </summary>
	public void Play(FacebookInvitableFriend info, PanelPopupRewardCenter panelRewardCenter)
	{
		UIEventListener.Get(btnInvite).onClick = OnClickFunction;

		m_panelRewardCenter = panelRewardCenter;
		m_info = info;

		// 프로필 텍스쳐
		if (info.isDefaultPicture)
		{
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
		}
		else
		{
			WWWManager.Instance.LoadWWWAsync(info.pictureUrl, OnUserProfileTextureDelegate);
		}

		lblUsername.text = info.name;
		// The n0 format adds group separators with no decimals, so 5000 is shown as "5,000" under
		// an English culture.
		labelRewardChip.text = string.Format("{0:n0}", ShardConfigInfo.Instance.InviteRewardChip);

		// Renaming the row to the invite token lets the panel find it when the invite succeeds.
		name = info.inviteToken;
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnInvite)
		{
			FacebookManager.Instance.InviteFriend(
				Localization.instance.Get("FacebookInvite_Message1"),
				new[] { m_info.inviteToken } , OnInviteFriendComplete);
		}
	}

	private void OnUserProfileTextureDelegate(WWWManager.WWWObject wwwObject)
	{
		// A failed download leaves the current texture unchanged.
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			texPicture.mainTexture = wwwObject.Texture;
		}
	}

	private void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
	{
		if (success)
		{
			if (inviteIds.Length != 0)
			{
				// The first returned id is matched against row names, so this row is removed from
				// the panel's grid when the invite succeeds.
				m_panelRewardCenter.DeleteInviteFriendSlot(inviteIds[0]);
			}

			if (listOverlapFacebookIDs.Count > 0)
			{
				PopupUI.Instance.OpenTouchDefence(7.0f);
				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
			}
			else if (AccountManager.Instance.InviteFriendCount >= 21)
			{
				PopupUI.Instance.OpenMaxInvite();
			}
		}
	}

	private void GetOverlapInviteUserName(bool success, List<string> strNames)
	{
		// Closes the touch defence opened before the name lookup whether or not it succeeded.
		PopupUI.Instance.CloseTouchDefence();

		if (success)
		{
			PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
		}
	}
}
