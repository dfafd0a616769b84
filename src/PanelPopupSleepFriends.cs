/*
 * Lists Facebook friends who have been inactive long enough and can still receive a feed, each as
 * a PanelPopupSleepFriendSlot. It also shows the reward amount for inviting them back. The list is
 * rebuilt every time the popup comes in and destroyed when it goes out. Slots remove themselves
 * through DeleteFriendSlot after a successful feed.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupSleepFriends : UIPopupPanel
{
    public GameObject sleepFriendsOriginalSlot = null;
    public UIGrid sleepFriendsUiGrid = null;
    public UILabel labelRewardDescription = null;       // 보상내용 텍스트
    public UILabel labelRewardAmount = null;            // 보상량 텍스트

    private List<GameObject> m_listFriendSlot = new List<GameObject>();
    
    
    private void Awake()
    {
        sleepFriendsOriginalSlot.SetActive(false);
    }
    
    protected override void OnIn(bool isFirstCall)
    {
        List<FriendInfo> targetListInfo = FriendManager.Instance.FriendInfos;
        List<FriendInfo> sleepListInfo = new List<FriendInfo>();
        
        for (int i = 0; i < targetListInfo.Count; i++)
        {
            FriendInfo info = targetListInfo[i];
            if (info.friendType != CommonDefine.FriendType.FacebookFriend)
            {
                continue;
            }
            
            // A friend is kept when the days since last login, fractions included, are at least
            // SleepUserDayCount. With a count of 7, a login 10 days ago is kept and one 3 days ago
            // is skipped.
            if ((System.DateTime.Now - info.lastLoginTime).TotalDays < ShardConfigInfo.Instance.SleepUserDayCount)
            {
                continue;
            }
            
            if (false == FacebookManager.Instance.CanFeedToFriend(info.facebookId))
            {
                continue;
            }
            
            sleepListInfo.Add(info);
        }
        
        UpdateFriendList(sleepListInfo);
        UpdateRewardInfo();
    }
    
    protected override void OnOut()
    {
        ClearFriendSlot();
    }

    /// <summary>
    /// Finds the first slot whose name matches, which is a facebookId set by the slot. An unknown
    /// name does nothing.
    /// </summary>
    public void DeleteFriendSlot(string slotName)
    {
        GameObject findGameObject = null;
        foreach (GameObject obj in m_listFriendSlot)
        {
            if (obj.name == slotName)
            {
                findGameObject = obj;
                break;
            }
        }
        
        if (null != findGameObject)
        {
            m_listFriendSlot.Remove(findGameObject);
            // The slot is removed from the list before destruction, so ClearFriendSlot never meets
            // a destroyed object. The grid then closes the gap.
            DestroyImmediate(findGameObject);
            sleepFriendsUiGrid.Reposition();
        }
    }

    #region Init

    private void UpdateFriendList(List<FriendInfo> listInfo)
    {
        // 일단 현재 슬롯을 모두 지우고
        ClearFriendSlot();
        
        foreach (FriendInfo info in listInfo)
        {
            MakeFriendsSlot(info);
        }

        // Unsorted, so the grid keeps the order in which slots were added, which is the filtered
        // friend-list order.
        sleepFriendsUiGrid.sorted = false;
        sleepFriendsUiGrid.Reposition();
    }
    
    private void UpdateRewardInfo()
    {
        // The returned reward info is used directly, so an entry for this reward type must exist.
        int rewardCost = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteQuiescenceFriends).rewardCost;
        labelRewardDescription.text = Localization.instance.Get("PanelSleepFriends_LabelRewardTxt", rewardCost);
        labelRewardAmount.text = Localization.instance.Get("NumberX", rewardCost);
    }

    private void ClearFriendSlot()
    {
        foreach (GameObject obj in m_listFriendSlot)
        {
            DestroyImmediate(obj);
        }
        
        m_listFriendSlot.Clear();
    }
    
    private void MakeFriendsSlot(FriendInfo info)
    {
        GameObject obj = (GameObject)Instantiate(sleepFriendsOriginalSlot);
        obj.SetActive(true);
        
        PanelPopupSleepFriendSlot slot = obj.GetComponent<PanelPopupSleepFriendSlot>();
        
        Utility.SetParentSaveChildLocalTranform(sleepFriendsUiGrid.transform, obj.transform);
        slot.Play(info, this);
        
        m_listFriendSlot.Add(obj);
    }
    
    #endregion
}
