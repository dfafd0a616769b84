/*
 * Runs the stage selection popup. It builds one slot per stage by cloning a template under a grid,
 * shows only matching stages other than the beginner stage, and lets the player move between them
 * by dragging or with the arrow buttons. On first open it builds everything and may switch to a
 * one-slot tutorial view. On later opens it rebuilds or refreshes only when the tutorial
 * condition, language, game mode or server weekday has changed. A slot's selection callback stores
 * the chosen stage, and the next update after the open animation changes phase once.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelStageSelect : UIPopupPanel
{
	private const float						loadStageDelayTime = 1.0f;
	/// <summary>
	/// Minimum seconds between stage user-count requests sent when the panel opens.
	/// </summary>
	private const float						stageUserCntReqDelayTime = 600.0f;

	public GameObject						panelMainMenuTutorial;
	public UICenterOnChild					uiCenterOnChild;
	public UIDraggablePanel					dragablePanel;
	public UIGrid							uiGrid;
	/// <summary>
	/// Template slot; it is hidden on first open, and each stage slot is an instantiated copy of
	/// it.
	/// </summary>
	public GameObject						originalObject;
	private bool							m_bIsTutorial;
	private bool							m_isChangePhase;
	private StageInfo						m_selectStageInfo;
	private GameObject						m_currentSelectObject;
	private float							m_nextStageUserCntReqTime;
	/// <summary>
	/// Number of slots currently shown; UpdateArrow derives the right scroll limit from it.
	/// </summary>
	private int								m_activeSlotCount;
	/// <summary>
	/// False until IsChangeServerDayOfWeek first runs, which makes the first later open refresh the
	/// slots.
	/// </summary>
	private bool							m_isCheckDayOfWeek = false;
	private System.DayOfWeek				m_lastServerDayOfWeek = System.DayOfWeek.Monday;
	
	private string							m_lastLangage = string.Empty;
	
	private CommonDefine.GameMode			m_lastGameMode = CommonDefine.GameMode.Invalid;
	/// <summary>
	/// All created slots, sorted by name, that is by zero-padded view order; m_listShowStageSlots
	/// holds the shown subset in the same order, and Move and the first-stage moves index it by
	/// grid cell.
	/// </summary>
	private List<PanelStageSelectStageSlotBase> m_listStageSlots = new List<PanelStageSelectStageSlotBase>();
	private List<PanelStageSelectStageSlotBase> m_listShowStageSlots = new List<PanelStageSelectStageSlotBase>();

	public PanelStageSelectArrow panelStageSelectArrow
	{
		get
		{
			return PrefabManager.Instance.panelStageSelectArrow;
		}
	}

	// ------------------------------------------------------------
	// Private Methods.
	// ------------------------------------------------------------
	protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall == true)
		{
			originalObject.SetActive(false);
		}

		if(uiCenterOnChild == null)
		{
			uiCenterOnChild = GetComponentInChildren<UICenterOnChild>();
		}

		// 최초 로드.
		if(isFirstCall == true)
		{
			panelStageSelectArrow.SetClickDelegate(OnClickLeftRight);
			MakeStageInfo();
			UpdateStageSlot();
			
			uiCenterOnChild.onFinished = DragFinished;

			// The tutorial view applies to new installers in one-on-one mode with fewer than two
			// games, and it replaces the full list just built.
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne &&
			    AccountManager.Instance.IsNewInstaller == true &&
				AccountManager.Instance.AllGamePlayCount < 2)
			{
				m_bIsTutorial = true;
				MakeTutorialStageInfo();
			}
		}
		else
		{
			// Leaving the tutorial needs a full rebuild, because the tutorial hid every slot and
			// pinned and locked the first one.
			if (m_bIsTutorial == true)
			{
				if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OneOnOne ||
				    AccountManager.Instance.IsNewInstaller == false ||
					AccountManager.Instance.AllGamePlayCount >= 2)
				{
					MakeStageInfo();
					UpdateStageSlot();
					m_bIsTutorial = false;
					
				}
			}
			else
			{
				// A language change rebuilds the slots so their texts are localized again; a
				// game-mode or weekday change only refreshes visibility and mode. While in the
				// tutorial, neither check runs.
				if(m_lastLangage != Localization.instance.currentLanguage)
				{
					MakeStageInfo();
					UpdateStageSlot();
				}
				else if (m_lastGameMode != GameManager.Instance.CurrentGameMode || IsChangeServerDayOfWeek() == true)
				{
					UpdateStageSlot();
				}
			}
		}
		
		// Throttled to one request per stageUserCntReqDelayTime.
		StageUserCntReq();
		
		// Clearing the selection and the phase flag lets a new pick start a game after returning
		// to this panel.
		m_selectStageInfo = null;
		m_isChangePhase = false;
		
		// 친구 들어와 있는가 체크.
		if(SelroTo.Instance.LastNotifyOnlineFriendsTime + 300.0f < TimeHelper.realtimeSinceStartup)
		{
			SelroTo.Instance.RequestOnlineFriendStageInfo();
		}

		// Remembered for the change checks on the next open.
		m_lastGameMode = GameManager.Instance.CurrentGameMode;
		m_lastLangage = Localization.instance.currentLanguage;

		if(AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.AllGamePlayCount == 1)
		{
			// 개임 시작 했는데 1개임. 보통 스테이지 선택으로 넘어간 경우임.
			OmniataManager.OmniataManager.Instance.OmTutorial(OmniataManager.TutorialTurn.StageSelect);
		}
	}

	protected override void OnOut()
	{
		base.OnOut();
	}
	
	protected override void OnUpdate()
	{
		// Neither a phase change nor an arrow update happens while the open or close animation
		// plays.
		if(IsInOrOutAnimationPlaying == true)
			return;
		
		UpdateStartGame();
		UpdateArrow();
	}
	
	// ------------------------------------------------------------
	// Public Methods.
	// ------------------------------------------------------------
	public void Move(bool isLeft)
	{
		// Finds the slot now centred, within half a cell plus one unit, and springs to its
		// neighbour, clamped at both ends. E.g. with cellWidth 400, the slot at x 800 counts as
		// centred for a panel x between -1001 and -599. If no slot is centred, the target stays at
		// zero.
		int count = m_listShowStageSlots.Count;
		Vector3 localPos = dragablePanel.transform.localPosition;
		
		Vector3 target = Vector3.zero;
		for(int i = 0; i < count; i++)
		{
			if(Mathf.Abs(localPos.x + m_listShowStageSlots[i]._localPosition.x) < uiGrid.cellWidth / 2.0f + 1)
			{
				int index = Mathf.Clamp(i + (isLeft == true ? -1 : 1), 0, count - 1);
				target = m_listShowStageSlots[index]._localPosition;
				// The panel moves opposite to the slot, so the slot's x is negated.
				target.x = -target.x;
				break;
			}
		}
		
		// On arrival, MoveFinished recentres on the nearest child.
		SpringPanel panel = SpringPanel.Begin(dragablePanel.gameObject, target, 8);
		panel.onFinished = MoveFinished;
	}

	private void MoveToFirstStage()
	{
		panelMainMenuTutorial.SetActive(false);
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
		{
			MoveToFirstStageSingle();
		}
		else
		{
			MoveToFirstStageMulti();
		}
	}
	
	/// <summary>
	/// Counts the leading active slots the player's chips can pay for, stops at the first it can't,
	/// and jumps to the last affordable one. E.g. affordable, affordable, unaffordable gives cnt 1
	/// and an offset of one cell.
	/// </summary>
	private void MoveToFirstStageMulti()
	{
		int cnt = -1;
		PanelStageSelectStageSlotBase slot = null;
		foreach(PanelStageSelectStageSlotBase it in m_listShowStageSlots)
		{
			if(it._activeSelf == false)
				continue;
		
			StageInfo stageInfo = (StageInfo)it.GetStageInfo();
			if(stageInfo.IsPlayPossible(AccountManager.Instance.Chip) == true)
			{
				slot = it;
				++cnt;
			}
			else
			{
				break;
			}
		}
		
		if(slot != null)
		{
			dragablePanel.DisableSpring();
			// Moving by the target minus the current position puts the panel exactly at -cellWidth
			// * cnt; springing is disabled first so the jump is not animated over.
			dragablePanel.MoveRelative(new Vector3(-uiGrid.cellWidth * cnt, 0, 0) - dragablePanel.transform.localPosition);
			m_currentSelectObject = slot.gameObject;
		}
	}
	
	/// <summary>
	/// Jumps to the first active slot: cnt ends at 0, so the panel returns to x 0.
	/// </summary>
	private void MoveToFirstStageSingle()
	{
		int cnt = -1;
		PanelStageSelectStageSlotBase slot = null;
		foreach(PanelStageSelectStageSlotBase it in m_listShowStageSlots)
		{
			if(it._activeSelf == false)
				continue;
			
			slot = it;
			++cnt;
			break;
		}
		
		if(slot != null)
		{
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative(new Vector3(-uiGrid.cellWidth * cnt, 0, 0) - dragablePanel.transform.localPosition);
			m_currentSelectObject = slot.gameObject;
		}
	}
	
	private void StageUserCntReq()
	{
		if(m_nextStageUserCntReqTime <= TimeHelper.time) 
		{
			SelroTo.Instance.StageUserCntReq();
			m_nextStageUserCntReqTime = TimeHelper.time + stageUserCntReqDelayTime;
		}
	}
	
	private void UpdateCenterObject()
	{
		if(m_currentSelectObject != uiCenterOnChild.centeredObject)
		{
			m_currentSelectObject = uiCenterOnChild.centeredObject;
		}
	}
	
	private void UpdateStartGame()
	{
		// Runs at most once per open, because m_isChangePhase blocks repeats until OnIn resets it.
		if(m_selectStageInfo != null && m_isChangePhase == false)
		{
			if(m_selectStageInfo.stageType == CommonDefine.StageType.Single)
			{
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
			}
			else
			{
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			}
			m_isChangePhase = true;
		}
	}
	
	private void UpdateArrow()
	{
		int count = m_activeSlotCount;
		// p is the negated panel x. The left arrow shows past half a cell from the first slot, and
		// the right arrow until half a cell before the last. E.g. cellWidth 400 and 3 slots give a
		// limit of 800, left when p > 200 and right when p < 600.
		float posLimit = uiGrid.cellWidth * (count - 1);
		
		float p = -dragablePanel.transform.localPosition.x;
		bool isShowL = p > uiGrid.cellWidth / 2.0f;
		bool isShowR = p < posLimit - uiGrid.cellWidth / 2.0f;
		
		panelStageSelectArrow.ShowLeft(isShowL);
		panelStageSelectArrow.ShowRight(isShowR);
	}
	
	/// <summary>
	/// Shows only the first created slot with its tutorial arrow. It moves the panel to zero,
	/// brings the slot forward to z -40 and turns off dragging on it, leaving that stage as the
	/// only one to pick.
	/// </summary>
	private void MakeTutorialStageInfo()
	{
		panelMainMenuTutorial.SetActive(true);
		for (int i = 0; i < m_listStageSlots.Count; ++i)
		{
			m_listStageSlots[i].gameObject.SetActive(false);
		}
		
		m_listShowStageSlots.Clear();
		
		// Requires m_listStageSlots to hold at least one slot.
		m_listShowStageSlots.Add(m_listStageSlots[0]);
		
		if(m_listShowStageSlots[0] != null)
		{
			m_listShowStageSlots[0].gameObject.SetActive(true);
			
			PanelStageSelectStageSlot slot = (PanelStageSelectStageSlot)m_listShowStageSlots[0];
			slot.OnTutorialArrow();
			
			
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative(new Vector3(0, 0, 0) - dragablePanel.transform.localPosition);

			Vector3 pos = m_listShowStageSlots[0].gameObject.transform.localPosition;
			pos.z = -40.0f;
			m_listShowStageSlots[0].gameObject.transform.localPosition = pos;

			m_listShowStageSlots[0].gameObject.GetComponent<UIDragPanelContents>().enabled = false;
			
			m_currentSelectObject = m_listShowStageSlots[0].gameObject;
			
			m_activeSlotCount = 1;
		}
		
		uiGrid.sorted = true;
		uiGrid.Reposition();
		uiCenterOnChild.Recenter();
	}

	/// <summary>
	/// Destroys the existing slots immediately, so they are gone from the grid before Reposition,
	/// then creates one slot per stage info. The list is sorted by name after the grid sorts its
	/// children, which keeps list order and grid order the same.
	/// </summary>
	private void MakeStageInfo()
	{
		m_activeSlotCount = 0;

		m_listShowStageSlots.Clear();
		foreach(PanelStageSelectStageSlotBase slot in m_listStageSlots)
		{
			DestroyImmediate(slot.gameObject);
		}
		m_listStageSlots.Clear();
		
		StageInfo[] stageInfos = StageInfoManager.Instance.GetStageInfos();
		foreach(StageInfo stageInfo in stageInfos)
		{
			MakeStageInfo(stageInfo);	
		}

		uiGrid.sorted = true;
		uiGrid.Reposition();

		m_listStageSlots.Sort(this.SortSlot);

		uiCenterOnChild.Recenter();
	}

	private void UpdateStageSlot()
	{
		m_activeSlotCount = 0;
		m_listShowStageSlots.Clear();

		System.DayOfWeek serverDayOfWeek = SelroTo.Instance.ServerTime.DayOfWeek;

		foreach(PanelStageSelectStageSlotBase slot in m_listStageSlots)
		{
			StageInfo stageInfo = (StageInfo)slot.GetStageInfo();

			// A slot shows only if it is a matching stage and not the beginner stage; ChangeMode
			// runs on every slot, shown or not.
			bool isActive = stageInfo.id != ShardConfigInfo.Instance.BeginnerStageID && stageInfo.stageType == CommonDefine.StageType.Matching;
			slot.SetActive(isActive);
			
			// GameMode에 따라서 UI 처리 해야 한다.
			slot.ChangeMode();

			if(isActive == true)
			{
				m_activeSlotCount++;
				m_listShowStageSlots.Add(slot);
			}
		}
		
		uiGrid.Reposition();
		// Runs after Reposition so the move uses the fresh grid layout.
		MoveToFirstStage();

		// Stored for IsChangeServerDayOfWeek to compare on the next open.
		m_lastServerDayOfWeek = SelroTo.Instance.ServerTime.DayOfWeek;
	}
	
	private void MakeStageInfo(StageInfo stageInfo)
	{
		GameObject go = (GameObject)Instantiate(originalObject);
		go.SetActive(true);
		// Zero-padded view order, e.g. 7 becomes "007", so name ordering in SortSlot and in the
		// grid matches numeric order up to 999.
		go.name = string.Format("{0:000}", stageInfo.viewOrder); 
		
		PanelStageSelectStageSlotBase slot = go.GetComponent<PanelStageSelectStageSlotBase>();
		slot.Play(stageInfo, OnStageSelect);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);
		
		m_listStageSlots.Add(slot);
	}

	// ------------------------------------------------------------
	// Private Methods.
	// ------------------------------------------------------------
	private bool IsChangeServerDayOfWeek()
	{
		// Returns true on its first call, then only when the server weekday differs from the one
		// stored by UpdateStageSlot.
		if(m_isCheckDayOfWeek == false)
		{
			m_isCheckDayOfWeek = true;

			return true;
		}
		
		return m_lastServerDayOfWeek != SelroTo.Instance.ServerTime.DayOfWeek;
	}
	private int SortSlot(PanelStageSelectStageSlotBase a, PanelStageSelectStageSlotBase b)
	{
		return a.name.CompareTo(b.name);
	}
	// ------------------------------------------------------------
	// Callback Methods.
	// ------------------------------------------------------------
	private void MoveFinished()
	{
		uiCenterOnChild.Recenter();
	}

	private void DragFinished()
	{
		UpdateCenterObject();
	}
	
	/// <summary>
	/// Only records the choice; UpdateStartGame changes phase on the next update.
	/// </summary>
	private void OnStageSelect(StageInfo stageInfo)
	{
		StageManager.Instance.SetStageIndex(stageInfo.id);
		m_selectStageInfo = stageInfo;
	}
	
	private void OnClickLeftRight(bool isLeft)
	{
		Move(isLeft);
	}
}
