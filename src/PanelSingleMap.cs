/*
 * Draws the weekly challenge map as a vertical list of stage slots and keeps the player's progress
 * shown on it. When the panel comes in it reads the server-update flag, then subscribes to changes
 * of it, and unsubscribes on the way out. Each time the update flag turns false, SetMap rebuilds
 * everything. SetMap clears and recreates friend markers, fills each stage from the challenge list
 * and the saved states, and marks the current stage or the all-clear finish. It then schedules
 * UpdateScroll to move the scroll bar to the player's position. A refresh of the remaining-time
 * label runs every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MelmeRen;

public class PanelSingleMap : UIPopupPanel 
{
	/// <summary>
	/// Fixed at 50 slots, and SetMap indexes it by challenge position, so the challenge list may
	/// hold at most 50 entries.
	/// </summary>
	public SingleStage[]	m_arrStage = new SingleStage[50];
	
	public GameObject		m_ObjMapBack;
	
	public UILabel			m_labelUpdateTime;
	public GameObject		m_ObjUpdateServerMsg;
	
	public UIScrollBar		m_UIScrollBar;
	
	/// <summary>
	/// Static, so it reflects whichever instance was enabled or disabled last.
	/// </summary>
	private static bool m_bIsPopup = false;
	
	public PanelSingleRewardBox	m_tfRewardBox; //일자 보상 박스
	
	public Transform		m_tfOrgMyProfile;
	public Transform		m_tfOrgCurPosEffect;
	public Transform		m_tfOrgFriendProfile;
	
	List<GameObject>		m_listFriendSlot = new List<GameObject>();
	
	public AudioClip		RewardBoxAudioClip;
	
	/// <summary>
	/// Number of challenges on the map, set by SetMap and read by UpdateScroll and SetMyProfile.
	/// </summary>
	private int				m_nMapCount		= 0;
	/// <summary>
	/// Number of saved challenge states at the last SetMap, used by UpdateScroll to find how far
	/// the player has got.
	/// </summary>
	private int				m_nStateCount	= 0;
	
	/// <summary>
	/// Last remaining-seconds value written to the label, so the text is rebuilt only when the
	/// whole-second value changes.
	/// </summary>
	private int			m_lastUpdateTime = 0;
	
	/// <summary>
	/// Static flag that SetMap reads once on an all-clear map to open the clear popup, then resets
	/// to false.
	/// </summary>
	public static bool _bClearGame = false;
	
	
	public static bool IsPopup { get { return m_bIsPopup; } }
	
	private void Awake()
	{
		 UIEventListener.Get(m_ObjMapBack).onClick		= OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		// 서버 업데이트
		NotifyUpdateServer(WeeklyChallengeInfo.Instance.bIsUpdateServer);
		// The current flag is applied before subscribing, so a map is built at once when no update
		// is running.
		WeeklyChallengeInfo.Instance.AddNotifyUpdateServerDelegate(NotifyUpdateServer);
	}
	
	protected override void OnUpdate()
	{
		UpdateRemainTime();
	}
	
	protected override void OnOut()
	{
		// Matches the subscription in OnIn, so a panel that has gone out no longer rebuilds on
		// server notifications.
		WeeklyChallengeInfo.Instance.DeleteNotifyUpdateServerDelegate(NotifyUpdateServer);
	}
	
	void OnEnable() { m_bIsPopup = true; }
	void OnDisable() { m_bIsPopup = false; }
	
	private void UpdateRemainTime()
    {
		int remainTime = (int)WeeklyChallengeInfo.Instance.NextUpdateRemainTime;
		
		// At zero the label is rewritten with zeros on every frame, and m_lastUpdateTime is left
		// unchanged.
		if(remainTime == 0)
		{
			m_labelUpdateTime.text = Localization.instance.Get("PanelMyInfo_Weekly_RemainTime", 0, 0, 0, 0);
			return;
		}
        		
		if(m_lastUpdateTime != remainTime)
		{
			// Example: 93784 seconds gives 1 day (86400), then 7384 left gives 2 hours, 184
			// seconds past the hour gives 3 minutes and 4 seconds.
			int remainTime_day 	=	remainTime / (24 * 60 * 60);
			int remainTime_hour	=	(remainTime % (24 * 60 * 60)) / (60 * 60);
			int remainTime_min	=	(remainTime % (60 * 60)) / 60;
			int remainTime_sec	=	remainTime % 60;
			
			m_labelUpdateTime.text = Localization.instance.Get("PanelMyInfo_Weekly_RemainTime", remainTime_day, remainTime_hour, remainTime_min, remainTime_sec);
			m_lastUpdateTime = remainTime;
		}
    }
	
	private void SetMap()
	{
		// Old friend slots must go before this pass creates new ones, or markers from the previous
		// build would remain.
		CleaFriendSlots();
		List<CNetWeeklyChallenge> listWeeklyChallengeInfo = WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo;
		m_nMapCount	= listWeeklyChallengeInfo.Count;
		
		// States are taken to cover the first nStateCount challenges in list order; that count
		// decides which stage is current.
		int nStateCount = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count;
		
		//깃발 표시
		SetMyProfile(nStateCount);
				
		//스테이지 표시
		for(int i = 0; i < m_nMapCount; ++i)
		{
			List<CNetWeeklyChallengeFriendState> listFriend = WeeklyChallengeInfo.Instance.GetFriendState(listWeeklyChallengeInfo[i].i32ChallengeID);
			
			if(listFriend != null && listFriend.Count > 0)
			{
				MakeFriendSlot(listFriend, i);
			}
			
			m_arrStage[i].SetInfo(listWeeklyChallengeInfo[i], this);
			
			// Only stages the player has reached get a state; a missing state for a reached stage
			// leaves that stage without one.
			if(i < nStateCount)
			{
				CNetWeeklyChallengeState netWeeklyChallengeState = WeeklyChallengeInfo.Instance.GetState(listWeeklyChallengeInfo[i].i32ChallengeID);
				
				if(netWeeklyChallengeState != null)
					m_arrStage[i].SetState(netWeeklyChallengeState);
			}
		}
		
		// Fewer states than stages means the stage at index nStateCount is the one being played,
		// and it gets a fresh uncleared, unrewarded state.
		if(nStateCount < m_nMapCount)
		{
			//처음일 때
			CNetWeeklyChallengeState netWeeklyChallengeState = new CNetWeeklyChallengeState();
			netWeeklyChallengeState.i32ChallengeID = listWeeklyChallengeInfo[nStateCount].i32ChallengeID;
			netWeeklyChallengeState.bIsClear = false;
			netWeeklyChallengeState.bIsRecvReward = false;
			m_arrStage[nStateCount].SetState(netWeeklyChallengeState);
		}
		else if(nStateCount > 0 && nStateCount <= m_nMapCount) //기지개 모두 클리어 했을 때 브론즈 같은 것을 보상 받아 마지막 한 기지개만 남았을 때는 nStateCount == m_nMapCount가 될 수 있다.
			//마지막 기지개에서 끝났을 때
		{
			//모두 클리어 했으니 이펙트 표시
			m_arrStage[nStateCount - 1].SetAllClearLastStage();
			
			if(_bClearGame == true)
			{
				CRankingInfo info = RankManager.Instance.MyInfo(RankingType.Single);
				if(info != null)
				{
					// The same clear text is used either way; a ranking reward only changes which
					// popup opens.
					if(info.RankingReward.Type == RewardType.Null)
					{
						string strText = Localization.instance.Get("PanelSingleMap_ClearPopup", info.Ranking);
						PopupUI.Instance.OpenCongratulations(strText);						
					}
					else
					{
						string strText = Localization.instance.Get("PanelSingleMap_ClearPopup", info.Ranking);
						PopupUI.Instance.OpenChallengeAllClearRewardBox(info.RankingReward.Type, info.RankingReward.Key, info.RankingReward.Value, strText);
					}
				}
				_bClearGame = false;
			}
		}
		
		m_nStateCount = nStateCount;
		
		// Cancelling first leaves only one scroll update pending when SetMap runs several times
		// within 0.1 seconds.
		if(IsInvoking("UpdateScroll"))
		{
			CancelInvoke("UpdateScroll");
		}
		Invoke("UpdateScroll", 0.1f);
	}
	
	private void UpdateScroll()
	{
		/*****************
		//스크롤 조정하는 방법
		
		기본적으로는
		
		1 - (스크롤 진행정도 / 스크롤 전체 크기)
		
		식으로 하면 편한데
		
		스크롤 진행정도는 일단 스크롤 전체 크기에서 첫 번째 기지개부터 마지막 기지개까지의 길이를 뺀 값이고
		기지개의 길이 또한 전체 길이의 일부면서 개수에 따라 크기가 변한다. 
		
		그렇기 때문에 1 - (스크롤 진행정도 / 스크롤 전체 크기) 식으로는 구할 수 없으며
		
		스크롤 진행정도만 따로 구해서 전체 크기로 나눠서 ScrollBar Value에 넣어줘도 좋은데 그렇게 하려면 기지개의 위치값을 이용해서 따로 구해줘야 한다.
		
		
		*****************/
		
		if (m_nStateCount >= m_nMapCount - 1)
		{
			m_UIScrollBar.scrollValue = 0.0f;
		}
		else if (m_nStateCount > 5) // 원래는 3인데 5로 했다~. 숫자는 임의~
		{
			// Example with stages 100 apart on y from 0, 20 stages and a state count of 8: full
			// 1900, current 1900-800=1100, start 300, so the value is 1100/1900+300/1900 ≈ 0.74.
			float fFullValue = m_arrStage[m_nMapCount - 1].transform.position.y - m_arrStage[0].transform.position.y;
			float CurValue = m_arrStage[m_nMapCount - 1].transform.position.y - m_arrStage[m_nStateCount].transform.position.y;
			float StartValue = m_arrStage[3].transform.position.y - m_arrStage[0].transform.position.y;
			
			m_UIScrollBar.scrollValue = CurValue / fFullValue + StartValue / fFullValue;
			m_UIScrollBar.ForceUpdate();
		}
		else
		{
			m_UIScrollBar.scrollValue = 1.0f;
		}
	}
	
	public Transform GetMyProfileTransform()
	{
		return m_tfOrgMyProfile;
	}
	
	public Transform GetFriendProfileTransform()
	{
		return m_tfOrgFriendProfile;
	}
	
	public void SetMyProfile(int StateCount)
	{
		// The profile is always shown, but the picture and the position effect are set only while
		// an uncleared stage remains.
		m_tfOrgMyProfile.gameObject.SetActive(true);
		
		if(StateCount < m_nMapCount)
		{
			m_tfOrgCurPosEffect.gameObject.SetActive(true);
			
			UITexture tex = m_tfOrgMyProfile.GetComponentInChildren<UITexture>();
			tex.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else
		{
			m_tfOrgCurPosEffect.gameObject.SetActive(false);	
		}
	}
	
	public void SetPosMyProfile(Vector3 vtPos)
	{
		// Moves happen only while the object is active, so once SetMyProfile hides the effect
		// after an all-clear, stage calls leave it where it is.
		if(null != m_tfOrgMyProfile && m_tfOrgMyProfile.gameObject.activeSelf)
		{
			m_tfOrgMyProfile.position				= vtPos;
		}
	}
	
	public void SetCurPosEffect(Vector3 vtPos)
	{
		if(null != m_tfOrgCurPosEffect && m_tfOrgCurPosEffect.gameObject.activeSelf)
		{
			m_tfOrgCurPosEffect.position			= vtPos;
		}
	}
	
	public void OnShowRewardBox(Transform tfTransform, WeeklyRewardInfo pWeeklyRewardInfo)
	{
		// A single reward box is reused: each call reparents it under the given stage and sets its
		// position to (0, 0, -50) on that parent.
		m_tfRewardBox.gameObject.SetActive(true);
		
		m_tfRewardBox.SetInfo(pWeeklyRewardInfo);
		m_tfRewardBox.transform.parent = tfTransform;
		m_tfRewardBox.transform.localPosition = new Vector3(0.0f, 0.0f, -50.0f);
	}
	
	public void OnHideRewardBox()
	{
		m_tfRewardBox.gameObject.SetActive(false);
	}
	
    public void RewardBoxAudioPlay()
    {
		AudioManager.Instance.PlayAudioClip(RewardBoxAudioClip, AudioType.Effect);
    }

    private void NotifyUpdateServer(bool IsUpdate)
    {
 		// The map is rebuilt only when the message object is assigned, because SetMap is called
 		// inside this check.
 		if (null != m_ObjUpdateServerMsg)
        {
            m_ObjUpdateServerMsg.SetActive(IsUpdate);

            if (IsUpdate == false)
            {
                SetMap();
            }
        }
    }
	
	private void CleaFriendSlots()
	{
		foreach(GameObject obj in m_listFriendSlot)
		{
			// DestroyImmediate removes the slots before the new ones from the same SetMap pass are
			// created.
			DestroyImmediate(obj);			
		}
		
		m_listFriendSlot.Clear();
	}
	
	private void MakeFriendSlot(List<CNetWeeklyChallengeFriendState> info, int nSlotIndex)
	{
		GameObject slot = (GameObject)GameObject.Instantiate(m_tfOrgFriendProfile.gameObject);
		SingleFriends singleFriend = slot.GetComponent<SingleFriends>();
		
		// The index is zero-padded to three digits, so index 7 gives "Friend007".
		slot.name = string.Format("Friend{0:000}", nSlotIndex);
		
		// The clone is placed under the stage's profile anchor, and its local transform is kept.
		Utility.SetParentSaveChildLocalTranform(m_arrStage[nSlotIndex].GetProfileTransform() ,slot.transform);
		// Only the first entry's ID is checked. On the current challenge the marker is shifted 32
		// units on x; everywhere else it sits at the anchor's origin.
		if(info[0].i32ChallengeID == WeeklyChallengeInfo.Instance.CurChallengeID)
		{
			slot.transform.localPosition = new Vector3(32,0,0);
		}
		else
		{
			slot.transform.localPosition = Vector3.zero;
		}
		
		singleFriend.SetFriend(info);
		slot.SetActive(true);		
		m_listFriendSlot.Add(slot);
	}
	
	private void OnClickFunction(GameObject go)
	{
		if(go == m_ObjMapBack)
		{
			// A tap on the map background closes any open friend list.
			SingleFriends.CloseFriendList();
		}
	}
	
	private void CallbackMyRank()
	{
	}
}
