/*
 * Drives the title screen's startup sequence as a linear state machine: each State value indexes a
 * StateData entry, whose enter handler runs when the state is entered and whose update handler
 * runs from Update every frame. Steps move forward only through NextState, called at once, from a
 * polling update or from a web or network callback, so one frame can pass through several states.
 * Along the way it checks versions and patches resources, loads design data, registers or logs in
 * the account, connects to the game server, restores failed purchases, and queues notices and gift
 * boxes to show. Failed user-type, registration and login requests and a dropped game-server
 * connection call Disconnect, which parks the machine at None until the player retries or plays
 * offline.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MiniJSON;

public class PhaseTitle : PhaseBase
{
	/// <summary>
	/// Values are listed in the order the steps run. NextState moves to the value one above the
	/// current one, and OnInit adds a StateData for each value in this same order, so the enum
	/// value doubles as the list index. None (-1) lies outside the list and means no state is
	/// running.
	/// </summary>
	public enum State : int
	{
		None = -1,
		TitleIntro,
		VersionCheck,
		LoadResource,
		LoadScript,
		WebFacebookLogin,
		CheckUserType,
		Registration,
		RequestPromotionInfo,
		Login,
		FacebookLogin,
		GameServerLogin,
		InAppRestore,
		LoadNoticeList,
		ShowNoticeList,
		ShowGiftBox,
		Connected,
	}

	/// <summary>
	/// Signature shared by every enter, update and leave handler held in StateData.
	/// </summary>
	private delegate void VoidDelegate();

	/// <summary>
	/// Binds one State to its handlers. inDelegate runs once when NextState enters the state,
	/// updateDelegate runs every frame from Update while the state is current, and outDelegate runs
	/// when NextState leaves it. Any of the three may be null, in which case that step does
	/// nothing.
	/// </summary>
	private class StateData
	{
		public State state;
		public VoidDelegate inDelegate;
		public VoidDelegate updateDelegate;
		public VoidDelegate outDelegate;

		public StateData(State _state, VoidDelegate _inDelegate, VoidDelegate _updateDelegate, VoidDelegate _outDelegate)
		{
			state			= _state;
			inDelegate		= _inDelegate;
			updateDelegate	= _updateDelegate;
			outDelegate		= _outDelegate;
		}
	}

	/// <summary>
	/// One notice to show. url is both the image address and the key of its downloaded texture in
	/// m_dictNoticeTexture, and noticeMove is passed to the notice popup together with that
	/// texture.
	/// </summary>
	private class NoticeData
	{
		public string url;
		public CommonDefine.NoticeMove noticeMove;
		public bool isForcedView;

		public NoticeData(string _url, CommonDefine.NoticeMove _noticeMove, bool _isForcedView)
		{
			url				= _url;
			noticeMove		= _noticeMove;
			isForcedView	= _isForcedView;
		}
	}
	/// <summary>
	/// One cross-promotion entry. imageUrl is the key of its texture in m_dictNoticeTexture, while
	/// the link, package name and reward type go to the notice popup alongside that texture.
	/// </summary>
	private class CrossPromotionData
	{
		public string imageUrl;
		public string linkUrl;
		public string packageName;
		public CommonDefine.RewardType rewardType;
		
		public CrossPromotionData(string _imageUrl, string _linkUrl, string _packageName, CommonDefine.RewardType _rewardType)
		{
			imageUrl		= _imageUrl;
			linkUrl			= _linkUrl;
			packageName		= _packageName;
			rewardType		= _rewardType;
		}
	}
	
	public GameObject m_BGTitle;
	public PanelTitle panelTitle;
	
	/// <summary>
	/// Handlers indexed by (int)State, filled once in OnInit.
	/// </summary>
	private List<StateData>							m_stateData						= new List<StateData>();
	/// <summary>
	/// Index of the running state in m_stateData. The value -1 matches State.None and makes
	/// CurrentStateData return null, so Update runs no handler.
	/// </summary>
	private int										m_currentStataData				= -1;
	
	/// <summary>
	/// Set once TitleIntro has run. While it is true, Update hands control to another phase as soon
	/// as UIPopupPanelManager.IsProcessed is true.
	/// </summary>
	private bool									m_bStart						= false;
	/// <summary>
	/// False from each VersionCheck request until a successful response is parsed.
	/// VersionCheckUpdate counts toward the 20-second retry only while it stays false.
	/// </summary>
	private bool									m_isVersionCheckResponse		= false;
	
	/// <summary>
	/// Filled by CheckUserTypeCallback and RegistrationCallback. They let CheckUserType and
	/// Registration skip their requests when the answer is already known, and m_isNewUser makes
	/// Update choose the beginner stage over the main menu.
	/// </summary>
	private bool									m_isCheckedUserType				= false;
	private bool									m_isRegistered					= false;
	private bool									m_isNewUser						= false;
	
	/// <summary>
	/// Shop entry of the product being restored, granted by PurchaseCompleteCallback.
	/// m_isPurchaseRestoring holds InAppRestoreUpdate in place until the restore reports back.
	/// </summary>
	private CashShopInfo							m_restoreShopProductInfo		= null;
	private bool									m_isPurchaseRestoring			= false;
	
	/// <summary>
	/// Game server address read from the login response and used by GameServerLogin, so Login must
	/// finish before that state.
	/// </summary>
	private string									m_serverIP;
	private int										m_serverPort;
	
	private bool									m_bLoadScript					= false;
	
	/// <summary>
	/// Set when the notice list request completes, whether it succeeded or not. m_noticeVersion is
	/// the list's version read from the response, saved to PlayerPrefs once a notice is shown.
	/// </summary>
	private bool									m_isLoadNoticeList				= false;
	private int										m_noticeVersion					= 0;
	/// <summary>
	/// PlayerPrefs keys for the day count and notice version saved when a notice was last shown.
	/// NoticeListCheckCallback compares them with the current values to decide which notices to
	/// queue again.
	/// </summary>
	const string 									playerpref_lastnoticetime 		= "lnt";
	const string 									playerpref_lastnoticeversion 	= "lnv";
	
	/// <summary>
	/// Downloaded notice images keyed by URL. A failed download stores null, so the count still
	/// reaches the number of queued notices. The textures are destroyed in OnLeave.
	/// </summary>
	private Dictionary<string, Texture>				m_dictNoticeTexture				= new Dictionary<string, Texture>();
	/// <summary>
	/// Items waiting to be shown one per popup. ShowNoticeListUpdate takes the notices, and
	/// ShowGiftBoxUpdate takes the gift boxes after LoginCallback refills that queue.
	/// </summary>
	private Queue<NoticeData>						m_qNoticeData					= new Queue<NoticeData>();
	private Queue<CrossPromotionData>				m_qCrossPromotionData			= new Queue<CrossPromotionData>();
	private Queue<AccountGiftBoxInfo>				m_qGiftBoxInfo					= new Queue<AccountGiftBoxInfo>();
	const float										versionCheckDelayTime			= 0.0f;
	
	/// <summary>
	/// Seconds since the last VersionCheck request, advanced by VersionCheckUpdate.
	/// </summary>
	private float 									m_fVersionCheckTime				= 0.0f;

	/// <summary>
	/// The popups are fetched from PrefabManager on each access rather than held by this phase.
	/// </summary>
	public PanelPopupNotice  panelPopupNotice		{get {return PrefabManager.Instance.panelPopupNotice;}}
	public PanelPopupGiftbox panelPopupGiftbox		{get {return PrefabManager.Instance.panelPopupGiftbox;}}
	
	/// <summary>
	/// Checks for a phase switch before running the current state's update handler. Once m_bStart
	/// is set and the popup manager reports IsProcessed, a new user goes through GameReady to the
	/// beginner stage in one-on-one mode, and any other user goes to the main menu. The state's
	/// handler still runs in this frame. States whose updateDelegate is null, and State.None after
	/// Disconnect, do nothing here.
	/// </summary>
	void Update()
	{
		if (m_bStart && UIPopupPanelManager.IsProcessed)
		{
			if (m_isNewUser)
			{
				StageManager.Instance.SetStageIndex(ShardConfigInfo.Instance.BeginnerStageID);
				GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			}
			else
			{
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
			}
		}
		
		if (CurrentStateData != null && CurrentStateData.updateDelegate != null)
		{
			CurrentStateData.updateDelegate();
		}
	}

	/// <summary>
	/// Registers one StateData per State in enum order, because NextState and ChangeState use the
	/// enum value as the list index; adding a state out of order here would make NextState run the
	/// wrong handlers. A state with a null update handler advances only through its enter handler
	/// or a callback, and no state has a leave handler.
	/// </summary>
	protected override void OnInit()
	{
		m_stateData.Add(new StateData(State.TitleIntro,				TitleIntro,				TitleIntroUpdate,				null));
		m_stateData.Add(new StateData(State.VersionCheck,			VersionCheck,			VersionCheckUpdate,				null));
		m_stateData.Add(new StateData(State.LoadResource,			LoadResource,			LoadResourceUpdate,				null));
		m_stateData.Add(new StateData(State.LoadScript,				LoadScript,				null,							null));
		m_stateData.Add(new StateData(State.WebFacebookLogin,		WebFacebookLogin,		WebFacebookLoginUpdate,			null));
		m_stateData.Add(new StateData(State.CheckUserType,			CheckUserType,			null,							null));
		m_stateData.Add(new StateData(State.Registration,			Registration,			null,							null));
		m_stateData.Add(new StateData(State.RequestPromotionInfo,	RequestPromotionInfo,	null,							null));
		m_stateData.Add(new StateData(State.Login,					Login,					null,							null));
		m_stateData.Add(new StateData(State.FacebookLogin,			FacebookLogin,			FacebookLoginUpdate,			null));
		m_stateData.Add(new StateData(State.GameServerLogin,		GameServerLogin,		GameServerLoginUpdate,			null));
		m_stateData.Add(new StateData(State.InAppRestore,			InAppRestore,			InAppRestoreUpdate,				null));
		m_stateData.Add(new StateData(State.LoadNoticeList,			LoadNoticeList,			LoadNoticeListUpdate,			null));
		m_stateData.Add(new StateData(State.ShowNoticeList,			ShowNoticeList,			ShowNoticeListUpdate,			null));
		m_stateData.Add(new StateData(State.ShowGiftBox,			ShowGiftBox,			ShowGiftBoxUpdate,				null));
		m_stateData.Add(new StateData(State.Connected,				Connected,				null,							null));
	}

	/// <summary>
	/// Resets the per-visit flags so the user check and registration run afresh, prepares the popup
	/// and achievement UI, and marks the main menu for its first entry in the Menu state. It then
	/// starts the sequence at TitleIntro. m_bStart is cleared first so that TitleIntro plays the
	/// title panel again.
	/// </summary>
	protected override void OnEnter()
	{
		m_bStart		= false;
		m_bLoadScript	= false;
		
		
		m_isNewUser			= false;
		m_isRegistered		= false;
		m_isCheckedUserType = false;
		
		PhaseMainmenu._bFirst = true;

		BKApi.Instance.StopAll();
		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);
		
		UIPopupPanelManager.Instance.Init();
		PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
		UIPopupPanelManager.Instance.CloseTouchDefence();

		PlayTitle();
	}

	/// <summary>
	/// Hides the title panel at once and destroys every notice texture this phase downloaded, then
	/// empties the cache so a later visit starts with no stale keys.
	/// </summary>
	protected override void OnLeave()
	{
		panelTitle.OutNow ();
		
		foreach (Texture texture in m_dictNoticeTexture.Values)
		{
			Destroy(texture);
		}
		
		m_dictNoticeTexture.Clear();
	}
	
	/// <summary>
	/// The only way forward. It runs the current state's leave handler, moves the index to the next
	/// State value and calls that state's enter handler right away. Because enter handlers often
	/// call NextState themselves, one call can cascade: entering LoadResource starts the preload
	/// and moves to LoadScript, which loads the data and moves on again, all in the same frame.
	/// </summary>
	private void NextState()
	{
		if (this.CurrentStateData != null)
		{
			StateData tempStateData = this.CurrentStateData;
			
			if (tempStateData.outDelegate != null)
			{
				tempStateData.outDelegate();
			}
		}
		
		// The cast works because the list index equals the enum value. From None (-1) it yields
		// TitleIntro (0).
		this.ChangeState((State)(this.m_currentStataData + 1));
		
		StateData tempStateDat = this.CurrentStateData;
		
		if (tempStateDat.inDelegate != null)
		{
			tempStateDat.inDelegate();
		}
	}
	
	/// <summary>
	/// Only records the new state and lets the title panel show it. It runs no enter handler, so
	/// callers that need one call it themselves, as PlayTitle does.
	/// </summary>
	private void ChangeState(State state)
	{
		m_currentStataData = (int)state;
		
		panelTitle.PlayState(state);
	}
	
	//--------------------------------------------------
	// Play
	//--------------------------------------------------
	private void PlayTitle()
	{
		// Entry point for the first start and for every restart (retry, maintenance OK, updating
		// server). It jumps straight to TitleIntro without running any leave handler and calls the
		// enter handler directly.
		ChangeState(State.TitleIntro);
		this.TitleIntro();
	}
	
	//--------------------------------------------------
	// Disconnect
	//--------------------------------------------------
	private void Disconnect()
	{
		// Parking at None stops every update handler, so nothing advances until the player picks
		// an option. Retry restarts from TitleIntro, and offline play leaves for the offline game
		// phase.
		ChangeState(State.None);
		
		PopupUI.Instance.OpenNoNetwork( OnRetryNoNetwork, OnPlayOffLineGame);
	}

	//--------------------------------------------------
	// TitleIntro
	//--------------------------------------------------
	private void TitleIntro()
	{
		// The title panel is played only on the first entry after OnEnter; later restarts through
		// PlayTitle keep the panel already on screen.
		if (!m_bStart)
		{
			UIPopupPanelManager.Play(panelTitle);
		}
		
		m_bStart = true;
	}
	
	private void TitleIntroUpdate()
	{
		// Leaves the intro on the first frame after it was entered.
		NextState();
	}

	//--------------------------------------------------
	// Version check
	//--------------------------------------------------
	private void VersionCheck()
	{
		// Resets the timeout and the response flag for each request, so a retry after 20 seconds
		// starts a fresh wait.
		m_fVersionCheckTime = 0.0f;

		m_isVersionCheckResponse = false;
			
		// Sends the local resource version for each server type, keyed by the type's byte value.
		// The response says which server type applies.
		Dictionary<byte, int> dictResourceVersion = new Dictionary<byte, int>();
		dictResourceVersion.Add((byte)BraveRix.eServerType.eServerType_Dev,		ResourceManager.Instance.ResourceDevVersion);
		dictResourceVersion.Add((byte)BraveRix.eServerType.eServerType_Real,		ResourceManager.Instance.ResourceRealVersion);
		dictResourceVersion.Add((byte)BraveRix.eServerType.eServerType_Review,	ResourceManager.Instance.ResourceReviewVersion);
		
		BKApi.Instance.VersionCheck(ClientVersion.WebServerVersion, dictResourceVersion, AccountManager.Instance.UID, VersionCheckCallback);

	}

	private void VersionCheckUpdate()
	{
		if (m_isVersionCheckResponse)
		{
			// After a successful response that started a patch, the state waits here and shows
			// progress. PatchProcess is scaled to a whole percentage, so 0.425 shows as 42.
			if (ResourceManager.Instance.IsPatching)
			{
				panelTitle.PlayResourceUpdate((int)(ResourceManager.Instance.PatchProcess * 100));
			}
			else
			{
				NextState();
			}
		}
		else
		{
			// With no response yet, once 20 seconds of frame time have passed the request is sent
			// again, which also resets this timer to zero.
			m_fVersionCheckTime += Time.deltaTime;
		
			if ( m_fVersionCheckTime >= 20.0f )
			{
				VersionCheck();
				return;
			}
		}
	}
	//--------------------------------------------------
	// Resource Check
	//--------------------------------------------------
	private void LoadResource()
	{
		// Starts the preload and advances at once without waiting for it.
		DownloadAssetManager.Instance.Preload();
		NextState();
		
	}
	
	private void LoadResourceUpdate()
	{
		
	}
	
	//--------------------------------------------------
	// Load Script
	//--------------------------------------------------
	private void LoadScript()
	{
		// Loads every design data manager in one frame, before any login step uses them.
		DesignDataLocalization.Instance.Load();
		AccountInfoManager.Instance.Load();
		AccountRewardManager.Instance.Load();
		AchievementInfoManager.Instance.Load();
		EquipmentInfoManager.Instance.Load();
		HotDealManager.Instance.Load();
		HurdleInfoManager.Instance.Load();
		RankManager.Instance.Load();
		RouletteInfoManager.Instance.Load();
		ShardConfigInfo.Instance.Load();
		ShopInfoManager.Instance.Load();
		SlotMachineInfoManager.Instance.Load();
		StageInfoManager.Instance.Load();
		QuestionBoxInfoManager.Instance.Load();
		MissionManager.Instance.Load();
		HighLowManager.Instance.Load();
		EffectInfoManager.Instance.Load();
		
		WeeklyChallengeReward.Instance.Load();
		WeeklyChallengeScore.Instance.Load();
		WeeklyChallengePos.Instance.Load();

		// Must follow ShopInfoManager.Load, since the store product IDs passed to InAppManager
		// come from that data.
		InAppManager.Instance.Init("com.pnixgames.bowlingking", ShopInfoManager.Instance.GetStoreProductIds());

		BowlingPinAssetManager.Instance.Init();
		
		m_bLoadScript = true;
		
	    NextState();
	}
	
	//--------------------------------------------------
	// WebFacebookLogin
	//--------------------------------------------------
	private void WebFacebookLogin()
	{
		if (FacebookManager.Instance.IsLoggedIn)
		{
			NextState();
		}
		else
		{
			NextState();
		}
	}

	private void WebFacebookLoginUpdate()
	{
		if (FacebookManager.Instance.IsLoggedIn)
		{
			NextState();
		}
	}

	//--------------------------------------------------
	// CheckUserType
	//--------------------------------------------------
	private void CheckUserType()
	{
		// A user type already known in this visit skips the request.
		if (m_isCheckedUserType)
		{
			NextState();
		}
		else
		{
			// Without a stored UID there is nothing to look up, so the state moves on.
			// Registration then finds m_isRegistered still false and creates an account.
			if (AccountManager.Instance.UID != null && AccountManager.Instance.UID != string.Empty)
			{
				// The callback either advances the state or calls Disconnect.
				BKApi.Instance.CheckUserType(AccountManager.Instance.UID, CheckUserTypeCallback);
			}
			else
			{
				NextState();
			}
		}
	}
	
	//--------------------------------------------------
	// Registration
	//--------------------------------------------------
	private void Registration()
	{
		// Existing users, and accounts already registered in this visit, skip registration.
		if (m_isRegistered)
		{
			NextState();
		}
		else
		{
			BKApi.Instance.Registration("0", RegistrationCallback);
		}
	}

	/// <summary>
	/// Asks for promotion info only for a Facebook-logged-in user and otherwise moves on. Its
	/// callback always advances, so a failed request does not stop the sequence.
	/// </summary>
	private void RequestPromotionInfo()
	{
		if (FacebookManager.Instance.IsLoggedIn)
		{
			BKApi.Instance.PromotionInfos(AccountManager.Instance.UID, FacebookManager.Instance.FacebookID, RequestPromotionInfoCallback);
		}
		else
		{
			NextState();
		}
	}

	//--------------------------------------------------
	// Login
	//--------------------------------------------------
	private void Login()
	{
		// Uses the UID left by CheckUserType or Registration. The callback either advances or
		// calls Disconnect.
		BKApi.Instance.Login(AccountManager.Instance.UID, "0", LoginCallback);
	}

	//--------------------------------------------------
	// InAppRestore
	//--------------------------------------------------
	private void InAppRestore()
	{
		// The handler stays subscribed only while this state runs; InAppRestoreUpdate removes it
		// before moving on.
		InAppManager.PurchaseCompleteEvent += PurchaseCompleteCallback;
		m_isPurchaseRestoring = false;
		this.PlayInAppRestore();
	}

	private void InAppRestoreUpdate()
	{
		// Advances only when no restore is in flight and InAppManager has no failed-validation
		// purchase left. Each completed restore starts the next one from PurchaseCompleteCallback.
		if (!m_isPurchaseRestoring && !InAppManager.Instance.IsValidationFaileData())
		{
			InAppManager.PurchaseCompleteEvent -= PurchaseCompleteCallback;
			NextState();
		}
	}

	/// <summary>
	/// Starts restoring the next purchase whose validation failed and remembers its shop entry so
	/// the completion callback can grant it. When nothing is pending it changes nothing, and
	/// m_isPurchaseRestoring stays false.
	/// </summary>
	private void PlayInAppRestore()
	{
		if (InAppManager.Instance.IsValidationFaileData())
		{
			string productID = InAppManager.Instance.GetCurrentRestoreProductID();

			if (productID != null)
			{
				m_restoreShopProductInfo = ShopInfoManager.Instance.GetCashShopInfoFromProductID(productID);

				InAppManager.Instance.RestoreConsumProduct(AccountManager.Instance.UID);

				m_isPurchaseRestoring = true;
			}
		}
	}

	//--------------------------------------------------
	// FacebookLogin
	//--------------------------------------------------
	private void FacebookLogin()
	{
		// With a Facebook session and a non-Facebook account, the account is switched and
		// FacebookLoginUpdate waits for IsFacebookLogin. A Facebook account logs in through the
		// web API, and its callback advances. Without a Facebook session the step is skipped.
		if (FacebookManager.Instance.IsLoggedIn)
		{
			if (!AccountManager.Instance.IsFacebookAccount)
			{
				AccountManager.Instance.SwitchAccount();
			}
			else
			{
				BKApi.Instance.LoginFacebook(AccountManager.Instance.UID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, FacebookLoginCallback);
			}
		}
		else
		{
			NextState();
		}

	}

	private void FacebookLoginUpdate()
	{
		// Polled every frame, so either route that leaves the account marked as a Facebook login
		// ends this state.
		if (AccountManager.Instance.IsFacebookLogin)
		{
			NextState();
		}

	}

	//--------------------------------------------------
	// GameServerLogin
	//--------------------------------------------------
	private void GameServerLogin()
	{
		// Drops any existing connection so each attempt, including one after a retry, connects
		// fresh with the address from LoginCallback.
		if (SelroTo.Instance.IsConnected)
		{
			SelroTo.Instance.Disconnect();
		}

		SelroTo.Instance.Connect(AccountManager.Instance.UID, m_serverIP, m_serverPort);
	}

	private void GameServerLoginUpdate()
	{
		// Advances once the game server login completes; a drop to Disconnected before then leads
		// to Disconnect.
		if (SelroTo.Instance.IsLogin)
		{
			NextState();
		}
		else if (SelroTo.Instance.CurrentNetState == SelroTo.NetState.Disconnected)
		{
			Disconnect();
		}
	}

	//--------------------------------------------------
	// UpdateFriend
	//--------------------------------------------------
	private void UpdateFriend()
	{
		FriendManager.Instance.UpdateFriendInfo();
	}

	private void UpdateFriendUpdate()
	{
		if (FriendManager.Instance.IsUpdateFriendComplete)
		{
			NextState();
		}
		else if (SelroTo.Instance.CurrentNetState == SelroTo.NetState.Disconnected)
		{
			Disconnect();
		}
	}

	//--------------------------------------------------
	// LoadNoticeList
	//--------------------------------------------------
	private void LoadNoticeList()
	{
		// With no notice list URL configured, nothing is requested and the state moves on at once.
		if(string.IsNullOrEmpty(ShardConfigInfo.Instance.NoticeListUrl))
		{
			NextState();
		}
		else
		{
			// Cleared before the request so that LoadNoticeListUpdate waits for this response.
			m_isLoadNoticeList = false;
			WWWManager.Instance.LoadWWWAsync(ShardConfigInfo.Instance.NoticeListUrl, NoticeListCheckCallback);
		}
	}
	
	private void LoadNoticeListUpdate()
	{
 		// Waits until the list has been parsed and every queued image has a dictionary entry,
 		// loaded or null. With two queued notices and one image back, 1 != 2 and it keeps waiting;
 		// once the second download fails and stores null, 2 == 2 and the state advances. An empty
 		// or failed list gives 0 == 0 and advances on the next frame.
 		if (m_isLoadNoticeList && m_dictNoticeTexture.Count == m_qNoticeData.Count+m_qCrossPromotionData.Count)
		{
			NextState();
		}
	}
	
	private void ShowNoticeList()
	{
		
	}
	
	private void ShowNoticeListUpdate()
	{
		// One item is shown per closed popup. Each frame this waits while a notice popup is open,
		// then shows the next queued notice, then the next cross-promotion entry, and advances
		// when both queues are empty.
		if (!PanelPopupNotice.IsPopup)
		{
			// Accounts with a ConnectCount below 3 skip every notice and leave the queues unread.
			if (AccountManager.Instance.ConnectCount < 3)
			{
				NextState();
			}
			else
			{
				if (m_qNoticeData.Count != 0)
				{
					NoticeData noticeData = m_qNoticeData.Dequeue();

					Texture noticeTexture;
					m_dictNoticeTexture.TryGetValue(noticeData.url, out noticeTexture);
					
					// A notice whose image failed still opens the popup, only without a new
					// texture being set.
					if(noticeTexture!=null)
					{
						panelPopupNotice.SetTexture(noticeTexture, noticeData.noticeMove);
					}
					
					UIPopupPanelManager.PlayPopup(panelPopupNotice);
					
					// Records today's day count and the list version, so NoticeListCheckCallback
					// does not queue non-forced notices again until either one changes.
					PlayerPrefs.SetInt(playerpref_lastnoticetime, Utility.DayCount());
					PlayerPrefs.SetInt(playerpref_lastnoticeversion, m_noticeVersion);
				}
				else if(m_qCrossPromotionData.Count != 0)
				{
					CrossPromotionData crossPromotionData = m_qCrossPromotionData.Dequeue();


					Texture noticeTexture;
					m_dictNoticeTexture.TryGetValue(crossPromotionData.imageUrl, out noticeTexture);

					if(noticeTexture!=null)
					{
						panelPopupNotice.SetTexture(noticeTexture, crossPromotionData.linkUrl, crossPromotionData.packageName, crossPromotionData.rewardType);
					}
					
					UIPopupPanelManager.PlayPopup(panelPopupNotice);
					
					PlayerPrefs.SetInt(playerpref_lastnoticetime, Utility.DayCount());
					PlayerPrefs.SetInt(playerpref_lastnoticeversion, m_noticeVersion);
				}
				else
				{
					NextState();
				}
			}
		}
		
	}
	
	//--------------------------------------------------
	// ShowGiftBox
	//--------------------------------------------------
	private void ShowGiftBox()
	{
		
	}
	
	private void ShowGiftBoxUpdate()
	{
		// Like the notice step, this shows one gift box per closed popup from the queue
		// LoginCallback filled, until the queue is empty.
		if (!PanelPopupGiftbox.IsPopup)
		{
			if (m_qGiftBoxInfo.Count == 0)
			{
				NextState();
			}
			else
			{
				AccountGiftBoxInfo giftBoxInfo = m_qGiftBoxInfo.Dequeue();
				panelPopupGiftbox.SetGiftBoxInfo(giftBoxInfo);

				UIPopupPanelManager.PlayPopup(panelPopupGiftbox);
			}
		}
	}

	//--------------------------------------------------
	// OnAppQuit
	//--------------------------------------------------
	
	private void OnAppQuit()
	{
		Application.Quit();
	} 
	
	//--------------------------------------------------
	// Connected
	//--------------------------------------------------
	private void Connected()
	{
		// Final state. It has no update handler and calls no NextState, so the state machine stops
		// here.
		panelTitle.Out();
		
		// Suggests Facebook login to players not logged in to Facebook, starting from their third
		// connection (ConnectCount above 2).
		if (!AccountManager.Instance.IsFacebookLogin && AccountManager.Instance.ConnectCount > 2)
		{
			PopupUI.Instance.OpenFacebookLoginAd();
		}

        // Reports the ConnectionToFacebook tutorial step only for a new installer who has played
        // exactly two games and is not logged in to Facebook.
        if (AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.AllGamePlayCount == 2 && AccountManager.Instance.IsFacebookLogin == false)
		{
			OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.ConnectionToFacebook);
		}
	}

	//--------------------------------------------------
	// Web call Back
	//--------------------------------------------------

	private void VersionCheckCallback(bool isSuccess, int errorCode, string responseData)
	{
		// Every failure branch leaves m_isVersionCheckResponse false. A client version mismatch
		// opens the update popup, and a closed server opens the maintenance popup, whose OK
		// restarts the title. Both leave the state at VersionCheck, so VersionCheckUpdate sends
		// the request again after 20 seconds. An updating server resets the local version and
		// restarts from TitleIntro, and any other error calls Disconnect.
		if (!isSuccess)
		{
				if(errorCode == (int)BowlingKingWebCommon.eError.OtherClientVersion )
				{
					PopupUI.Instance.OpenUpdatePopup();
				}
				else if(errorCode == (int)BowlingKingWebCommon.eError.NowClosedServer  )
				{
					// The closed-server response carries the notice text and the begin and end
					// times read here.
					Dictionary<string, object> resultParameters = Json.Deserialize(responseData) as Dictionary<string, object>;

					string text = Convert.ToString(resultParameters["closedservertext"]);
					int closedServerBeginUTCTime	= Convert.ToInt32(resultParameters["closedserverbeginutctime"]);
					int closedServerEndUTCTime		= Convert.ToInt32(resultParameters["closedserverendutctime"]);

					PopupUI.Instance.OpenServerMaintenance(text, closedServerBeginUTCTime, closedServerEndUTCTime, OnServerMaintenanceOk);
				}
				else if(errorCode == (int)BowlingKingWebCommon.eError.UpdatingServer )
				{
					ResourceManager.Instance.ResetVersion();
					PlayTitle();
				}
				else
				{
					Disconnect();
				}
				return;
		}
			
		// On success the response names the login server URL, the latest resource version and the
		// server type.
		Dictionary<string, object> parameters = Json.Deserialize(responseData) as Dictionary<string, object>;
			
		string loginUrl					= Convert.ToString(parameters["loginserverurl"]);
		int resourceVersion				= Convert.ToInt32(parameters["resourceversion"]);
			
		BraveRix.eServerType serverType	= (BraveRix.eServerType)(byte)Convert.ToInt32(parameters["servertype"]);
		// Picks the local version to compare for the reported server type: Review and Real use
		// their own versions, and every other type falls back to the Dev version.
		int localResourceVersion	= ResourceManager.Instance.ResourceDevVersion;
		
		if (serverType == BraveRix.eServerType.eServerType_Review)
		{
			localResourceVersion = ResourceManager.Instance.ResourceReviewVersion;
		}
		else if (serverType == BraveRix.eServerType.eServerType_Real)
		{
			localResourceVersion = ResourceManager.Instance.ResourceRealVersion;
		}
		
		// A patch starts only when the server version is newer and file URLs are supplied. Local
		// 12 against server 14 with a file list patches to 14, while an equal version or a missing
		// list starts no patch, and VersionCheckUpdate advances right away.
		if (localResourceVersion < resourceVersion)
		{
			if (parameters.ContainsKey("arrresourcefileurl"))
			{
				List<object> arrResourceFileUrl = (List<object>)parameters["arrresourcefileurl"];
				List<string> fileUrlList		= new List<string>();
				foreach (object obj in arrResourceFileUrl)
				{
					fileUrlList.Add((string)obj);
				}
				
				ResourceManager.Instance.ProcessPatch(serverType, resourceVersion, fileUrlList.ToArray());
			}
		}

		// Points later requests at the login server URL unless the current base URL contains the
		// hard-coded prefix checked here.
		if(!BKApi.Instance.BaseUrl.Contains("http://192."))
		{
			BKApi.Instance.SetBaseUrl(loginUrl);
		}

		// Set after ProcessPatch has been called, so the next VersionCheckUpdate checks IsPatching
		// for this response.
		m_isVersionCheckResponse = true;
		
	}
	
	/// <summary>
	/// Records from the response's user type whether the account is existing or new, then advances;
	/// a failed request calls Disconnect. An existing user makes Registration skip its request, and
	/// a new user is later sent to the beginner stage by Update. Any other user type leaves both
	/// flags false, so Registration registers the account.
	/// </summary>
	private void CheckUserTypeCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			Disconnect();
			return;
		}

		m_isCheckedUserType = true;
		
		Dictionary<string, object> parameters	= Json.Deserialize(responseData) as Dictionary<string, object>;
		BowlingKingWebCommon.eUserType userType = (BowlingKingWebCommon.eUserType)Convert.ToInt32(parameters["c02"]);
		
		m_isRegistered	= (userType == BowlingKingWebCommon.eUserType.eUserType_Existing);
		m_isNewUser		= (userType == BowlingKingWebCommon.eUserType.eUserType_New);
		m_isCheckedUserType = true;
		
		NextState();
	}
	
	private void CheckFacebookUserTypeCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			Disconnect();
			return;
		}

		m_isCheckedUserType = true;
		
		Dictionary<string, object> parameters  = Json.Deserialize(responseData) as Dictionary<string, object>;
		BowlingKingWebCommon.eUserType userType = (BowlingKingWebCommon.eUserType)Convert.ToInt32(parameters["c02"]);
		
		m_isRegistered	= (userType == BowlingKingWebCommon.eUserType.eUserType_Existing);
		m_isNewUser		= (userType == BowlingKingWebCommon.eUserType.eUserType_New);
		
		if (m_isRegistered)
		{
			string uid = Convert.ToString(parameters["UID"]);
			AccountManager.Instance.SetUID(uid);
		}
		
		m_isCheckedUserType = true;

		NextState();
	}
	
	/// <summary>
	/// Shows the title background whether or not the request worked. It then stores the new UID and
	/// marks the user as both registered and new before advancing; a failure calls Disconnect.
	/// </summary>
	private void RegistrationCallback(bool isSuccess, int errorCode, string responseData)
	{
		m_BGTitle.SetActive(true);
		
		if (!isSuccess)
		{
			Disconnect();		
			return;
		}

		Dictionary<string, object> parameters	= Json.Deserialize(responseData) as Dictionary<string, object>;
		AccountManager.Instance.SetUID(Convert.ToString(parameters["UID"]));
		
		m_isRegistered	= true;
		m_isNewUser		= true;
		
		NextState();
	}
	
	/// <summary>
	/// Passes the first entry of the response's promotion list to CrossPromotionManager and ignores
	/// any later entries. Failure, an empty list and success all end in NextState.
	/// </summary>
	private void RequestPromotionInfoCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (isSuccess)
		{
			Dictionary<string, object> parameters = Json.Deserialize(responseData) as Dictionary<string, object>;

			List<object> dicList = (List<object>)parameters["CPM_PromotionInfo"];

			// A JSON null list casts to null and, like an empty list, skips the promotion.
			if(dicList == null || dicList.Count == 0)
			{
				NextState();
				return;
			}

			Dictionary<string, object> dic = dicList[0] as Dictionary<string, object>;

			BraveRix.CPM_PromotionInfo promotionInfo = new BraveRix.CPM_PromotionInfo();

			promotionInfo.PromotionKey		= Convert.ToString(dic["PromotionKey"]);
			promotionInfo.BeginTimeSpan		= Convert.ToInt64(dic["BeginTimeSpan"]);
			promotionInfo.EndTimeSpan		= Convert.ToInt64(dic["EndTimeSpan"]);

			promotionInfo.ClientToUrl		= Convert.ToString(dic["ClientToUrl"]);
			promotionInfo.ClientToImageUrl	= Convert.ToString(dic["ClientToImageUrl"]);
			promotionInfo.ClientToOpenStores	= Convert.ToString(dic["ClientToOpenStores"]);
	
			CrossPromotionManager.Instance.SetPromotionInfo(promotionInfo);
		}	
	
		NextState();
	}
	
	/// <summary>
	/// Applies the login response to the account, equipment, reward, shop, mission, option and ad
	/// managers, then advances to FacebookLogin. Keys read without a ContainsKey check are
	/// required, since the Dictionary indexer throws when a key is missing. Only c19,
	/// arrgiftboxinfo, arroptioninfo, g20 and g26 are optional. A failure calls Disconnect after
	/// the title background is shown.
	/// </summary>
	private void LoginCallback(bool isSuccess, int errorCode, string responseData)
	{
		m_BGTitle.SetActive(true);
		
		if (!isSuccess)
		{
			Disconnect();		
			return;
		}
			
		ShopManager.Instance.Login();

		Dictionary<string, object> parameters	= Json.Deserialize(responseData) as Dictionary<string, object>;

		AccountManager.Instance.DailyInviteCnt	= Convert.ToInt32(parameters["a45"]);
		AccountManager.Instance.GMT				= Convert.ToInt32(parameters["g15"]);
		
		int characterIndex						= Convert.ToInt32(parameters["c06"]);
		int curWeekGameCnt						= Convert.ToInt32(parameters["a02"]);
		int mySeasonPos							= Convert.ToInt32(parameters["a10"]);
		int rankPoint							= Convert.ToInt32(parameters["a11"]);
		long myScore							= Convert.ToInt64(parameters["a12"]);
		long lastWeekMyScore					= Convert.ToInt64(parameters["a13"]);
		int curStageID							= Convert.ToInt32(parameters["a15"]);
		int freeSlotMachineCnt					= Convert.ToInt32(parameters["a42"]);
		int lastMonthPos						= Convert.ToInt32(parameters["a43"]);
		long tickCnt							= Convert.ToInt64(parameters["a44"]);
		
		
		int vipClass							= Convert.ToInt32(parameters["a14"]);
		string facebookID						= Convert.ToString(parameters["a04"]);
		bool softBankFlag						= Convert.ToBoolean(parameters["a28"]);
		
		AccountManager.Instance.RemainFreeSlotMachineTime = Convert.ToDateTime(parameters["a46"]);
		
		int statStrikeCount						= Convert.ToInt32(parameters["a30"]);
		int maxContinousStrikeCount				= Convert.ToInt32(parameters["a31"]);
		int allRollCount						= Convert.ToInt32(parameters["a32"]);
		int playTime							= Convert.ToInt32(parameters["a33"]);
		
		float remainPinScore					= (float)Convert.ToDouble(parameters["a16"]);
		float strikeScore						= (float)Convert.ToDouble(parameters["a17"]);
		float continuousStrikeScore				= (float)Convert.ToDouble(parameters["a18"]);
		
		int stripInARow							= Convert.ToInt32(parameters["a19"]);
		int stripScore							= Convert.ToInt32(parameters["a20"]);
		int stripRaitingScore					= Convert.ToInt32(parameters["a21"]);
		int gutAvenueScore						= Convert.ToInt32(parameters["a22"]);
		int bowlingLeagueScore					= Convert.ToInt32(parameters["a23"]);
		int bowlingKingScore					= Convert.ToInt32(parameters["a24"]);
		
		int weeklyRaidingCount					= Convert.ToInt32(parameters["a36"]);
		int weeklyGettingMyPointCount			= Convert.ToInt32(parameters["a37"]);
		int weeklyMaxRental						= Convert.ToInt32(parameters["a38"]);
		
		int monthlyMaxRental					= Convert.ToInt32 (parameters["a39"]);
		
		int weeklyUseItemCount					= Convert.ToInt32(parameters["a26"]);
		int allDestroyScore						= Convert.ToInt32(parameters["a34"]);
		int continueStrikeStage					= Convert.ToInt32(parameters["a35"]);
		
		// Divided by 1000 before use, so 1500 becomes 1.5.
		float collectTime						= Convert.ToInt32(parameters["a29"])/1000f;
		
		bool isGoodWifi							= Convert.ToBoolean(parameters["a05"]);
		long lastCheckAttendanceTime			= Convert.ToInt64(parameters["a27"]);
		// A non-empty Facebook ID in the response counts as a Facebook login for the account and
		// for the reporting calls below.
		bool isFacebookLogin					= !string.IsNullOrEmpty(facebookID);
		
		// Used as a count of seconds: AccountManager.Login later receives the current time minus
		// this value, so 300 gives a time five minutes ago.
		double disconnectTime					= Convert.ToInt64(parameters["a41"]);

		List<object> arrBowlingBallInvenInfo 	= (List<object>)parameters["arrballinvinfo"];
		// Every owned ball is added to EquipmentManager, and any ball flagged as in use is also
		// equipped.
		foreach (object obj in arrBowlingBallInvenInfo)
		{
			Dictionary<string, object> resultInvenParameters	= obj as Dictionary<string, object>;
			int ballIndex					= Convert.ToInt32(resultInvenParameters["d01"]);
			bool isUseBall					= Convert.ToBoolean(resultInvenParameters["d02"]);
			
			EquipmentManager.Instance.AddBall(ballIndex);
			
			if (isUseBall)
			{
				EquipmentManager.Instance.ChangeBall(ballIndex);
			}
		}
		
		List<object> arrPinInvenInfo = (List<object>)parameters["arrpininvinfo"];
		// Each pin also carries its collection string and whether that collection is active, both
		// set right after the pin is added.
		foreach (object obj in arrPinInvenInfo)
		{
			Dictionary<string, object> resultInvenParameters	= obj as Dictionary<string, object>;
			
			int pinIndex					= Convert.ToInt32(resultInvenParameters["d01"]);
			bool isUsePin					= Convert.ToBoolean(resultInvenParameters["d02"]);
			string collectEquipmentCollection= Convert.ToString(resultInvenParameters["d28"]);
			bool isActiveCollectEquipment	= Convert.ToBoolean(resultInvenParameters["d29"]);
			
			EquipmentManager.Instance.AddPin(pinIndex);
			EquipmentManager.Instance.SetCollectEquipmentCollection(pinIndex, collectEquipmentCollection);
			EquipmentManager.Instance.SetActiveCollectEquipment(pinIndex, isActiveCollectEquipment);
			
			if (isUsePin)
			{
				EquipmentManager.Instance.ChangePin(pinIndex);
			}
		}
		
		List<object> arrConsumptionItem	= (List<object>)parameters["arrconsumeinvinfo"];
		// Totals every item count, including items of type None that are not stored; counts of 3,
		// 0 and 2 give 5, which the load reports below send.
		int gotAllConsumptionItem		= 0;
		
		foreach (object obj in arrConsumptionItem)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			CommonDefine.InGameItem itemType	= (CommonDefine.InGameItem)Convert.ToInt32(item["d06"]);
			int itemCount					= Convert.ToInt32(item["d07"]);
			
			gotAllConsumptionItem			+= itemCount;
			
			if (itemType != CommonDefine.InGameItem.None)
			{
				AccountManager.Instance.SetInGameItemCount(itemType, itemCount);
			}
		}
		
		List<object> arrRewardInfo		= (List<object>)parameters["arrrewardinfo"];
		
		foreach (object obj in arrRewardInfo)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			CommonDefine.RewardType rewardType	= (CommonDefine.RewardType)Convert.ToInt32(item["d10"]);
			int rewardCount					= Convert.ToInt32(item["d11"]);
			
			AccountRewardManager.Instance.SetRewardInfo(rewardType, rewardCount);
		}
		
		List<object> arrPeriodicRewardInfo	= (List<object>)parameters["arrperiodicrewardinfo"];
		
		foreach (object obj in arrPeriodicRewardInfo)
		{
			Dictionary<string, object> periodicItem	= obj as Dictionary<string, object>;
			
			CommonDefine.PeriodicRewardType periodicType = (CommonDefine.PeriodicRewardType)Convert.ToInt32(periodicItem["d20"]);
			int periodicCount				= Convert.ToInt32(periodicItem["d21"]);
			
			AccountRewardManager.Instance.SetPeriodicRewardCount(periodicType, periodicCount);
			
		}
		
		List<object> arrAchievementInfo = (List<object>)parameters["arrcompleteachievementinfo"];
		
		// Completed achievement indices are gathered and handed over as one array.
		List<int> arrCompleteAchievement = new List<int>();
		
		foreach (object obj in arrAchievementInfo)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			int achievementIndex			= Convert.ToInt32(item["d12"]);
			arrCompleteAchievement.Add(achievementIndex);
		}
		
		GALNEVEX.AchievementManager.Instance.LoadCompleteAchievementList(arrCompleteAchievement.ToArray());
		
		List<object> arrInvitedFriends		= (List<object>)parameters["arrinvitedfbfriendsinfo"];
		foreach (object obj in arrInvitedFriends)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			AccountManager.Instance.AddInvitedFriend(Convert.ToString(item["a04"]), false);
		}
		
		List<object> arrOneTimePurchaseInfo = (List<object>)parameters["arronetimepurchaseinfo"];
		foreach (object obj in arrOneTimePurchaseInfo)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			ShopManager.Instance.AddOneTimePurchase(Convert.ToInt32(item["ProductID"]));
		}
		
		List<object> arrScheduledProductInfo = (List<object>)parameters["arrscheduledprodcutinfo"];
		foreach (object obj in arrScheduledProductInfo)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			ShopInfoManager.Instance.ProductRemainTime(Convert.ToInt32(item["ProductID"]), Convert.ToInt64(item["d23"]));
		}

		// Saved for GameServerLogin, which connects with this address and port.
		m_serverIP				= Convert.ToString(parameters["c10"]);
		m_serverPort			= Convert.ToInt32(parameters["c11"]);
		
		if (parameters.ContainsKey("c19"))
		{
			AccountManager.Instance.SetSendFrameDelayTime(Convert.ToInt32(parameters["c19"]));	
		}
		
		List<object> arrPaymentHistory = (List<object>)parameters["arrpaymenthistory"];
		foreach (object obj in arrPaymentHistory)
		{
			Dictionary<string, object> item	= obj as Dictionary<string, object>;
			ShopManager.Instance.SetPurchaseCount(Convert.ToInt32(item["ProductID"]), Convert.ToInt32(item["e01"]));
		}
		
		// Both the manager's gift boxes and the local queue are emptied before refilling, so a
		// repeated login does not duplicate gifts. Each gift read from the response goes into
		// both; missing fields fall back to Invalid, 0, 0 and an empty comment.
		AccountRewardManager.Instance.ClearGiftBox();
		m_qGiftBoxInfo.Clear();
		
		if (parameters.ContainsKey("arrgiftboxinfo"))
		{
			List<object> arrGiftBoxInfo = (List<object>)parameters["arrgiftboxinfo"];
			foreach (object obj in arrGiftBoxInfo)
			{
				Dictionary<string, object> item	= obj as Dictionary<string, object>;
				
				CommonDefine.GiftType giftType		= CommonDefine.GiftType.Invalid;
				int giftIndex					= 0;
				long giftTimeSpan				= 0;
				string giftComment				= string.Empty;
				
				if (item.ContainsKey("g01"))
				{
					giftType					= (CommonDefine.GiftType)Convert.ToInt32(item["g01"]);
				}
				
				if (item.ContainsKey("g02"))
				{
					giftIndex					= Convert.ToInt32(item["g02"]);
				}
				
				if (item.ContainsKey("g03"))
				{
					giftTimeSpan				= Convert.ToInt64(item["g03"]);
				}
				
				if (item.ContainsKey("g04"))
				{
					giftComment					= Convert.ToString(item["g04"]);
				}
				
				AccountRewardManager.Instance.AddGiftBox(giftType, giftIndex, giftTimeSpan, giftComment);
				m_qGiftBoxInfo.Enqueue(new AccountGiftBoxInfo(giftType, giftIndex, giftTimeSpan, giftComment));
			}
		}

		int clearProgressTick				= Convert.ToInt32(parameters["d24"]);
		MissionManager.Instance.SetClearProgress(clearProgressTick);
		
		// The integer is stored in a float for SetProgressRefreshTime.
		float weeklyChallengeProgressRefreshTime			= Convert.ToInt32(parameters["d25"]);
		MissionManager.Instance.SetProgressRefreshTime(weeklyChallengeProgressRefreshTime);
		
		if (parameters.ContainsKey("arroptioninfo"))
		{
			List<object> arrOptionInfo = (List<object>)parameters["arroptioninfo"];
			
			foreach (object obj in arrOptionInfo)
			{
				Dictionary<string, object> item	= obj as Dictionary<string, object>;
				
				int optionIndex				= Convert.ToInt32(item["d26"]);
				string optionValue			= Convert.ToString(item["d27"]);
				
				OptionManager.Instance.SetOption(optionIndex, optionValue);
			}
		}
		
		// Lanes follow the same pattern as pins: add the lane, set its collection data, then equip
		// it if it is flagged as in use.
		List<object> arrLaneInvenInfo	= (List<object>)parameters["arrlaneinvinfo"];
		
		foreach (object obj in arrLaneInvenInfo)
		{
			Dictionary<string, object> resultInvenParameters	= obj as Dictionary<string, object>;
			
			int laneIndex					= Convert.ToInt32(resultInvenParameters["d01"]);
			bool isUseLane					= Convert.ToBoolean(resultInvenParameters["d02"]);
			string collectEquipmentCollection= Convert.ToString(resultInvenParameters["d28"]);
			bool isActiveCollectEquipment	= Convert.ToBoolean(resultInvenParameters["d29"]);
			
			EquipmentManager.Instance.AddLane(laneIndex);
			EquipmentManager.Instance.SetCollectEquipmentCollection(laneIndex, collectEquipmentCollection);
			EquipmentManager.Instance.SetActiveCollectEquipment(laneIndex, isActiveCollectEquipment);
			
			if (isUseLane)
			{
				EquipmentManager.Instance.ChangeLane(laneIndex);
			}			
		}

		int interval		= Convert.ToInt32(parameters["g16"]);
		int perCallTick		= Convert.ToInt32(parameters["g17"]);
		int perClearTick	= Convert.ToInt32(parameters["g18"]);
		int refreshTime		= Convert.ToInt32(parameters["g19"]);
		AdManager.Instance.SetOption(interval, perCallTick, perClearTick, refreshTime);
		
		if (parameters.ContainsKey("g20"))
		{
			Dictionary<string, object> item	= parameters["g20"] as Dictionary<string, object>;
			int mainEventKey				= Convert.ToInt32(item["g21"]);
			int mainEventCloseTime			= Convert.ToInt32(item["g22"]);
			string mainEventText			= Convert.ToString(item["g23"]);
			PopupUI.Instance.SetMainEventPopup(mainEventKey, mainEventCloseTime, mainEventText);
		}

		if (parameters.ContainsKey("g26"))
		{
			AccountManager.Instance.IsSelectiveUpdate	= Convert.ToBoolean(parameters["g26"]);
		}

		AdJustManager.Instance.OmUserEvent(isFacebookLogin, lastWeekMyScore, myScore, curStageID, freeSlotMachineCnt, lastMonthPos, 0, 0, mySeasonPos);
		AdJustManager.Instance.OmLoadEvent(ClientVersion.ClientVersionText, isFacebookLogin, lastWeekMyScore, myScore, curStageID, freeSlotMachineCnt, lastMonthPos, gotAllConsumptionItem, mySeasonPos);

		// Passes the m_isNewUser value decided by CheckUserType or Registration, together with the
		// parsed values.
		AccountManager.Instance.Login(m_isNewUser, characterIndex, curWeekGameCnt, mySeasonPos, rankPoint, myScore, lastWeekMyScore, curStageID, freeSlotMachineCnt, vipClass, softBankFlag, isFacebookLogin, isGoodWifi, DateTime.Now.AddSeconds(-disconnectTime), lastMonthPos);

		// playTime is multiplied by 60 first, so 5 is passed as 300.
		AccountStatisticsManager.Instance.Login(playTime * 60
												, statStrikeCount
												, allRollCount
												, maxContinousStrikeCount
												, remainPinScore
												, strikeScore
												, continuousStrikeScore
												, stripInARow
												, stripScore
												, stripRaitingScore
												, gutAvenueScore
												, bowlingLeagueScore
												, bowlingKingScore
												, weeklyRaidingCount
												, weeklyGettingMyPointCount
												, weeklyMaxRental
												, monthlyMaxRental
												, allDestroyScore
												, weeklyUseItemCount
												, lastCheckAttendanceTime);

		AccountManager.Instance.SetRemainCollectTime(collectTime);

		AccountManager.Instance.SetRemainStaminaChargeTime(tickCnt);

		AccountManager.Instance.SetInviteFriendCount(continueStrikeStage);

		if (isFacebookLogin)
		{
			OmniataManager.OmniataManager.Instance.OmFacebookID(facebookID);
		}
		
		OmniataManager.OmniataManager.Instance.OmUserEvent(isFacebookLogin, lastWeekMyScore, myScore, curStageID, freeSlotMachineCnt, lastMonthPos, gotAllConsumptionItem, mySeasonPos);
		OmniataManager.OmniataManager.Instance.OmLoadEvent(ClientVersion.ClientVersionText, isFacebookLogin, lastWeekMyScore, myScore, curStageID, freeSlotMachineCnt, lastMonthPos, gotAllConsumptionItem, mySeasonPos);
		
		NextState();
	}
	
	/// <summary>
	/// A failed Facebook login is not fatal: the sequence moves on without it. On success the
	/// returned UID goes to AccountManager.FacebookLogin, and the state advances only when that
	/// call returns true; otherwise FacebookLoginUpdate keeps polling IsFacebookLogin.
	/// </summary>
	private void FacebookLoginCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			NextState();
			return;
		}
		
		Dictionary<string, object> resultParameters	= Json.Deserialize(responseData) as Dictionary<string, object>;
		string uid									= Convert.ToString(resultParameters["UID"]);
		
		if (AccountManager.Instance.FacebookLogin(false, uid, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName))
		{
			NextState();
		}
	}
	
	/// <summary>
	/// Grants the remembered product only for a successful restore, then clears the in-flight flag
	/// and at once tries the next failed purchase, so restores run one after another.
	/// </summary>
	private void PurchaseCompleteCallback(bool isSuccess, string responseData)
	{
		if (m_restoreShopProductInfo != null && isSuccess)
		{
			ShopManager.Instance.PurchaseComplete(m_restoreShopProductInfo, 0, false);
		}
		
		m_isPurchaseRestoring = false;
		PlayInAppRestore();
	}
	
	/// <summary>
	/// Rebuilds the notice queue from the downloaded list and starts one image download per queued
	/// notice. The loaded flag is set first, so a failed or empty response still lets
	/// LoadNoticeListUpdate advance with nothing queued. A notice with a url is queued when it is
	/// forced, when the stored day count differs from today's, or when the stored version differs
	/// from the list's. With today's count and version 5 both stored and a list at version 5, only
	/// forceview notices are queued.
	/// </summary>
	private void NoticeListCheckCallback(WWWManager.WWWObject wwwObject)
	{
		m_isLoadNoticeList = true;
		
		// Clearing here drops entries from an earlier list, so the counts compared in
		// LoadNoticeListUpdate refer to this response only.
		m_dictNoticeTexture.Clear();
		m_qNoticeData.Clear();
		m_qCrossPromotionData.Clear();
		int prevLastNoticeTime = PlayerPrefs.GetInt(playerpref_lastnoticetime);
		int prevNoticeVersion = PlayerPrefs.GetInt(playerpref_lastnoticeversion);

		int curMinute = Utility.DayCount();
	
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			string responseData = wwwObject.www.text;

			if (!string.IsNullOrEmpty(responseData))
			{
				Dictionary<string, object> parameters	= Json.Deserialize(responseData) as Dictionary<string, object>;
				
				// Without a version key, m_noticeVersion keeps its previous value.
				if (parameters.ContainsKey("version"))
				{
					m_noticeVersion = Convert.ToInt32(parameters["version"]);
				}
				
				if(parameters.ContainsKey("notice_new"))
				{
					List<object> arrList	= (List<object>)parameters["notice_new"];
					
					foreach (object obj in arrList)
					{
						Dictionary<string, object> item	= obj as Dictionary<string, object>;

						bool isCrossPromotion	= false;
						if (item.ContainsKey("crosspromotion"))
						{
							isCrossPromotion = Convert.ToBoolean(item["crosspromotion"]);
						}

						if(isCrossPromotion)
						{
						}
						else
						{
							string url				= string.Empty;
							bool isForcedView		= false;
							CommonDefine.NoticeMove noticeMove	= CommonDefine.NoticeMove.Invalid;
							
							if (item.ContainsKey("url"))
							{
								url					= Convert.ToString(item["url"]);
							}
							
							if (item.ContainsKey("forceview"))
							{
								isForcedView		= Convert.ToBoolean(item["forceview"]);
							}
							
							if (item.ContainsKey("move"))
							{
								noticeMove			= (CommonDefine.NoticeMove)Convert.ToInt32(item["move"]);
							}
							
							// Entries without a url are dropped, since the url is both the
							// download address and the texture key.
							if (!string.IsNullOrEmpty(url))
							{
								if (isForcedView || curMinute != prevLastNoticeTime || prevNoticeVersion != m_noticeVersion)
								{
									m_qNoticeData.Enqueue(new NoticeData(url, noticeMove, isForcedView));
									// The image download starts right after queuing, so each
									// queued notice later gets its dictionary entry from
									// NoticeImageLoadCallback.
									WWWManager.Instance.LoadWWWAsync(url, NoticeImageLoadCallback);
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Adds one dictionary entry for each finished download, keyed by the requested path and
	/// holding null on failure. LoadNoticeListUpdate can then count completed downloads rather than
	/// successful ones.
	/// </summary>
	private void NoticeImageLoadCallback(WWWManager.WWWObject wwwObject)
	{
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			m_dictNoticeTexture.Add(wwwObject.wwwPath, wwwObject.Texture);
		}
		else
		{
			m_dictNoticeTexture.Add(wwwObject.wwwPath, null);
		}
	}
	
	//--------------------------------------------------
	// OnClickBtn
	//--------------------------------------------------
	private void OnRetryNoNetwork()
	{
		// Retrying restarts the whole sequence from TitleIntro and keeps the flags set earlier in
		// this visit.
		PlayTitle();
	}

	private void OnPlayOffLineGame()
	{
		// Offline play fixes the challenge and stage and loads the stage info for offline use
		// before leaving for the offline ready phase.
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OffLineGame);
		GameManager.Instance.CurChallengeID = 1;
		GameManager.Instance.CurStageID = 18;
		StageInfoManager.Instance.LoadOffLine();
		StageManager.Instance.SetStageIndex(GameManager.Instance.CurStageID);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
	}

	private void OnServerMaintenanceOk()
	{
		// Closing the maintenance popup restarts the sequence, which sends the version check
		// again.
		PlayTitle();
	}

	//--------------------------------------------------
	// Status
	//--------------------------------------------------
	
	private StateData CurrentStateData
	{
		get
		{
			// Returns null for -1 (State.None) and for any index past the last state, so callers
			// check for null.
			if (m_currentStataData < 0 || m_currentStataData >= m_stateData.Count)
			{
				return null;
			}
			
			return m_stateData[m_currentStataData];
		}
	}

	private State CurrentState
	{
		get
		{
			// Maps the null case to State.None.
			if (this.CurrentStateData == null)
			{
				return State.None;
			}
			
			return this.CurrentStateData.state;
		}
	}
}
