/*
 * Single-mode ranking popup. Each opening restarts a coroutine that requests the ranking list and
 * rebuilds the reward slots. The coroutine shows a loading marker until the list is updated, then
 * fills the player's own slot and the ranking rows. A per-frame update redraws the season
 * countdown only when its day or hour value changes. Rank and reward rows are clones of hidden
 * templates, kept in two lists so they can be destroyed before the next rebuild.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupChallengeRanking : UIPopupPanel
{
	//----- field -----
	public GameObject m_ObjLoading;
	public UILabel labelSeasonEndRemainTime;
	
	public GameObject ObjOrgRankSlot;
	public UIGrid uiOrgRankSloGrid;
	public GameObject ObjOrgRewardSlot;
	public UIGrid uiOrgRewardSloGrid;
	public PanelPopupChallengeRankingSlot m_WeeklyRankMySlot;
	
	private List<GameObject>	m_listRankSlot = new List<GameObject>();
	private List<GameObject>	m_listRewardSlot = new List<GameObject>();
	
	/// <summary>
	/// Last countdown shown. It starts at zero, so OnUpdate changes nothing until UpdateRank first
	/// sets it.
	/// </summary>
	private System.TimeSpan m_lastSeasonEndRemainTime;
	//----- property -----
	
	//----- method -----
	#region PUBLIC
	#endregion
	
	#region PRIVATE
	void Awake()
	{
	}
	
	void Start()
	{
	}
	
	protected override void OnUpdate()
	{
		System.TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(MelmeRen.RankingType.Single) - System.DateTime.Now;
		// This runs only while the season is still going and the time left has dropped. Going from
		// 2d 5h 10m to 2d 4h 59m changes the hour and redraws the label, while changes in minutes
		// alone are skipped.
		if(remainTime.TotalMilliseconds >= 0 && remainTime < m_lastSeasonEndRemainTime)
		{
			// 일 or 시간 변경시 갱신
			if(remainTime.Days != m_lastSeasonEndRemainTime.Days || remainTime.Hours != m_lastSeasonEndRemainTime.Hours)
			{
				UpdateSeasonEndRemainTime(remainTime);
			}
		}
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall)
		{
			ObjOrgRankSlot.SetActive(false);
			ObjOrgRewardSlot.SetActive(false);
		}
		
		// Stops an earlier UpdateRank that is still waiting, so two rebuilds do not overlap.
		StopAllCoroutines();
		StartCoroutine(UpdateRank());
	}

	void ClearRankSlots()
	{
		foreach(GameObject obj in m_listRankSlot)
		{
			DestroyImmediate(obj);
		}
		
		m_listRankSlot.Clear();		
	}

	void CleaRewardSlots()
	{
		foreach(GameObject obj in m_listRewardSlot)
		{
			DestroyImmediate(obj);
		}
		
		m_listRewardSlot.Clear();		
	}
	
	void SetRankSlots()
	{
		List<MelmeRen.CRankingUserData> infos = RankManager.Instance.GetRankingList(MelmeRen.RankingType.Single);
		
		if(infos != null)
		{
			int least = infos.Count;

			for(int i=0; i<least; ++i)
			{
				GameObject newSlot = MakeSlot(infos[i], i);
				
				m_listRankSlot.Add(newSlot);

				// If the player's own row is in the list, it refills the own slot and replaces
				// what MyInfo supplied earlier.
				if(infos[i].UserPID == AccountManager.Instance.PID)
				{
					SetMyRank(infos[i].TotalWin, infos[i].Score, infos[i].Ranking);
				}
			}
		}
		
		uiOrgRankSloGrid.sorted = true;
		uiOrgRankSloGrid.Reposition();
	}
	
	void SetRewardSlots()
	{
		List<RankingRewardInfo>	infos = RankManager.Instance.GetRankReward(MelmeRen.RankingType.Single, 0);
		
		if(infos != null)
		{
			int least = infos.Count;
			for(int i=0; i<least; ++i)
			{
				GameObject newSlot = MakeRewardSlot(infos[i], i);
				
				m_listRewardSlot.Add(newSlot);
			}
		}
		
		uiOrgRewardSloGrid.sorted = true;
		uiOrgRewardSloGrid.Reposition();
	}
	
	private GameObject MakeSlot(MelmeRen.CRankingUserData info, int nSlotIndex)
	{
		GameObject obj = (GameObject)Instantiate(ObjOrgRankSlot);
		PanelPopupChallengeRankingSlot theSlot = obj.GetComponent<PanelPopupChallengeRankingSlot>();
		
		// Index-based names keep the sorted grid in list order.
		obj.name = string.Format("{0:000}", nSlotIndex);
		
		Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, obj.transform);
		
		theSlot.Play(info);
		
		obj.SetActive(true);
		
		return obj;
	}
	
	private GameObject MakeRewardSlot(RankingRewardInfo info, int nSlotIndex)
	{
		GameObject obj = (GameObject)Instantiate(ObjOrgRewardSlot);
		
		obj.SetActive(true);
		
		PanelPopupChallengeRankingRewardSlot targetSlot = obj.GetComponent<PanelPopupChallengeRankingRewardSlot>();
		
		obj.name = string.Format("{0:000}", nSlotIndex);
		
		Utility.SetParentSaveChildLocalTranform(uiOrgRewardSloGrid.transform, obj.transform);
		
		targetSlot.Play(info);
		
		return obj;
	}
	
	private void UpdateSeasonEndRemainTime(System.TimeSpan remainTime)
	{
		m_lastSeasonEndRemainTime = remainTime;
		
		// Under a day, the label shows hours and minutes; otherwise it shows days and hours, so
		// 1.5 days shows 1 and 12.
		if(remainTime.TotalDays < 1)
			labelSeasonEndRemainTime.text = Localization.instance.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
		else
			labelSeasonEndRemainTime.text = Localization.instance.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
	}
	
	private void SetMyRank(int nTotalWin, long nScore, int nRanking)
	{
		MelmeRen.CRankingUserData myInfo = new MelmeRen.CRankingUserData();
		
		myInfo.UserUID = AccountManager.Instance.UID;
		myInfo.UserPID = AccountManager.Instance.PID;
		myInfo.FacebookUID = AccountManager.Instance.FacebookID;
		// Level is narrowed to short to fit the ranking record.
		myInfo.Level = (short)AccountManager.Instance.Level;
		myInfo.TotalWin = nTotalWin;
		myInfo.Score = nScore;
		myInfo.Ranking = nRanking;
		myInfo.CountryCode = AccountManager.Instance.CountryCode;
		myInfo.Nick = AccountManager.Instance.Name;
		
		m_WeeklyRankMySlot.Play(myInfo);
	}
	
	IEnumerator UpdateRank()
	{
		// Sends the request first. Its completion is polled below through
		// IsRankingListUpdateComplete.
		RankManager.Instance.RequestRankingList(MelmeRen.RankingType.Single, 1, 50);
		
		// Waits one frame before setting the countdown and rebuilding the slots.
		yield return null;
		
		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(MelmeRen.RankingType.Single) - System.DateTime.Now);
		
		ClearRankSlots();
		CleaRewardSlots();
		
		// Reward slots are built before the wait, since they don't read the requested list.
		SetRewardSlots();
		
		m_ObjLoading.SetActive(true);
		
		while(!RankManager.Instance.IsRankingListUpdateComplete(MelmeRen.RankingType.Single) )
		{
			yield return null;
		}
		
		m_ObjLoading.SetActive(false);
		
		List<MelmeRen.CRankingUserData> infos = RankManager.Instance.GetRankingList(MelmeRen.RankingType.Single);
		MelmeRen.CRankingInfo MyInfo = RankManager.Instance.MyInfo(MelmeRen.RankingType.Single);
		
		// With no own data, the own slot keeps its earlier contents unless the list includes the
		// player.
		if(MyInfo != null)
		{
			SetMyRank(MyInfo.TotalWin, MyInfo.Score, MyInfo.Ranking);
		}
		
		SetRankSlots();
	}
	
	#endregion
}
