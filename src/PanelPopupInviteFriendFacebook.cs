/*
 * Facebook invite popup that lists up to 50 invitable friends as checkbox slots, all selected once
 * the list is built, and sends the selected ones an invite. Opening builds the reward slots when
 * invite rewards are enabled and starts a coroutine that adds friend slots one per frame. Closing
 * stops that coroutine and destroys every slot, so the next open starts empty. After a successful
 * invite the popup closes and then either lists friends who already had a pending request or, when
 * the invite count has reached 21, shows the max-invite notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BowlingKingCommon.TS_API;
using Facebook.MiniJSON;
using MelmeRen;

public class PanelPopupInviteFriendFacebook : UIPopupPanel {
    private const int MaxInviteFriendSlotCount = 50;

    public GameObject goInviteCountLabel = null;
    public GameObject goInviteCountLabelNoReward = null;
	public UILabel lblInviteCount = null;
	public UILabel lblInviteFacebookCount = null;
	public GameObject rewardOriginalSlot = null;
	public UIGrid rewardUiGrid = null;
	public GameObject friendOriginalSlot = null;
	public UIGrid friendUiGrid = null;
	public GameObject btnSelectAll = null;
	public UICheckbox checkboxSelectAll = null;
	public GameObject btnInvite = null;

	private int m_invitedCount;
	private List<GameObject> m_listFriendSlots = new List<GameObject>();
    private List<GameObject> m_listRewardSlots = new List<GameObject>();

    protected override void OnIn(bool isFirstCall)
    {
		// Assigning with = replaces any earlier handler, so registering again on each open does
		// not stack calls.
		UIEventListener.Get(btnSelectAll).onClick = OnClickFunction;
		UIEventListener.Get(btnInvite).onClick = OnClickFunction;
		
		if (isFirstCall)
		{
			// The template slots stay inactive; only their clones are shown.
			rewardOriginalSlot.SetActive(false);
			friendOriginalSlot.SetActive(false);
		}

        bool bEnabledInviteFriendsReward = ShardConfigInfo.Instance.CanRecvFacebookInviteReward;
        goInviteCountLabel.SetActive(bEnabledInviteFriendsReward);
        goInviteCountLabelNoReward.SetActive(!bEnabledInviteFriendsReward);
        if (bEnabledInviteFriendsReward)
        {
            m_invitedCount = AccountManager.Instance.InviteFriendCount;
		    UpdateInviteFriendCount();
		    UpdateReward();
        }

		StartCoroutine(UpdateFriendList());
	}

	protected override void OnOut()
	{
		// Stopping the coroutine first keeps it from adding friend slots after the lists are
		// cleared.
		StopAllCoroutines();
		
		ClearRewardSlot();
		ClearFriendSlot();
	}
	
	public void CheckSelectAll()
	{
		bool bIsSlotAllCheck = true;
		// The checkbox is set only when every slot is selected; an empty list counts as all
		// selected.
		foreach(GameObject slot in m_listFriendSlots)
		{
			if( false == slot.GetComponent<PanelPopupInviteFriendFacebookSlot>().IsSelected)
			{
				bIsSlotAllCheck = false;
			}
		}
		
		checkboxSelectAll.isChecked = bIsSlotAllCheck;
	}

	void OnClickFunction(GameObject go)
	{
		if (btnSelectAll == go)
		{
			SelectAll(checkboxSelectAll.isChecked);
		}
		else if(btnInvite == go)
        {
            List<string> inviteIds = new List<string>();
            foreach (GameObject slot in m_listFriendSlots)
            {
                PanelPopupInviteFriendFacebookSlot script = slot.GetComponent<PanelPopupInviteFriendFacebookSlot>();
                // Only selected slots contribute, and nothing is sent when none are selected.
                if (script.IsSelected) inviteIds.Add(script.InviteToken);
            }

            if (inviteIds.Count > 0)
            {
                FacebookManager.Instance.InviteFriend(Localization.instance.Get("FacebookInvite_Message1"), inviteIds.ToArray(), OnInviteFriendComplete);
            }
		}
	}

    void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        if (success)
        {
			Out();
			
			if(listOverlapFacebookIDs.Count > 0)
			{
				// 요청을 보냈으나 이미 요청보내 응답대기중인 친구가 있는 경우...
				PopupUI.Instance.OpenTouchDefence(7.0f);
				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
			}
			else if(AccountManager.Instance.InviteFriendCount >=21 )
			{
				PopupUI.Instance.OpenMaxInvite();
			}
		}
	}
	
	void GetOverlapInviteUserName( bool success, List<string> strNames )
	{
		PopupUI.Instance.CloseTouchDefence();
		if( success == true )
		{
			PopupUI.Instance.OpenAlreadyInvitedFriendsList( strNames );
		}
    }

    private void UpdateInviteFriendCount()
    {
        lblInviteCount.text = Localization.instance.Get("PlayWithFriends_InvitedCount", Localization.instance.Get("Number", m_invitedCount));
        lblInviteFacebookCount.text = Localization.instance.Get("PlayWithFriends_InvitedFacebookCount", FacebookManager.Instance.AppFriendList.Count);
	}

	private IEnumerator UpdateFriendList()
	{
        ClearFriendSlot();

		yield return null;

        // GetRange over the full length makes a shallow copy, so changes to the manager's list
        // during the yields below do not affect this loop.
        List<FacebookInvitableFriend> listNoAppFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        int startIdx = 0;
        int nCount = listNoAppFriend.Count;
        // With more than 50 friends, a random window of 50 is shown. For 80 friends startIdx falls
        // in 0 to 30, because the max of Random.Range for ints is exclusive, hence the +1. A
        // startIdx of 12 shows friends 12 through 61.
        if (nCount > MaxInviteFriendSlotCount)
        {
            startIdx = Random.Range(0, listNoAppFriend.Count - MaxInviteFriendSlotCount + 1);
            // nCount becomes the end index of the window, not a count.
            nCount = MaxInviteFriendSlotCount + startIdx;
        }

        yield return null;

        friendUiGrid.sorted = false;
        // One slot is added per frame, and the grid is repositioned after each, so a long list is
        // not built in a single frame.
        for (int i = startIdx; i < nCount; ++i)
        {
            MakeFriendSlot(listNoAppFriend[i]);
            friendUiGrid.Reposition();
            yield return null;
        }

        // After the list is complete, every friend starts selected.
        checkboxSelectAll.isChecked = true;
        SelectAll(checkboxSelectAll.isChecked);
    }

    private void UpdateReward()
    {
        ClearRewardSlot();

        // Six fixed reward tiers are added, and the grid is sorted before repositioning.
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_3), false);
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_5), false);
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_10), false);
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_20), false);
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_30), false);
        MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_40), false);

        rewardUiGrid.sorted = true;
        rewardUiGrid.Reposition();
    }

    private void ClearFriendSlot()
    {
        foreach (GameObject slot in m_listFriendSlots)
        {
            // DestroyImmediate removes the slot at once instead of at the end of the frame, so a
            // Reposition in the same frame no longer sees it.
            DestroyImmediate(slot);
        }
        m_listFriendSlots.Clear();
    }

    private void ClearRewardSlot()
    {
        foreach (GameObject slot in m_listRewardSlots)
        {
            DestroyImmediate(slot);
        }
        m_listRewardSlots.Clear();
    }
	
	private void MakeFriendSlot(FacebookInvitableFriend info)
    {
        GameObject goSlot = Instantiate(friendOriginalSlot) as GameObject;
        goSlot.SetActive(true);

		PanelPopupInviteFriendFacebookSlot script = goSlot.GetComponent<PanelPopupInviteFriendFacebookSlot>();
        // Parenting under the grid keeps the clone's local transform so the grid can lay it out.
        Utility.SetParentSaveChildLocalTranform(friendUiGrid.transform, goSlot.transform);

		script.Play(info, this);

		m_listFriendSlots.Add(goSlot);
	}

    private void MakeRewardSlot(AccountRewardInfo info, bool isAppFriendReward)
    {
        GameObject goSlot = Instantiate(rewardOriginalSlot) as GameObject;
        goSlot.SetActive(true);

        PanelPlayWithFriendsInviteFriendsRewardSlot script = goSlot.GetComponent<PanelPlayWithFriendsInviteFriendsRewardSlot>();
        Utility.SetParentSaveChildLocalTranform(rewardUiGrid.transform, goSlot.transform);

        script.Play(info, isAppFriendReward);

        m_listRewardSlots.Add(goSlot);
	}

	private void SelectAll(bool select)
	{
		foreach(GameObject slot in m_listFriendSlots)
		{
			slot.GetComponent<PanelPopupInviteFriendFacebookSlot>().SetCheckbox(select);
		}
	}
}
