/*
 * Drives the main menu. OnIn attaches button handlers once, sets the one-on-one blink and the
 * tutorial, and for players not logged in with Facebook hides friend, mini-game and tournament
 * modes and shows store buttons and a login reward. The shop-event banner is rebuilt on enable and
 * after each server reply. During an event, OnUpdate redraws the remaining time every frame and
 * requests fresh data when it reaches zero; before an event, a coroutine polls every 30 seconds
 * until the start time. Mode buttons change the game mode and the main-menu state, or open popups.
 */
using System.Collections;
using System;
using UnityEngine;
using DefineNetworkProtocol;

public class PanelMainMenu : UIPopupPanel  
{
	public GameObject btnShopEvent;
	public UILabel m_LabelShopEventTime;
    public UILabel m_LabelShopEventType;
    public UILabel m_LabelShopEventTitle;
    public UISprite m_UiSpriteShopEvent;

    public GameObject goOneOnOneBlink;

    public GameObject goLoginGift;

    public GameObject goLoginNoReward;

    public UILabel labelRewardChip;
    
    public UILabel labelNewsfeedCountBadge;
	private TimeSpan m_lastSeasonEndRemainTime;
	
	public GameObject btnOneOnOne;
	public GameObject btnTournament;
    public GameObject btnMiniGame;
	public GameObject btnPlayWithFriends;
	public GameObject btnWeeklyChallenge;
	public GameObject btnFacebookLogin;
	public GameObject btnOffLine;	
	public GameObject btnNewsfeed;

    public GameObject btnAppStrore;
    public GameObject btnGooglePlay;

    public PanelMainMenuTutorial panelMainMenuTutorial;

    /// <summary>
    /// Start time of the next shop event, copied from ShopUI and polled by the NextShopEventTime
    /// coroutine.
    /// </summary>
    private DateTime m_NextShopEventTime;
    /// <summary>
    /// True only while an event is running. It gates the per-frame countdown in UpdateEventTime and
    /// is cleared when the countdown ends, so only one refresh request is sent.
    /// </summary>
    private bool m_bIsUpdateEventTime = false;
    
	/// <summary>
	/// Callers register a mode handler through the write-only SelectGameModeDelegate property;
	/// Select does nothing when no handler is set.
	/// </summary>
	public delegate void SelectGameMode(CommonDefine.GameMode gameMode);
	private SelectGameMode m_selectGameMode;
	public SelectGameMode	SelectGameModeDelegate
	{
		set
		{
			m_selectGameMode = value;
		}
	}
	
    private bool m_bDestroy3DPlayer = true;
    private static Vector3 vtCharPos = new Vector3(-0.3f, -0.45f, 0);
    private static Vector3 vtCharScale = new Vector3(0.5f, 0.5f, 0.5f);
    private static Vector3 vtCharEuler = new Vector3(0, 180, 0);

    protected override void OnIn(bool isFirstCall)
	{
        m_bDestroy3DPlayer = true;
		// Handlers are attached only on the first call, so later OnIn calls do not reassign them.
		if(isFirstCall)
		{			
			UIEventListener.Get(btnOneOnOne).onClick = OnClickFunction;
			UIEventListener.Get(btnTournament).onClick = OnClickFunction;
            UIEventListener.Get(btnMiniGame).onClick = OnClickFunction;
			UIEventListener.Get(btnPlayWithFriends).onClick = OnClickFunction;
			UIEventListener.Get(btnWeeklyChallenge).onClick = OnClickFunction;
			UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
			UIEventListener.Get(btnOffLine).onClick = OnClickFunction;	
			UIEventListener.Get(btnNewsfeed).onClick = OnClickFunction;
			UIEventListener.Get(btnShopEvent).onClick = OnClickFunction;
            
            UIEventListener.Get(btnAppStrore).onClick = OnClickFunction;
            UIEventListener.Get(btnGooglePlay).onClick = OnClickFunction;
		}

        // The newsfeed button starts hidden; UpdateNewsfeedCountBage shows it when the count is
        // above zero.
        btnNewsfeed.SetActive(false);		

        // Players with three or fewer connections see the blink. For example, ConnectCount 3 shows
        // it and 4 hides it.
        if (AccountManager.Instance.ConnectCount <= 3)
        {
            goOneOnOneBlink.SetActive(true);
        }
        else
        {
            goOneOnOneBlink.SetActive(false);
        }

        // 튜토리얼 버튼
        panelMainMenuTutorial.Play();

        // Both branches hide the Facebook login button, and OnUpdate keeps it hidden once the
        // player is logged in.
        if (AccountManager.Instance.IsFacebookLogin)
        {
            btnFacebookLogin.SetActive(false);
        }
        else
        {
            #region 페이스북 비 로그인 유저

            btnFacebookLogin.SetActive(false);

            btnPlayWithFriends.SetActive(false);
            btnMiniGame.SetActive(false);
            btnTournament.SetActive(false);

            btnGooglePlay.SetActive(true);
            btnAppStrore.SetActive(true);

            // Server config picks the gift badge or the no-reward badge. The chip amount falls
            // back to 0 when no FacebookLogin reward info exists.
            bool bIsFacebookReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;

            goLoginGift.SetActive(bIsFacebookReward);
            goLoginNoReward.SetActive(!bIsFacebookReward);

            if (bIsFacebookReward == true)
            {
                AccountRewardInfo rewawrdInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);

                int rewawrdNumber = rewawrdInfo != null ? rewawrdInfo.rewardCost : 0;

                labelRewardChip.text = Localization.instance.Get("FacebookLoginAd_Chip", rewawrdNumber);
            }

            #endregion
        }

    }

    /// <summary>
    /// Checks the server clock every 30 seconds until it reaches m_NextShopEventTime, then blocks
    /// input for up to 10 seconds and requests event info. CashShopEventInfoAck lifts the block and
    /// rebuilds the banner. Because of the 30-second steps, the request can come up to 30 seconds
    /// after the start time.
    /// </summary>
    private IEnumerator NextShopEventTime()
    {
        while ((SelroTo.Instance.ServerTime - m_NextShopEventTime).TotalSeconds < 0)
        {
            yield return new WaitForSeconds(30.0f);
        }

        UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
        SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
    }
	

    /// <summary>
    /// Each time the menu is enabled, the banner state is rebuilt from ShopUI.
    /// </summary>
    void OnEnable()
    {
        SetCashShopEvent();
    }

    void OnDisable()
    {
      
    }

    private void CashShopEventInfoAck() 
    {
        PopupUI.Instance.CloseTouchDefence();
        SetCashShopEvent();
    }

    /// <summary>
    /// Rebuilds the shop-event banner from ShopUI. With a running event, it fills in the remaining
    /// time, a random title and the product type text and icon, and turns on the countdown. With
    /// only a future event, it starts the wait coroutine. Without event data, it only hides the
    /// button. Clearing m_bIsUpdateEventTime first stops any earlier countdown.
    /// </summary>
    public void SetCashShopEvent()
    {
        m_bIsUpdateEventTime = false;

        if(ShopUI.Instance.IsCashShopEventData())
        {
            if(ShopUI.Instance.bIsEvent)
            {
                btnShopEvent.SetActive(false);
            
                TimeSpan remainTime = ShopUI.Instance.EndShopEventTime - SelroTo.Instance.ServerTime;
                // Hours come from TotalHours, so 1 day, 2 hours and 5 minutes shows as 26 hours, 5
                // minutes and the seconds.
                m_LabelShopEventTime.text = Localization.instance.Get("PanelShop2X_RemainTime", (int)remainTime.TotalHours, remainTime.Minutes, remainTime.Seconds);
                // Picks one of three title keys with suffix 0, 1 or 2, because the integer Range
                // excludes its upper bound.
                m_LabelShopEventTitle.text = Localization.instance.Get("PanelMainMenu_ShopEvent_Title" + UnityEngine.Random.Range(0, 3));
                m_bIsUpdateEventTime = true;

                string evetType = string.Empty;
                string iconType = string.Empty;
                // Product types not listed leave the type text and the icon name empty.
                switch (ShopUI.Instance.CurEventType)
                {
                    case CommonDefine.ProductType.Chip:
                        evetType = Localization.instance.Get("PanelShop2X_Chip");
                        iconType = "Chip";
                        break;
                    case CommonDefine.ProductType.Cash:
                        evetType = Localization.instance.Get("PanelShop2X_Cash");
                        iconType = "CashBig";
                        break;
                    case CommonDefine.ProductType.Ticket:
                        evetType = Localization.instance.Get("PanelShop2X_Ticket");
                        iconType = "Ticket";
                        break;
                    case CommonDefine.ProductType.Diamond:
                        evetType = Localization.instance.Get("PanelShop2X_Diamond");
                        iconType = "DiamondIcon";
                        break;
                    case CommonDefine.ProductType.Stamina:
                        evetType = Localization.instance.Get("PanelShop2X_Stamina");
                        iconType = "HeartIcon";
                        break;
                    case CommonDefine.ProductType.InGameItem:
                        evetType = Localization.instance.Get("PanelShop2X_Item");
                        iconType = "IconPowers";
                        break;
                }
                m_LabelShopEventType.text = evetType;

                if (null != m_UiSpriteShopEvent)
                {
                    m_UiSpriteShopEvent.spriteName = iconType;
                }
            }
            else
            {
                btnShopEvent.SetActive(false);

                // DateTime.MaxValue marks that no event is upcoming, so no wait is started.
                if(DateTime.MaxValue != ShopUI.Instance.NextShopEventTime)
                {
                    m_NextShopEventTime = ShopUI.Instance.NextShopEventTime;

                    // A coroutine cannot run on an inactive object, so the wait starts only while
                    // the menu is shown. OnEnable calls this method again later.
                    if (gameObject.activeSelf)
                    {
                        StopCoroutine(NextShopEventTime());
                        StartCoroutine(NextShopEventTime());
                    }
                }
            }
        }
        else
        {
            btnShopEvent.SetActive(false);
        }
    }

    protected override void OnUpdate() 
	{
        if (AccountManager.Instance.IsFacebookLogin)          
        {
            btnFacebookLogin.SetActive(false);        
        }

		UpdateEventTime ();
    }

	private void UpdateEventTime()
	{		
		if(m_bIsUpdateEventTime)
		{
			TimeSpan timeSpan = ShopUI.Instance.EndShopEventTime - SelroTo.Instance.ServerTime;
			
			// While time remains, the countdown is redrawn. At or past the end, it shows zeros,
			// blocks input and requests new event data once.
			if(0 < timeSpan.TotalSeconds)
			{
                int hour = (int)timeSpan.TotalHours;
                m_LabelShopEventTime.text = Localization.instance.Get("PanelShop2X_RemainTime", hour, timeSpan.Minutes, timeSpan.Seconds);
			}
			else
			{
                m_LabelShopEventTime.text = Localization.instance.Get("PanelShop2X_RemainTime", 0, 0, 0);

                UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
				SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
				m_bIsUpdateEventTime = false;
			}
		}
	}
	
	#region Select
	private void Select(CommonDefine.GameMode mode)
	{
		if(null != m_selectGameMode)
		{
			m_selectGameMode(mode);
		}
	}
	#endregion
	
	/// <summary>
	/// Convert.ToInt32 parses the count string and throws FormatException on non-numeric text. Any
	/// value above 0 shows both the badge's parent and the button.
	/// </summary>
	private void UpdateNewsfeedCountBage(string count)
	{		
		Int32 newsFeedCount = System.Convert.ToInt32(count);
		labelNewsfeedCountBadge.transform.parent.gameObject.SetActive(newsFeedCount > 0);
		btnNewsfeed.SetActive(newsFeedCount > 0);
		labelNewsfeedCountBadge.text = count;
	}

	private enum WatchVideoType
    {
        Chip,
        Item,
    }

    /// <summary>
    /// Switches to the mini-game mode and state, the same steps the mini-game button takes.
    /// </summary>
    private void OkCheckAge()
    {
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);	
		PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
    }
    #region Click
    // 버튼 클릭처리	  
    private void OnClickFunction(GameObject go)
	{
		if(go == btnOneOnOne)
		{
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);	
			PhaseMainmenu.SetState( PhaseMainmenu.State.StageSelect );
		}
		else if(go == btnMiniGame)
		{
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);	
			PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
		}
		else if(go == btnPlayWithFriends)
		{
			PlayWithFriendsUI.Instance.OpenPlayWithFriends();
		}
		else if(go == btnTournament)
		{
			PopupUI.Instance.OpenMenuTournament();
		}
		else if(go == btnWeeklyChallenge)
		{
			// The weekly challenge sets the Single game mode before opening its UI.
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
			WeeklyChallengeUI.Instance.OpenWeeklyChallenge();
		}
		else if(go == btnFacebookLogin)
		{
			FacebookManager.Instance.Login( null );		
		}
		else if(go == btnOffLine)
		{
			PopupUI.Instance.OpenMenuOffLine();
		}
		else if(go == btnNewsfeed)
		{

		}
        else if (go == btnShopEvent)
        {
            PopupUI.Instance.OpenPopupEvent();
        }
        else if (go == btnGooglePlay)
        {
            // Opens the store page in a new browser window through JavaScript evaluation, which
            // only works in a browser-hosted build.
            Application.ExternalEval("window.open('https://play.google.com/store/apps/details?id=com.example.game')");
        }
        else if (go == btnAppStrore)
        {
            Application.ExternalEval("window.open('https://itunes.apple.com/app/id000000000?mt=8')");
        }
	}
	#endregion
}
