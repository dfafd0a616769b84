/*
 * Shows the end-of-game result popup: the animated chip winnings, the next entry cost, both
 * players' result panels, the chip effect and, after a delay, the experience gained. OnIn resets
 * the per-showing state. Each OnUpdate, once the in/out animation has finished, polls the players
 * for forfeits and rematch requests. The first such update also brings back the back button and
 * sets up the Facebook share button. Click handlers send the friend invite or post the Facebook
 * feed, and the feed callback claims the share reward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelResult : UIPopupPanel
{
	/// <summary>
	/// The chip label counts up between these two times, in seconds, as passed to
	/// UIUtility.ChipLabelAnim.
	/// </summary>
	const float chipAnimStartTime = 1.42f;
	const float chipAnimEndTime = 2.1f;

	public GameObject btnRematch;
	public GameObject btnFindRegame;
	public GameObject btnLeave;
    public Vector3 posVideoShareWin = Vector3.zero;
    public Vector3 posVideoShareLose = Vector3.zero;

	#region Level
	public GameObject ObjExp;		//경험치
	public UILabel labelExp;
	#endregion
	public UILabel labelWinChip;
    public UILabel labelRematchChip;
    public PanelResultPlayer panelResultPlayerMy;
    public PanelResultPlayer panelResultPlayerRival;
	public PanelResultChip panelResultChip;

	#region Share
	/// <summary>
	/// PIDs already handled by UpdatePlayer, so each forfeit or rematch is shown only once per
	/// showing.
	/// </summary>
	private List<int> m_listOutPlayers = new List<int>();
	private List<int> m_listRematchPlayer = new List<int>();
	public GameObject btnFBShare;
	public GameObject spriteFBShareCash;
	public GameObject spriteFBShareChip;
	public GameObject spriteFBShareTicket;
	public UILabel labelFBShareReward;
	public Animation animFBShare;

	public GameObject btnTWShare;
	public GameObject spriteTWShareCash;
	public GameObject spriteTWShareChip;
	public GameObject spriteTWShareTicket;
	public UILabel labelTWShareReward;
	public Animation animTWShare;
	#endregion

	#region NewSpot
	public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }		//해당 패널
	#endregion

	public GameObject btnAddFriend;
	public AudioClip[] WinAudioclip;

    /// <summary>
    /// Set in OnIn and cleared by the first OnUpdate after the in animation, so the back button and
    /// share setup run once.
    /// </summary>
    private bool m_bIsInAni;
	/// <summary>
	/// The last non-local player found in OnIn; used for the friend invite.
	/// </summary>
	private BowlingPlayer m_rivalPlayer;
	private bool m_isShowBanner;
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

    void Awake()
    {
        UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
        UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
        UIEventListener.Get(btnAddFriend).onClick = OnClickFunction;
    }

	void OnDisable()
	{
		StopAllCoroutines();
	}

    protected override void OnIn(bool isFirstCall)
    {
		// do not share automatically
        btnFBShare.SetActive(false);
        btnTWShare.SetActive(false);

		btnTWShare.SetActive(false);

		// Counts the win chip label up from 0 to the winnings of this game between 1.42s and 2.1s.
		StartCoroutine(UIUtility.ChipLabelAnim(labelWinChip, chipAnimStartTime, chipAnimEndTime, BowlingGameSystem.Instance.CurrentGameWinChip, 0, true));
		labelRematchChip.text = Localization.instance.Get ("Number", BowlingGameSystem.Instance.NextGameEntryChip);

		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
        // Each player goes to the panel for its side; with more than one non-local player, the
        // later one replaces the earlier on the rival panel.
        foreach (var player in allPlayers)
        {
			if (player.IsMine)
			{
				panelResultPlayerMy.Play(player);
			}
			else
			{
				panelResultPlayerRival.Play(player);
				m_rivalPlayer = player;
			}
        }

		panelResultChip.Play();

		// Cleared on every opening so forfeits and rematches from the previous result screen are
		// not treated as already shown.
		m_listOutPlayers.Clear();
		m_listRematchPlayer.Clear();

		// 배너 보여주기
		// 신규 유저가 아닌경우: 바로 보여줌.
		// 신규 유저인경우: 최소한 3게임 이상을 포함해 시간 지연
		if (AccountManager.Instance.IsNewInstaller) 
		{
			// 신규 유저인지 체크
			if (AccountManager.Instance.AllGamePlayCount >= 3) 
			{
				m_isShowBanner = true;
			}
		}
		else
		{
			m_isShowBanner = true;
		}

		btnAddFriend.SetActive(false);

		// Cancelling a pending call first means reopening within 2.5s schedules the experience
		// display only once.
		if (IsInvoking("OnPlayResultLevel")) CancelInvoke("OnPlayResultLevel");
		Invoke ("OnPlayResultLevel", 2.5f);

		// The back button stays hidden until OnUpdate sees the in animation finish.
		panelBtnBack.btnBack.gameObject.SetActive (false);
		m_bIsInAni = true;
	}

	//인게임 경험치 표시
	void OnPlayResultLevel()
	{
		ObjExp.SetActive(true);
		labelExp.text = Localization.instance.Get("Result_AddExp", ChangedAccountManager.Instance.ChangeExp);
	}

	protected override void OnOut()
	{
		ObjExp.SetActive (false);
	}

	protected override  void OnUpdate()
    {
        // Nothing is polled while the panel is animating in or out.
        if (IsInOrOutAnimationPlaying == false)
        {
			UpdatePlayer();

            if (m_isShowBanner)
            {
                m_isShowBanner = false;
            }

            // Runs once per opening: the back button comes back and the share button is built only
            // after the in animation.
            if (m_bIsInAni == true)
            {
                panelBtnBack.btnBack.gameObject.SetActive (true);

                UpdateFacebookShare();

                m_bIsInAni = false;
            }
        }
    }

    void OnClickFunction(GameObject go)
    {
		if (go == btnAddFriend)
		{
			// The invite is sent first; the registered callback marks the rival as invited and
			// hides the button once the request is confirmed.
			SelroTo.Instance.InviteInGameFriendReq(m_rivalPlayer.PID);
			PopupUI.Instance.SetAddFriendRequestDelegate(OnAddFriendRequest);
		}
        else if (go == btnFBShare)
        {
            if (AccountManager.Instance.IsFacebookLogin)
            {
				string feedCaption = string.Empty;
				string feedDescription = string.Empty;
				string feedPictureUrl = string.Empty;

				int currentWinStreak = AccountStatisticsManager.Instance.CurrentWinStreak;
				// A streak of 2 or more uses the streak caption, whose description also includes
				// the streak count; otherwise the normal caption with stage name and score is
				// used.
				if(currentWinStreak > 1)
				{
					feedCaption = Localization.instance.Get("SNSFeed_LinkName_GameResultWinningStreak");
					feedDescription = Localization.instance.Get("SNSFeed_Description_GameResultWinningStreak", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore, currentWinStreak);
					feedPictureUrl = Localization.instance.Get("SNSFeed_PictureUrl");
				}
				else
				{
					feedCaption = Localization.instance.Get("SNSFeed_LinkName_GameResultNormal");
					feedDescription = Localization.instance.Get("SNSFeed_Description_GameResultNormal", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore);
					feedPictureUrl = Localization.instance.Get("SNSFeed_PictureUrl");
				}
				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"),
			                              feedCaption,
			                              feedDescription,
			                              feedPictureUrl,
			                              AccountManager.Instance.FacebookID,
			                              OnFacebookFeedComplete);
            }
            else
            {
				// Without a Facebook login the click only starts the login, so the user must click
				// again to post.
				FacebookManager.Instance.Login(null);
            }
        }
        else if (go == btnTWShare)
        {
        }
    }

    void OnFacebookFeedComplete(bool success)
    {
        if (success)
        {
            // The reward label is visible only when UpdateFacebookShare found a claimable reward,
            // so the reward request is sent only in that case.
            if (labelFBShareReward.gameObject.activeSelf)
            {
				SelroTo.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.FacebookFeed, null);
            }

            // Hiding the button after a successful post stops a second post from this screen.
            btnFBShare.SetActive(false);

			//Omniata SNS Share
			OmniataManager.OmniataManager.Instance.OmShare("facebook");
        }
    }

    void OnAddFriendRequest()
	{
		FriendManager.Instance.InvitedFriend(m_rivalPlayer.PID);
		btnAddFriend.SetActive(false);
	}

	void UpdatePlayer()
	{
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		foreach (var player in allPlayers)
        {
			// 기권 플레이어 보이게
			if (player.IsOut && !m_listOutPlayers.Contains(player.PID))
			{
				m_listOutPlayers.Add(player.PID);
				OutPlayer(player);
			}
			if (player.IsRematch && !m_listRematchPlayer.Contains(player.PID))
			{
				m_listRematchPlayer.Add(player.PID);
				ReMatchPlayer(player);
			}
        }
	}

	void ReMatchPlayer(BowlingPlayer player)
	{
		if (player != null)
		{
			if (player.IsMine)
			{
				panelResultPlayerMy.ReMatch(player.IsAllin);
			} else {
				panelResultPlayerRival.ReMatch(player.IsAllin);
			}
		}
	}

	void OutPlayer(BowlingPlayer player)
	{
		if (player != null)
		{
			if (player.IsMine)
			{
				panelResultPlayerMy.OutPlayer();
			} else {
				panelResultPlayerRival.OutPlayer();

				// 친구 추가 버튼
				btnAddFriend.SetActive(IsAddFriendPossible());
			}
		}
	}

	bool IsAddFriendPossible()
	{
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		BowlingPlayer my = null;
		BowlingPlayer rival = null;
		foreach (var player in allPlayers)
		{
			if (player.IsMine)
			{
				my = player;
			}
			else
			{
				rival = player;
			}
		}

		// 채팅을 1회이상 주고받아야 지원할 수 있다.
		// 이미 친구인경우에는 그렇지 않고, 친구인경우 이전 채팅이 없을 수 있으니, 이 조건체크는 제외.
		if ((my.ChatCount <= 0 || rival.ChatCount <= 0) && BowlingGameSystem.Instance.IsLastGameRematch == false)
		{
			return false;
		}
		// AI 봇은 친구추가 버튼이 나오지 않는다.
		// 이미 친구/친구요청 중이면 친구추가 버튼이 나오지 않는다.
		if (rival.IsAutoPlayer || FriendManager.Instance.IsFriend(rival.PID)
			|| FriendManager.Instance.IsInvited(rival.PID))
		{
			return false;
		}
		return true;
	}

	void UpdateFacebookShare()
    {
		// Share is offered only after a win; on a loss or draw the button stays hidden.
		if( BowlingGameSystem.Instance.IsLastWin == false )
		{
			btnFBShare.SetActive (false);
			return;
		}

        btnFBShare.SetActive(true);

		int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.FacebookFeed);

		// The reward comes from the account's current Facebook feed reward count, and only when
		// the shard config allows Facebook feed rewards; otherwise it is treated as no reward.
		AccountPeriodicRewardInfo rewardInfo = ShardConfigInfo.Instance.CanRecvFacebookFeedReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.FacebookFeed, periodicRewardCount) : null;        

		//획득정보 유무로 표시할지 선택
		if (rewardInfo == null)
        {
            labelFBShareReward.gameObject.SetActive(false);

			animFBShare.Play("ShareFlippingStop");
        }
        else
        {
			labelFBShareReward.gameObject.SetActive(true);

            animFBShare.PlayQueued("ShareFlipping");

			// Exactly one icon matches the reward type; the Gold type uses the cash sprite.
			spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelFBShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
        }
    }

    /// <summary>
    /// Mirrors UpdateFacebookShare for the Twitter button, using the TwitterFeed reward type and
    /// the general CanRecvReward config flag.
    /// </summary>
    void UpdateTwitterShare()
    {

		if( BowlingGameSystem.Instance.IsLastWin == false )
		{
			btnTWShare.SetActive (false);
			return;
		}

        btnTWShare.SetActive(true);

		int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
        
		AccountPeriodicRewardInfo rewardInfo = ShardConfigInfo.Instance.CanRecvReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, periodicRewardCount) : null;

		//획득정보 유무로 표시할지 선택
		if (rewardInfo == null)
        {
            labelTWShareReward.gameObject.SetActive(false);

			animTWShare.Play("ShareFlippingStop");
        }
        else
        {
			labelTWShareReward.gameObject.SetActive(true);

            animTWShare.PlayQueued("ShareFlipping");

			spriteTWShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTWShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteTWShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelTWShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
        }
    }
}
