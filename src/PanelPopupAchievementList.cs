/*
 * Paged achievement popup. On opening it passes play time divided by 3600 to the achievement
 * manager, shows overall clear progress, computes the page count and fills a grid with clones of a
 * hidden template slot, 26 per page. Prev and Next rebuild the page. Each rebuild, and closing the
 * popup, destroys the earlier slots and stops their icon downloads through the keys kept in
 * m_listAchievementIconKey.
 */
using UnityEngine;
using System.Collections.Generic;

using GALNEVEX;

public class PanelPopupAchievementList : UIPopupPanel
{
	//----- field -----
	
	// const
	
	private const int SlotCountPerPage = 26;
	
	// public
	
	public UIDraggablePanel draggablePanel;
	
	public UISprite spriteTotalAchievementProgress;
	public UILabel labelTotalAchievementInfo;
	public UILabel labelPage;
	
	public GameObject btnPrev;
	public GameObject btnNext;
	
	public GameObject originalSlot;
	public UIGrid uiGrid;
	
	// private	
	
	private List<string> m_listAchievementIconKey = new List<string>();

	private List<GameObject>	m_listSlots = new List<GameObject>();

	private int	m_currentPage = 1;
	private int	m_maxPageCount = 1;
	
	//----- property -----

	//----- method -----

	#region PUBLIC
	public PanelPopupAchievementList()
	{
	}	

	protected override void OnIn(bool isFirstCall)
	{
		// 일 단위 플레이 타임 갱신
		int playTimeDay = (int)(AccountStatisticsManager.Instance.PlayTime / 3600.0f);
		AchievementManager.Instance.SetPlayTime(playTimeDay);

		UpdateTotalProgress();
		
		m_currentPage = 1;
		// This is ceiling division. 53 achievements give 53/26 = 2 plus 1 for the remainder, so 3
		// pages, while 52 give exactly 2.
		m_maxPageCount = AchievementInfoManager.Instance.AchievementCount / SlotCountPerPage + (AchievementInfoManager.Instance.AchievementCount % SlotCountPerPage == 0 ? 0 : 1);
		UpdatePageLabel();
		UpdateButtons();
		
		UIEventListener.Get(btnPrev).onClick = OnClickFunction;
		UIEventListener.Get(btnNext).onClick = OnClickFunction;

		if(isFirstCall)
		{
			originalSlot.SetActive(false);
		}

		MakeAchievementPage(m_currentPage);
	}

	protected override void OnOut()
	{
		StopAllAchievementIconWWW();
		ClearSlot();
	}	
	
	private void OnClickFunction(GameObject go)
	{
		if (go == btnPrev)
		{
			if(m_currentPage > 1)
			{
				m_currentPage--;
				UpdatePageLabel();
				UpdateButtons();
				MakeAchievementPage(m_currentPage);
			}
		}	
		else if (go == btnNext)
		{
			if(m_currentPage < m_maxPageCount)
			{
				m_currentPage++;
				UpdatePageLabel();
				UpdateButtons();
				MakeAchievementPage(m_currentPage);
			}
		}		
	}
	
	#endregion
	
	#region PRIVATE
	
	void UpdateTotalProgress()
	{
		// Float division gives a 0 to 1 fill ratio. For example, 13 cleared of 52 gives 0.25,
		// passed to the label as 25.
		float progress = (float)AchievementManager.Instance.ClearCount / (float)AchievementInfoManager.Instance.AchievementCount;
		
		spriteTotalAchievementProgress.fillAmount = progress;
		labelTotalAchievementInfo.text = Localization.instance.Get("PopupAchievement_TotalProgress", AchievementManager.Instance.ClearCount, AchievementInfoManager.Instance.AchievementCount, progress*100);
	}
	
	void UpdatePageLabel()
	{
		labelPage.text = string.Format("{0} / {1}", m_currentPage, m_maxPageCount);
	}

	void UpdateButtons()
	{
		btnPrev.SetActive(m_currentPage > 1);
		btnNext.SetActive(m_currentPage < m_maxPageCount);
	}
	
	void MakeAchievementPage(int page)
	{
		ClearSlot();
		
		AchievementInfo[] aInfo = AchievementInfoManager.Instance.GetAchievement();
		
		// An empty table closes the popup, and the loop below then adds nothing.
		if(aInfo.Length == 0)
			Out();
		
		// Reads m_currentPage, not the page argument. Page 2 covers indices 26 to 51, clipped to
		// the array length.
		int first = (m_currentPage-1) * SlotCountPerPage;
		int last = first + SlotCountPerPage;
		for(int i=first;i<last && i<aInfo.Length;i++)
		{
			MakeAchievementSlot(aInfo[i]);
		}
		
		// The grid sorts by the names each slot's Play assigns.
		uiGrid.sorted = true;
		uiGrid.Reposition();
		
		draggablePanel.ResetPosition();
	}

	void ClearSlot()
	{
		StopAllAchievementIconWWW();

		foreach(GameObject obj in m_listSlots)
		{
			// Immediate destruction removes the old rows before the grid is repositioned for the
			// new page.
			DestroyImmediate(obj);
		}
		
		m_listSlots.Clear();
		
	}

	void StopAllAchievementIconWWW()
	{
		foreach(string wwwKey in m_listAchievementIconKey)
		{
			WWWManager.Instance.StopWWW(wwwKey);
		}

		m_listAchievementIconKey.Clear();
	}
	
	void MakeAchievementSlot(AchievementInfo info)
	{
		GameObject obj = (GameObject)Instantiate(originalSlot);
		obj.SetActive(true);
		
		PanelPopupAchievementSlot	panel = obj.GetComponent<PanelPopupAchievementSlot>();
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
		
		// Keeps a key made from the icon URL the slot loads, so StopAllAchievementIconWWW can stop
		// that download later.
		m_listAchievementIconKey.Add(WWWManager.MakePrivateKey(info.iconUrl));
		
		panel.Play(info);
		
		m_listSlots.Add(obj);		
	}
		
	#endregion
}
