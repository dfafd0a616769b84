/*
 * Drives a ranking popup for one RankingType: Play records the type, hides the slot templates and
 * restarts the UpdateRank coroutine. That coroutine requests the first fifty entries and rebuilds
 * the reward slots. It then waits for the rank list and fills the player's own slot, the league
 * mark or country flag, and finally the rank slots. Update keeps the season countdown label
 * current, rewriting it only when the day or hour part changes. Rank and reward slots are clones
 * of hidden templates kept in two lists, so each refresh destroys the previous set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MelmeRen;
using System;

public class PanelPopupTotalRanking : MonoBehaviour {
	public GameObject				m_ObjLoading;

	public UITexture				texFlag;
	public GameObject				goNoRank;

	public GameObject				m_ObjMark;
	public UISprite					m_SpriteMark;
	public UILabel					m_LabelMark;
	public UILabel					m_LabelNoLeagueMsg;

	public GameObject				BtnInfo;
	public GameObject				BtnLastRank;

	public UILabel					labelSeasonEndRemainTime;
	public GameObject				ObjOrgRankSlot;
	public UIGrid					uiOrgRankSloGrid;

	public GameObject				ObjOrgRewardSlot;
	public UIGrid					uiOrgRewardSloGrid;

	public PanelPopupTotalRankingSlot	m_RankMySlot ;

	/// <summary>
	/// Last countdown written to the label; Update compares against it and the no-league message
	/// reads it.
	/// </summary>
	TimeSpan					m_lastSeasonEndRemainTime;
	List<GameObject> m_listRankSlot = new List<GameObject>() ;
	List<GameObject> m_listRewardSlot = new List<GameObject>() ;
	RankingType					m_rankType;
	

	void Awake() {

		if( null != BtnInfo ){
			
			UIEventListener.Get(BtnInfo).onClick = OnClickFunction;
		}
		if( null != BtnLastRank ){
			
			UIEventListener.Get(BtnLastRank).onClick = OnClickFunction;
		}
	}

	private void OnClickFunction( GameObject go ) {

		if( go == BtnInfo ){

			// The league type opens its own info popup; every other type passes the type through.
			if(m_rankType == RankingType.League) {

				PopupUI.Instance.OpenLeagueRankingInfo();

			}else {

				PopupUI.Instance.OpenRankingInfo(m_rankType);
			}

		}else if( go == BtnLastRank ){

			PopupUI.Instance.OpenLastTotalRanking( m_rankType ) ;
		}
	}

	void Start () {

	}
	
	void Update () {

		// A negative remainder means the season has already ended, and the label is then left as
		// it is.
		TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(m_rankType) - System.DateTime.Now ;

		if( remainTime.TotalMilliseconds < 0 )
			return ;
		
		// Only a shrinking remainder counts, and the label changes once per hour: 2d 5h 0m to 2d
		// 4h 59m rewrites it, 2d 4h 59m to 2d 4h 58m does not.
		if( remainTime < m_lastSeasonEndRemainTime ){
			
			if( remainTime.Days != m_lastSeasonEndRemainTime.Days|| remainTime.Hours != m_lastSeasonEndRemainTime.Hours ){
				
				UpdateSeasonEndRemainTime( remainTime );
			}
		}

	}

	public void Play( RankingType type ){

		m_rankType = type;

		ObjOrgRankSlot.SetActive(false);
		ObjOrgRewardSlot.SetActive(false);
		
		// Stopping first keeps a refresh started by an earlier Play from filling slots for the old
		// type.
		StopAllCoroutines();
		
		StartCoroutine( UpdateRank() );
	}

	void SetMark(int ID){

		MyLeagueInfo MyTier		= RankManager.Instance.GetMyLeagueInfo(ID);
		if(MyTier != null){

			// Both the localization key and the sprite name are built by appending the tier's
			// name.
			m_LabelMark.text		= Localization.instance.Get("PanelPopupLeagueRank_Label" + MyTier.strName);
			
			m_SpriteMark.spriteName	= "A_LeagueIcon" + MyTier.strName;
		}
	}

	void ClearRankSlots() {
		foreach(GameObject slot in m_listRankSlot) {
			
			DestroyImmediate(slot);
		}
		
		m_listRankSlot.Clear();
	}
	
	void CleaRewardSlots() {
		foreach(GameObject slot in m_listRewardSlot) {
			
			DestroyImmediate(slot);
		}
		
		m_listRewardSlot.Clear();
	}

	void SetRankSlots() { 

		List<CRankingUserData> rankList = RankManager.Instance.GetRankingList(m_rankType);

		if(rankList != null) {
			
			int num = rankList.Count;
			
			for(int i = 0; i < num; i++) {
				
				GameObject slot = MakeSlot(rankList[i], i);
				
				m_listRankSlot.Add(slot);

				// When the player's row is in the list, its values overwrite the own slot filled
				// earlier from MyInfo.
				if(rankList[i].UserPID == AccountManager.Instance.PID) {
					
					SetMyRank(rankList[i].TotalWin, rankList[i].Score, rankList[i].Ranking);
				}
				
			}
		}

		

		// Slot names are zero-padded indices, so name sorting keeps list order, e.g. "009" before
		// "010".
		uiOrgRankSloGrid.sorted	= true;
		uiOrgRankSloGrid.Reposition();

	}

	void SetRewardSlots() {

		// Leagues look up rewards by the player's main league id; other types, or a missing info,
		// use 0.
		int leagueId = 0;

		if( m_rankType == RankingType.League ){
			CRankingInfo info = RankManager.Instance.MyInfo(RankingType.League);
			
			if(info != null) {
				leagueId = info.i32MainLeagueID ;			
			}
		}

		List<RankingRewardInfo> list = RankManager.Instance.GetRankReward(m_rankType, leagueId);

		if(list != null) {
			
			int num = list.Count;
			
			for(int i = 0; i < num; i++) {
				
				GameObject slot = MakeRewardSlot(list[i], i);
				
				m_listRewardSlot.Add(slot);
				
			}
		}
		
		uiOrgRewardSloGrid.sorted	= true;
		uiOrgRewardSloGrid.Reposition();

	}

	GameObject MakeSlot(CRankingUserData info, int nSlotIndex) {

		GameObject						goSlot		= (GameObject)Instantiate(ObjOrgRankSlot);
		
		PanelPopupTotalRankingSlot		cSlot		= goSlot.GetComponent<PanelPopupTotalRankingSlot>();
		
		goSlot.name				= string.Format("{0:000}", nSlotIndex);
		
		Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, goSlot.transform);
		
		cSlot.Play(info);
		
		goSlot.SetActive(true);


		return goSlot;
	}

	GameObject MakeRewardSlot(RankingRewardInfo info, int nSlotIndex) {
		
		GameObject						goSlot		= (GameObject)Instantiate(ObjOrgRewardSlot);
		
		goSlot.SetActive(true);
		PanelPopupChallengeRankingRewardSlot	cSlot		= goSlot.GetComponent<PanelPopupChallengeRankingRewardSlot>();
		
		
		goSlot.name				= string.Format("{0:000}", nSlotIndex);

		cSlot.Play(info);
		
		Utility.SetParentSaveChildLocalTranform(uiOrgRewardSloGrid.transform, goSlot.transform);
		
		return goSlot;
	}

	void UpdateSeasonEndRemainTime( System.TimeSpan remainTime ){
		
		m_lastSeasonEndRemainTime	= remainTime ;

		// Under a day it shows hours and minutes, otherwise days and hours: half a day gives 12
		// and 0, and 3.2 days gives 3 and 4.
		if( remainTime.TotalDays < 1 ){
			labelSeasonEndRemainTime.text	= Localization.instance.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
		}
		else {
			
			labelSeasonEndRemainTime.text	= Localization.instance.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
		}
	}

	void SetMyRank(int nTotalWin, long nScore, int nRanking) {

		
		// Builds a fresh entry from the account's own identity, so the own slot shows the
		// account's name, flag and level with the given wins, score and rank.
		CRankingUserData RankInfo		= new CRankingUserData();
		
		RankInfo.UserUID				= AccountManager.Instance.UID;
		RankInfo.UserPID				= AccountManager.Instance.PID;
		RankInfo.FacebookUID			= AccountManager.Instance.FacebookID;
		
		RankInfo.Level					= (short)AccountManager.Instance.Level;	
		RankInfo.TotalWin				= nTotalWin;
		RankInfo.Score					= nScore;
		RankInfo.Ranking				= nRanking;
		RankInfo.CountryCode			= AccountManager.Instance.CountryCode;
		RankInfo.Nick					= AccountManager.Instance.Name;
		m_RankMySlot.Play(RankInfo);
	}


	IEnumerator UpdateRank(){
		// Requests ranks 1 to 50, then waits one frame before refreshing the countdown and
		// clearing the old slots.
		RankManager.Instance.RequestRankingList(m_rankType, 1, 50);
		
		yield return null ;

		UpdateSeasonEndRemainTime( RankManager.Instance.CurrentSeasonEndTime( m_rankType ) - System.DateTime.Now );

		ClearRankSlots();
		CleaRewardSlots();

		// Reward slots are built before the rank list arrives; rank slots are built only after the
		// wait below.
		SetRewardSlots();
		
		// The loading indicator stays up while the list is polled once per frame.
		m_ObjLoading.SetActive(true);
		
		while(!RankManager.Instance.IsRankingListUpdateComplete(m_rankType)) {
			
			yield return null ;
			
		}
		
		m_ObjLoading.SetActive(false);

		// With MyInfo null the own slot is shown but only filled if the player appears in the rank
		// list.
		m_RankMySlot.gameObject.SetActive(true);
		
		CRankingInfo MyInfo				= RankManager.Instance.MyInfo(m_rankType);

		if(MyInfo != null) {
			
			SetMyRank(MyInfo.TotalWin, MyInfo.Score, MyInfo.Ranking);

			if(m_rankType == RankingType.League) {

				// League id 0 means no league: the mark is hidden and the message shows the stored
				// countdown, split into days and hours or hours and minutes like the label.
				if(MyInfo.i32MainLeagueID == 0) {

					goNoRank.SetActive(true);

					m_LabelNoLeagueMsg.gameObject.SetActive(true);

					m_ObjMark.SetActive(false);

					if( m_lastSeasonEndRemainTime.TotalDays < 1 ){
						
						m_LabelNoLeagueMsg.text = Localization.instance.Get("PanelPopupTotalRanking_NoLeagueMsg2", m_lastSeasonEndRemainTime.Hours, m_lastSeasonEndRemainTime.Minutes);
					}
					else {
						
						m_LabelNoLeagueMsg.text = Localization.instance.Get("PanelPopupTotalRanking_NoLeagueMsg1", m_lastSeasonEndRemainTime.Days, m_lastSeasonEndRemainTime.Hours);
					}

				}else {

					goNoRank.SetActive(false);

					m_LabelNoLeagueMsg.gameObject.SetActive(false);

					m_ObjMark.SetActive(true);

					SetMark(MyInfo.i32MainLeagueID);
				}

			}else if( m_rankType == RankingType.Country && null != texFlag ){

				texFlag.mainTexture	= AccountInfoManager.LoadFlagTexture( AccountManager.Instance.CountryCode );
			}
		}

		
		// Rank slots come last, so a matching list row overrides the own slot filled above.
		SetRankSlots() ;
		
	}
}
