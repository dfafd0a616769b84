// Assets/Scripts/ShopUI.cs
using UnityEngine;
using System;
using System.Collections.Generic;
using MelmeRen;

/// <summary>
/// Event entry stored per product type by SetCashShopEventInfoz, which copies the id and times into
/// it; strUrl keeps its empty default there.
/// </summary>
public class CCashShopEventInfo2 : CCashShopEventInfo
{
	public string strUrl = string.Empty;
}

/// <summary>
/// MonoBehaviour singleton assigned in Awake. It keeps a stack of open shop states whose last node
/// is the visible panel, and it caches the server's shop event schedule. Most Open* entry points
/// either request event info first or open at once, and Close returns to the previous panel.
/// </summary>
public class ShopUI : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------------
	// Singleton
	//-------------------------------------------------------------------------------------------------------
	public enum State
	{
		Main,
		Equipment,
		Cash,
		Chip,
		Power,
		Ticket,
		Special,
		Diamond,
		ShopRecruitingPro,
		CharacterInfo,
		Stamina,
		Ball,
		Pin,
		Lane,
	}

	/// <summary>
	/// Assigned in Awake, so Instance is null until a ShopUI has awoken.
	/// </summary>
	static private ShopUI s_instance;
	static public ShopUI Instance
	{
		get { return s_instance; }
	}

	//-------------------------------------------------------------------------------------------------------
	// Member
	//-------------------------------------------------------------------------------------------------------
	private Dictionary<CommonDefine.ProductType, CCashShopEventInfo2>	m_DicShopEventTime = new Dictionary<CommonDefine.ProductType, CCashShopEventInfo2>();
	/// <summary>
	/// Product ids with an event, grouped by product type. It holds both running and upcoming
	/// events.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, HashSet<int>>			m_DicShopEventItem = new Dictionary<CommonDefine.ProductType, HashSet<int>>();
	/// <summary>
	/// Overwritten by GetCashShopEventItem. TryGetValue sets it to null when the type is missing.
	/// </summary>
	private HashSet<int>												m_pCashShopEventItem = new HashSet<int>();

	/// <summary>
	/// Earliest start among events not yet begun. It is MaxValue when there are none.
	/// </summary>
	private DateTime													m_NextShopEventTime	= DateTime.MaxValue;
	/// <summary>
	/// End of the running event that ends soonest. It is MaxValue when none is running.
	/// </summary>
	private DateTime													m_EndShopEventTime	= DateTime.MaxValue;
	private CommonDefine.ProductType									m_CurEventType;
	private Texture														m_ShopEventTexture;
	private bool														m_bIsLoadingShopEventTexture;

	//-------------------------------------------------------------------------------------------------------

	private LinkedList<State>					m_llistState = new LinkedList<State>();
	/// <summary>
	/// State requested by the latest Open* call. CashShopEventInfoAck opens it once the server
	/// answers.
	/// </summary>
	private State								m_CurOpenState;
	private bool								m_bIsEvent;


	public PanelShopT					panelShopTop
	{
		get { return PrefabManager.Instance.panelShopTop; }
	}

	public PanelShopBackBtn				panelShopBackBtn
	{
		get { return PrefabManager.Instance.panelShopBackBtn; }
	}

	public UIPopupPanel					panelShopBack
	{
		get { return PrefabManager.Instance.panelShopBack; }
	}

	public PanelShopMain				panelShopMain
	{
		get { return PrefabManager.Instance.panelShopMain; }
	}

	public PanelShopBall				panelShopBall
	{
		get { return PrefabManager.Instance.panelShopBall; }
	}

	public PanelShopCategory			panelShopCash
	{
		get { return PrefabManager.Instance.panelShopCash; }
	}

	public PanelShopCategory			panelShopChip
	{
		get { return PrefabManager.Instance.panelShopChip; }
	}
	
	public PanelShopCategory			panelShopPower
	{
		get { return PrefabManager.Instance.panelShopPower; }
	}

	public PanelShopCategory			panelShopTicket
	{
		get { return PrefabManager.Instance.panelShopTicket; }
	}

	public PanelShopLimitedEdition		panelShopSpecial
	{
		get { return PrefabManager.Instance.panelShopSpecial; }
	}

	public PanelShopCategory			panelShopDiamond
	{
		get { return PrefabManager.Instance.panelShopDiamond; }
	}

	public PanelShopCategory			panelShopStamina
	{
		get { return PrefabManager.Instance.panelShopStamina; }
	}

	public PanelPopupIng				panelPopupIng
	{
		get { return PrefabManager.Instance.panelPopupIng; }
	}
	

	public AudioClip					openAudioClip;

	public AudioClip					buyAudioClip;
	public AudioClip					cashAudioClip;
	public AudioClip					chipAudioClip;
	public AudioClip					ticketAudioClip;
	public AudioClip					inGameItemAudioClip;
	public AudioClip					inGameItemSizeUpAudioClip;
	public AudioClip					specialAudioClip;	
	public AudioClip					ballAudioClip;
	public AudioClip					equipBallAudioClip;

	public	AudioClip					PinAudioClip;
	public	AudioClip					LaneAudioClip;

	public AudioClip					CharAudioClip;
	public AudioClip					equipCharAudioClip;

	void Awake()
	{
		s_instance = this;
	}

	void Start()
	{
	}

	/// <summary>
	/// Callback for CashShopEventInfoReq. It opens the state remembered before the request and
	/// lifts the touch block that was raised for the request.
	/// </summary>
	void CashShopEventInfoAck()
	{
		OpenShop(m_CurOpenState);
		UIPopupPanelManager.Instance.CloseTouchDefence();
	}

	// 상점 열기
	public void OpenShop()
	{
		// While no event is running, touches are blocked for up to 10 seconds and event info is
		// requested, and the shop opens in the ack. During a running event the request is skipped
		// and the shop opens at once.
		m_CurOpenState = State.Main;

		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Main);
		}
	}

	// 기물 상점 열기
	public void OpenEquipmentShop(PanelShopBall.Tap eOpenTapTyp = PanelShopBall.Tap.Ball)
	{
		m_CurOpenState = State.Equipment;

		// The static tab is set before opening so that the equipment panel can read it.
		PanelShopBall._eOpenTapType = eOpenTapTyp;
		OpenShop(State.Equipment);
	}

	// 캐쉬(다이아) 상점 열기
	public void OpenCashShop()
	{
		m_CurOpenState = State.Cash;
		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Cash);
		}
	}

	// 칩(골드) 상점 열기
	public void OpenChipShop()
	{
		m_CurOpenState = State.Chip;
		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Chip);
		}
	}

	// 파워(잉여) 상점 열기
	public void OpenPowerShop()
	{
		m_CurOpenState = State.Power;
		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Power);
		}
	}

	// 티켓(이벤트) 상점 열기
	public void OpenTicketShop()
	{
		m_CurOpenState = State.Ticket;
		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Ticket);
		}
	}

	// 특별(돌발) 상점 열기
	public void OpenSpecialShop()
	{
		// The Special shop opens directly, without requesting event info.
		m_CurOpenState = State.Special;

		OpenShop(State.Special);
	}

	// 행운(스테미나) 상점 열기
	public void OpenStaminaShop()
	{
		m_CurOpenState = State.Stamina;

		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Stamina);
		}
	}
						
	// 프리미엄(다이아) 상점 열기
	public void OpenDiamondShop()
	{
		m_CurOpenState = State.Diamond;
		if(!Instance.bIsEvent)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
			SelroTo.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
		{
			OpenShop(State.Diamond);
		}
	}


	public void OpenPurchasingPopup()
	{
		panelPopupIng.OpenPurchasing();
	}

	public void ClosePurchasingPopup()
	{
		panelPopupIng.Out();
	}

	public void OpenRefreshActorData()
	{
		panelPopupIng.OpenRefreshActorData();
	}

	public void CloseRefreshActorData()
	{
		panelPopupIng.Out();
	}


	/// <summary>
	/// Hides all of these panels and empties the state stack in one step, then lets ShopManager
	/// send its batched refresh. The stamina panel is not among those hidden here.
	/// </summary>
	public void CloseAll()
	{
		panelShopTop.Out();
		panelShopBack.Out();

		panelShopMain.Out();
		panelShopBall.Out();

		panelShopCash.Out();
		panelShopDiamond.Out();
		panelShopChip.Out();
		panelShopPower.Out();
		panelShopTicket.Out();
		panelShopSpecial.Out();

		panelPopupIng.Out();

		m_llistState.Clear();

		ShopManager.Instance.CloseShop();
	}


	/// <summary>
	/// Plays a product-type clip, where the type has one, followed by the common buy clip.
	/// </summary>
	public void PurchaseSuccess(CashShopInfo info)
	{
		switch(info.productType)
		{
			case CommonDefine.ProductType.Cash: AudioManager.Instance.PlayAudioClip(cashAudioClip, AudioType.Effect); break;
			case CommonDefine.ProductType.Chip: AudioManager.Instance.PlayAudioClip(chipAudioClip, AudioType.Effect); break;
			case CommonDefine.ProductType.Ticket: AudioManager.Instance.PlayAudioClip(ticketAudioClip, AudioType.Effect); break;
			case CommonDefine.ProductType.InGameItem:
				PackageItemInfo info2 = ShopInfoManager.Instance.GetPackageItemInfo(info.packageItemID);
				// Item id 4 plays a different clip from the other in-game items.
				if(info2.itemId == 4)
				{
					AudioManager.Instance.PlayAudioClip(inGameItemSizeUpAudioClip, AudioType.Effect);
				}
				else
				{
					AudioManager.Instance.PlayAudioClip(inGameItemAudioClip, AudioType.Effect);
				}
				break;
			case CommonDefine.ProductType.Special: AudioManager.Instance.PlayAudioClip(specialAudioClip, AudioType.Effect); break;
			case CommonDefine.ProductType.Diamond: /* 다이아몬드일 경우 */ break;
			case CommonDefine.ProductType.Stamina: /* 스테미나일 경우 */ break;
		}

		AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
	}

	public void PurchaseCharSuccess()
	{
		AudioManager.Instance.PlayAudioClip(CharAudioClip, AudioType.Voice);
		AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
	}

	public void PurchaseSuccess(State eState)
	{
		// Only balls get a voice clip. Pins and lanes hear just the buy clip.
		if(eState == State.Ball)
		{
			AudioManager.Instance.PlayAudioClip(ballAudioClip, AudioType.Voice);
		}

		AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
	}

	public void EquipChar()
	{
		AudioManager.Instance.PlayAudioClip(equipCharAudioClip, AudioType.Effect);
	}

	public void EquipBall()
	{
		AudioManager.Instance.PlayAudioClip(equipBallAudioClip, AudioType.Effect);
	}

	/// <summary>
	/// The shop counts as open while at least one state is on the stack.
	/// </summary>
	public bool IsOpenShop
	{
		get { return m_llistState.Count > 0; }
	}

	/// <summary>
	/// Pops the top state and hides its panel. If the stack is then empty the shop frame closes;
	/// otherwise the panel now on top plays again and the top bar updates. For example, with Main
	/// then Cash open, Close hides Cash and shows Main again.
	/// </summary>
	public void Close()
	{
		if(m_llistState.Count == 0) return;

		State closeState = m_llistState.Last.Value;
		m_llistState.RemoveLast();

		UIPopupPanel panel = GetPanel(closeState);
		panel.Out();

		// 열린 상점이 없다면
		if(m_llistState.Count == 0)
		{
			CloseShopUI();
		}
		else
		{
			State openState = m_llistState.Last.Value;

			UIPopupPanel p = GetPanel(openState);
			UIPopupPanelManager.Play(p);
			SetTop(openState);
		}
	}

	public void ShowTopCashChip()
	{
		panelShopTop.ShowCashChip();
	}

	public void ShowTopDiamond()
	{
		panelShopTop.ShowDiamond();
	}
	
	private bool IsOpenedShop()
	{
		// Reads the background panel's active flag.
		return panelShopBack._activeSelf;
	}

	// Event Icon및 Texture는 메인 화면을 여는 시점에 체크해서 연다.
	// 무조건 배너이벤트입니다.
	public HashSet<int> GetCashShopEventItem(CommonDefine.ProductType eProductType)
	{
		if(m_DicShopEventItem.TryGetValue(eProductType, out m_pCashShopEventItem))
		{
			return m_pCashShopEventItem;
		}
		return null;
	}

	public CCashShopEventInfo2 GetCashShopEventTime(CommonDefine.ProductType eProductType)
	{
		CCashShopEventInfo2 pCashShopEventInfo = null;
		if(m_DicShopEventTime.TryGetValue(eProductType, out pCashShopEventInfo))
		{
			return pCashShopEventInfo;
		}
		return null;
	}
	public bool IsCashShopEventData() { return (m_DicShopEventTime.Count > 0); }
	public bool IsCashShopEventType(CommonDefine.ProductType eProductType) { return (m_DicShopEventTime.ContainsKey(eProductType)); }
	/// <summary>
	/// Rebuilds both event caches from a server list. Entries that ended before server time are
	/// skipped, as are ids without a shop product. Running events set m_bIsEvent, and the one
	/// ending soonest sets m_CurEventType; upcoming events can only lower m_NextShopEventTime. It
	/// ends by starting the banner texture load.
	/// </summary>
	public void SetCashShopEventInfoz(List<CCashShopEventInfo> listCashShopEventInfo)
	{
		m_DicShopEventTime.Clear();
		m_DicShopEventItem.Clear();

		int nCount = listCashShopEventInfo.Count;
		m_bIsEvent = false;
		m_NextShopEventTime = DateTime.MaxValue;
		m_EndShopEventTime = DateTime.MaxValue;

		for(int i = 0; i < nCount; ++i)
		{
			CCashShopEventInfo pCashShopEventInfo = listCashShopEventInfo[i];

			if(pCashShopEventInfo.dtEndTime < SelroTo.Instance.ServerTime) continue;

			CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(pCashShopEventInfo.i32ProductID);
			if(cashShopInfo != null)
			{
				// Started: server time is at or after the start time.
				if((SelroTo.Instance.ServerTime - pCashShopEventInfo.dtStartTime).TotalSeconds >= 0.0)
				{
					// Still running only while server time is strictly before the end.
					if((pCashShopEventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0.0)
					{
						m_bIsEvent = true;
						// For example, with running events ending in 2 and 5 hours, the 2-hour
						// event sets the type and the end time.
						if(m_EndShopEventTime > pCashShopEventInfo.dtEndTime)
						{
							m_CurEventType = cashShopInfo.productType;
							m_EndShopEventTime = pCashShopEventInfo.dtEndTime;
						}
					}
				}
				else if(m_NextShopEventTime > pCashShopEventInfo.dtStartTime)
				{
					m_NextShopEventTime = pCashShopEventInfo.dtStartTime;
				}

				// The first entry per product type wins the time slot; later entries of the same
				// type only add their ids.
				if(!m_DicShopEventTime.ContainsKey(cashShopInfo.productType))
				{
					CCashShopEventInfo2 pCashShopEventInfo2 = new CCashShopEventInfo2();
					pCashShopEventInfo2.i32ProductID = pCashShopEventInfo.i32ProductID;
					pCashShopEventInfo2.dtStartTime = pCashShopEventInfo.dtStartTime;
					pCashShopEventInfo2.dtEndTime = pCashShopEventInfo.dtEndTime;
					m_DicShopEventTime.Add(cashShopInfo.productType, pCashShopEventInfo2);
				}

				if(m_DicShopEventItem.ContainsKey(cashShopInfo.productType))
				{
					m_DicShopEventItem[cashShopInfo.productType].Add(pCashShopEventInfo.i32ProductID);
				}
				else
				{
					m_DicShopEventItem.Add(cashShopInfo.productType, new HashSet<int>());
					m_DicShopEventItem[cashShopInfo.productType].Add(pCashShopEventInfo.i32ProductID);
				}
			}
		}

		LoadShopEventTexture();
	}

	public void LoadShopEventTexture()
	{
		// Loads only when a running event was found. Otherwise the previous texture is kept.
		if(m_bIsEvent)
		{
			m_ShopEventTexture = null;
			m_bIsLoadingShopEventTexture = true;
			// The URL is chosen by the product type of the event that ends soonest.
			string strURL = ShardConfigInfo.Instance.GetEventURL(m_CurEventType);
			WWWManager.Instance.LoadWWWAsync(strURL, LoadShopEventTextureCallback);
		}
	}
	private void LoadShopEventTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if(WWWManager.IsSuccessWWWObject(wwwObject))
		{
			m_ShopEventTexture = wwwObject.Texture;
		}
		else
		{
		}
		// The loading flag clears on both success and failure. After a failure the texture stays
		// null.
		m_bIsLoadingShopEventTexture = false;
	}




	/// <summary>
	/// Pushes a state onto the stack. The first push registers the back button handler, opens the
	/// top bar, background and back button together with the panel, and starts ShopManager's batch.
	/// Later pushes hide the current top panel, and reopening the state already on top does
	/// nothing.
	/// </summary>
	private void OpenShop(State state)
	{
		UIPopupPanel[] panels = null;

		// 첫 말이라면
		if(m_llistState.Count == 0)
		{
			panelShopBackBtn.AddBackBtnClickDelegate(new PanelShopBackBtn.BackBtnClickDelegate(BackBtnClick));
			
			panels = new UIPopupPanel[]
			{
				panelShopTop,
				panelShopBack,
				panelShopBackBtn
			};

			ShopManager.Instance.OpenShop();

			if(state == State.Main)
			{
				AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Voice);
			}
		}
		else
		{
			State prevState = m_llistState.Last.Value;

			// 이전과 동일하다면 넘기자
			if(prevState == state) return;

			// 기존에 열려있던 패널을 나간다
			UIPopupPanel p = GetPanel(prevState);
			p.Out();
		}

		UIPopupPanel outPanel = GetPanel(state);

		// 파라미터가 없다면 그냥 실행
		if(panels == null)
		{
			UIPopupPanelManager.Play(outPanel);
		}
		else
		{
			UIPopupPanelManager.PlayPopup(outPanel, panels);
		}

		// 리스트에 추가
		m_llistState.Remove(state);
		m_llistState.AddLast(state);

		SetTop(state);

		// Notified for each panel opened, not once per shop visit.
		GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.EnterShop);
	}

	/// <summary>
	/// Maps a state to its panel. States with no case here, such as Ball, Pin and Lane, return
	/// null.
	/// </summary>
	private UIPopupPanel GetPanel(State state)
	{
		UIPopupPanel pPanel = null;
		switch(state)
		{
		   case State.Main: pPanel = panelShopMain; break;
		   case State.Equipment: pPanel = panelShopBall; break;
		   case State.Cash: pPanel = panelShopCash; break;
		   case State.Chip: pPanel = panelShopChip; break;
		   case State.Power: pPanel = panelShopPower; break;
		   case State.Ticket: pPanel = panelShopTicket; break;
		   case State.Special: pPanel = panelShopSpecial; break;
		   case State.Diamond: pPanel = panelShopDiamond; break;
		   case State.Stamina: pPanel = panelShopStamina; break;
		}

		return pPanel;
	}

	private void CloseShopUI()
	{
		// A new delegate for the same method still unregisters the handler, because delegate
		// removal matches on target and method.
		panelShopBackBtn.DeleteBackBtnClickDelegate(new PanelShopBackBtn.BackBtnClickDelegate(BackBtnClick));
		panelShopBackBtn.Out();

		panelShopTop.Out();
		panelShopBack.Out();

		ShopManager.Instance.CloseShop();
	}

	private void SetTop(State state)
	{
		// Diamond shows the diamond balance; every other state shows cash and chip.
		panelShopTop.SetShopState(state);

		if(state == State.Diamond)
		{
			panelShopTop.ShowDiamond();
		}
		else
		{
			panelShopTop.ShowCashChip();
		}
	}

	private void BackBtnClick()
	{
		Close();
	}

	public DateTime NextShopEventTime
	{
		get { return m_NextShopEventTime; }
	}
	public DateTime EndShopEventTime
	{
		get { return m_EndShopEventTime; }
	}
	public bool bIsEvent
	{
		// True only while a running event was cached and its soonest end is still after server
		// time. An event that ends while cached therefore stops counting without a new server
		// list.
		get { return (m_bIsEvent && (Instance.EndShopEventTime - SelroTo.Instance.ServerTime).TotalMinutes > 0.0); }
	}
	public CommonDefine.ProductType CurEventType
	{
		get { return m_CurEventType; }
	}
	public Texture ShopEventTexture
	{
		get { return m_ShopEventTexture; }
	}
	public bool IsLoadingShopEventTexture
	{
		get { return m_bIsLoadingShopEventTexture; }
	}
}
