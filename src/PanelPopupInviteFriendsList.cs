/*
 * Lists up to 50 invitable friends as slots cloned from a hidden template under a grid, and sends
 * invites either in bulk or through each slot. Opening the popup rebuilds the list and the
 * daily-invite label, and closing it destroys the slots. While the popup is open, OnUpdate reports
 * changes in the invite count to OmniataManager and refreshes the label when the daily count
 * changes. Both happen only when the shard config allows invite rewards. After a successful invite
 * the list is rebuilt, and duplicate IDs trigger a name lookup that ends in an already-invited
 * popup.
 */
using UnityEngine;
using System.Collections.Generic;


public class PanelPopupInviteFriendsList : UIPopupPanel
{
	/// <summary>
	/// Both the slot list and the bulk invite use this cap to pick a window of friends of the same
	/// size.
	/// </summary>
	private const int MaxInviteFriendSlotCount = 50; // UIPanel 최적화를 위하여

	public UILabel labelInviteMsg;
	public GameObject btnAllFriendInvite;
	public GameObject inviteFriendOriginalSlot;
	public UIGrid inviteFriendUiGrid;


	private List<GameObject> m_listInviteFriendSlots = new List<GameObject>();
	/// <summary>
	/// Holds the last daily count shown in the label; it is compared each frame so the label is
	/// rebuilt only when the count changes.
	/// </summary>
	private int m_nOldDailyInviteCnt;

	/// <summary>
	/// Holds the last InviteFriendCount reported; it starts at 0, so a nonzero count is reported on
	/// the first update that gets past the config check.
	/// </summary>
	private int m_invitedCount;


	protected override void OnIn(bool isFirstCall)
	{
		if(true == isFirstCall)
		{			
			UIEventListener.Get(btnAllFriendInvite).onClick = OnClickFunction;

			inviteFriendOriginalSlot.SetActive(false);
		}

		UpdateInviteFriendList();
		UpdateDailyInviteCnt();
	}
	
	protected override void OnOut()
	{
		ClearInviteFriendSlot();
	}
	
	protected override void OnUpdate()
	{
		if(false == ShardConfigInfo.Instance.CanRecvFacebookInviteReward)
		{
			return;
		}

		#region OmniataManager

		if (m_invitedCount != AccountManager.Instance.InviteFriendCount)
		{
			m_invitedCount = AccountManager.Instance.InviteFriendCount;
			int succeed = AccountManager.Instance.InviteFriendCount;
			int overlapped = AccountManager.Instance.InvitedFriendList.Count;
			OmniataManager.OmniataManager.Instance.OmInvite(succeed, overlapped);
		}

		#endregion
		if(m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt)
		{
			UpdateDailyInviteCnt();
		}
	}

	void UpdateDailyInviteCnt()
	{
		m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;
		labelInviteMsg.text = Localization.instance.Get("PanelPlaywithFriends_RewardChip", ShardConfigInfo.Instance.InviteRewardChip, m_nOldDailyInviteCnt, ShardConfigInfo.Instance.MaxDailyInviteCnt);
	}


	void OnClickFunction(GameObject go)
	{
		if(go == btnAllFriendInvite)
		{
			InviteAllFriend();
		}
	}

	void InviteAllFriend()
	{
		// GetRange over the full count copies the list, so later changes to the manager's list do
		// not affect this loop.
		List<FacebookInvitableFriend> listFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

		int nStartIndex = 0;
		int nCount = listFriend.Count;

		if(listFriend.Count > MaxInviteFriendSlotCount)
		{
			// With more friends than the cap, a random contiguous window of 50 is taken. For 120
			// friends, Random.Range(0, 71) gives a start from 0 to 70, and nCount = start + 50
			// ends the loop at index 119 at most.
			nStartIndex = Random.Range(0, listFriend.Count - MaxInviteFriendSlotCount + 1);
			nCount = MaxInviteFriendSlotCount + nStartIndex;
		}

		List<string> listInviteID = new List<string>();
		for(int i = nStartIndex ; i < nCount ; i++)
		{
			listInviteID.Add(listFriend[i].inviteToken);
		}

		// Nothing is sent when there are no invitable friends.
		if(0 < listInviteID.Count)
		{
			FacebookManager.Instance.InviteFriend(Localization.instance.Get("FacebookInvite_Message1"), listInviteID.ToArray(), OnInviteFriendComplete);
		}
	}

	void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
	{
		if(true == success)
		{
			UpdateInviteFriendList();

			// 중복 페이스북 ID 체크
			if(listOverlapFacebookIDs.Count > 0)
			{
				// Blocks input for up to 7 seconds while names are fetched;
				// GetOverlapInviteUserName closes the block.
				PopupUI.Instance.OpenTouchDefence(7.0f);

				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
			}
			// 보상 다 받음
            else if( AccountManager.Instance.InviteFriendCount >= 21)
            {
                PopupUI.Instance.OpenMaxInvite();
            }
		}
	}

	void GetOverlapInviteUserName(bool success, List<string> strNames)
	{
		PopupUI.Instance.CloseTouchDefence();

		if(true == success)
		{
			PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
		}
	}

	public void DeleteInviteFriendSlot(string slotName)
	{
		GameObject findSlot = null;
		foreach(GameObject go in m_listInviteFriendSlots)
		{
			if(go.name == slotName)
			{
				findSlot = go;
				break;
			}
		}

		if(null != findSlot)
		{
			m_listInviteFriendSlots.Remove(findSlot);

			// DestroyImmediate removes the slot before Reposition, so the grid lays out without
			// it.
			DestroyImmediate(findSlot);

			inviteFriendUiGrid.Reposition();
		}
	}

	void UpdateInviteFriendList()
	{
		ClearInviteFriendSlot();
		
		List<FacebookInvitableFriend> listFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

		int nStartIndex = 0;
		int nCount = listFriend.Count;

		if(listFriend.Count > MaxInviteFriendSlotCount)
		{
			nStartIndex = Random.Range(0, listFriend.Count - MaxInviteFriendSlotCount + 1);
			nCount = MaxInviteFriendSlotCount + nStartIndex;
		}

		for(int i = nStartIndex ; i < nCount ; i++)
		{
			MakeInviteFriendSlot(listFriend[i]);
		}

		inviteFriendUiGrid.sorted = true;
		inviteFriendUiGrid.Reposition();
	}

	void ClearInviteFriendSlot()
	{
		foreach(GameObject go in m_listInviteFriendSlots)
		{
			DestroyImmediate(go);
		}

		m_listInviteFriendSlots.Clear();
	}

	void MakeInviteFriendSlot(FacebookInvitableFriend info)
	{
		GameObject slot = (GameObject)Instantiate(inviteFriendOriginalSlot);
		slot.SetActive(true);

		PanelPopupInviteFriendsListInviteSlot slotScript = slot.GetComponent<PanelPopupInviteFriendsListInviteSlot>();

		Utility.SetParentSaveChildLocalTranform(inviteFriendUiGrid.transform, slot.transform);
		
		slotScript.Play(info, this);
		m_listInviteFriendSlots.Add(slot);
	}
}
