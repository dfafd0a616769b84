/*
 * Shows the single ranking in pages of 20 rows under three tabs: global, local (the Country
 * ranking) and friends. It also shows the player's score and rank, the time left in the season and
 * the reward the player's rank earns. SelectTap maps the tab to a RankingType and starts
 * UpdateRank, which asks RankManager for one page, waits until the list is complete, and then
 * rebuilds the grid from row clones and prev and next button clones. Every clone is kept in
 * m_listSlot so that ClearSlot can destroy it. Update rewrites the remaining-time label when its
 * hour or minute changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MelmeRen;
using System;

public class PanelPopupLeagueRankSingle : MonoBehaviour
{
    /// <summary>
    /// Rows per page. Page n asks for ranks (n-1)*20+1 to n*20, e.g. page 2 asks for ranks 21 to
    /// 40.
    /// </summary>
    private const int RankingSlotCountPerPage   = 20;

    /// <summary>
    /// Names given to the cloned page buttons. OnClickFunction matches the clones by these names,
    /// since they are not the btnPrev and btnNext objects. The 0000 and 9999 prefixes place them
    /// before and after the rows named by padded rank.
    /// </summary>
    private const string PrevBtnName = "0000LFPrev";
    private const string NextBtnName = "9999LFNext";

    private enum TapType
    {
        None,
        Global,
        Local,
        Friends,
    }

    public GameObject       btnTapGlobal;
    public GameObject       btnTapLocal;
    public GameObject       btnTapFriends;

    public UICheckbox       checkboxGlobal;
    public UICheckbox       checkboxLocal;
    public UICheckbox       checkboxFriends;

    public UILabel          labelTotalScore;
    public UILabel          labelRanking;
    public UILabel          labelEndRemainTime;

    public GameObject       goEndReward;
    public GameObject       goNoEndRewardLabel;

    public GameObject       goRewardChip;
    public GameObject       goRewardCash;
    public GameObject       goRewardTicket;
    public GameObject       goRewardItem;
    public UILabel          labelRewardChip;

    public UIDraggablePanel     draggablePanel;
    public UIGrid               uiGrid;
    public GameObject           originalSlot;
    public GameObject           btnPrev;
    public GameObject           btnNext;

    public PanelSingleRankFriendProfile panelRankFriendProfile;

    private RankingType             m_rankType;

    private TapType                         m_tap;
    private List<GameObject>                m_listSlot = new List<GameObject>();
    private int                             m_pageNumber;
    private bool                            m_isListContainsMe;
    /// <summary>
    /// Value last written to the label and compared in Update. It starts at zero, so Update does
    /// nothing until UpdateRank writes a first value.
    /// </summary>
    private System.TimeSpan                 m_lastSeasonEndRemainTime;

    private void Awake()
    {
        UIEventListener.Get(btnTapGlobal).onClick       = this.OnClickFunction;
        UIEventListener.Get(btnTapLocal).onClick        = this.OnClickFunction;
        UIEventListener.Get(btnTapFriends).onClick      = this.OnClickFunction;
    }

    private void OnEnable()
    {
        originalSlot.SetActive(false);

        btnPrev.SetActive(false);
        btnNext.SetActive(false);
    }

    private void OnDisable()
    {
        StopAllCoroutines();
        // Cancels a pending UpdateRank and destroys all cloned rows and buttons, so the next Play
        // starts from an empty grid.
        ClearSlot();
    }

    private void Update()
    {
        System.TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now;
        // Acts only while the season has not ended and the time has gone down since the last
        // write. The label is rewritten only when the hour or minute part changes, e.g. 1:05:30 to
        // 1:05:29 does nothing, while 1:05:00 to 1:04:59 rewrites it.
        if (remainTime.TotalMilliseconds >= 0d && remainTime < m_lastSeasonEndRemainTime)
        {
            if (remainTime.Hours != m_lastSeasonEndRemainTime.Hours
                ||  remainTime.Minutes != m_lastSeasonEndRemainTime.Minutes)
            {
                UpdateSeasonEndRemainTime(remainTime);
            }
        }
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnTapGlobal)
        {
            SelectTap(TapType.Global);
        }
        else if(go == btnTapLocal)
        {
            SelectTap(TapType.Local);
        }
        else if(go == btnTapFriends)
        {
            SelectTap(TapType.Friends);
        }
        else if(go.name == PrevBtnName) 
        {
            PagePrev();
        }
        else if(go.name == NextBtnName) 
        {
            PageNext();
        }
    }

    public void Play()
    {
        // Reset to None so SelectTap(Global) runs even when Global was the last tab.
        m_tap = TapType.None;
        m_isListContainsMe = false;

        SelectTap(TapType.Global);
    }

    private void SelectTap(TapType tap)
    {
        // Stops any loading coroutine only when the tab changes.
        if (m_tap == tap)
        {
            return;
        }

        StopAllCoroutines();

        m_tap = tap;
        // A new tab starts again from page 1 with no own row recorded.
        m_pageNumber = 1;
        m_isListContainsMe = false;

        checkboxGlobal.isChecked =      (m_tap == TapType.Global);
        checkboxLocal.isChecked =       (m_tap == TapType.Local);
        checkboxFriends.isChecked =     (m_tap == TapType.Friends);
        
        switch(m_tap)
        {
            case TapType.Global:
                m_rankType = RankingType.Global;
                break;
                
            case TapType.Local:
                m_rankType = RankingType.Country;
                break;
                
            case TapType.Friends:
                m_rankType = RankingType.Friend;
                break;
        }
        
        StartCoroutine(UpdateRank());
    }

    private IEnumerator UpdateRank()
    {
        int rankStartIndex = (m_pageNumber - 1) * RankingSlotCountPerPage + 1;
        RankManager.Instance.RequestRankingList(m_rankType, rankStartIndex, rankStartIndex + RankingSlotCountPerPage - 1);
        // One frame passes after the request. The header is then refreshed and the old clones
        // cleared before a 0.1 s wait and polling once per frame until the list is complete.
        yield return null;

        UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now);
        UpdateReward();

        ClearSlot();
        yield return new WaitForSeconds(0.1f);

        while (!RankManager.Instance.IsRankingListUpdateComplete(m_rankType))
        {
            yield return null;
        }

        // Made before any row, so the prev clone comes first in m_listSlot.
        if (m_pageNumber != 1)
        {
            MakePrevButtonSlot();
        } 

        List<CRankingUserData> infos = RankManager.Instance.GetRankingList(m_rankType);

        // The header score and rank always come from the Single record, whatever tab is open.
        CRankingInfo myInfo = RankManager.Instance.MyInfo(RankingType.Single);

        long myRankingScore = 0;

        if (myInfo != null)
        {
            myRankingScore = myInfo.Score;
        }

        labelTotalScore.text = Localization.instance.Get("Number", myRankingScore);

        int myRankingNumber = 0;
        switch(m_rankType)
        {
            // On the global tab, once the season has started, a rank found on this page is used,
            // and otherwise the cached rank is kept. The result is written back to MyInfo(Single).
            case RankingType.Global:
                if (myInfo != null)
                {
                    if (myInfo.State == RankingState.Started)
                    {
                        bool isFound = false;
                        foreach (CRankingUserData userInfo in infos)
                        {
                            if (userInfo.UserPID == AccountManager.Instance.PID)
                            {
                                isFound = true;
                                myRankingNumber = userInfo.Ranking;
                                break;
                            }
                        }

                        if (isFound == false)
                        {
                            // The player is not on this page, so the cached rank is shown.
                            myRankingNumber = myInfo.Ranking;
                        }

                        RankManager.Instance.MyInfo(RankingType.Single).Ranking = myRankingNumber;
                    }
                }
                break;

            // Other tabs only take a rank from this page, so a player absent from the page keeps 0
            // and the label shows "-".
            default:
                foreach (CRankingUserData userInfo in infos)
                {
                    if (userInfo.UserPID == AccountManager.Instance.PID)
                    {
                        myRankingNumber = userInfo.Ranking;
                        break;
                    }
                }
                break;
        }

        if (myRankingNumber == 0)
        {
            labelRanking.text = "-";
        }
        else
        {
            labelRanking.text = CommonDefine.NumberToRankString(myRankingNumber);
        }


        if (infos.Count != 0)
        {
            List<CRankingUserData> pageInfos = new List<CRankingUserData>();
            // Takes entries from index 20*(page-1) up to 20*page or the end of the list, e.g. page
            // 2 of 31 entries takes indexes 20 to 30, which is 11 rows.
            for(int i = RankingSlotCountPerPage * (m_pageNumber - 1); (i < RankingSlotCountPerPage * m_pageNumber && i < infos.Count); ++i)
            {
                pageInfos.Add(infos[i]);
            }

            foreach (CRankingUserData info in pageInfos)
            {
                MakeSlot(info, true);

                if (info.UserPID == AccountManager.Instance.PID)
                {
                    m_isListContainsMe = true;
                }
            }

            // A full page below page 5 gets a next button, which caps paging at 5 pages.
            // Otherwise, once the season has started and the player was not on the page, an extra
            // row built from the account and the Single record is appended.
            if (m_pageNumber != 5 && pageInfos.Count == RankingSlotCountPerPage)
            {
                MakeNextButtonSlot();
            }
            else if (m_isListContainsMe == false && myInfo != null && myInfo.State == RankingState.Started)
            {
                CRankingUserData myData = new CRankingUserData();

                myData.UserPID              = AccountManager.Instance.PID;
                myData.CountryCode          = AccountManager.Instance.CountryCode;
                myData.Nick                 = AccountManager.Instance.Name;
                myData.Ranking              = myInfo.Ranking;
                myData.Score                = myInfo.Score;
                myData.FacebookUID          = AccountManager.Instance.FacebookID;

                // The extra row counts as listed only on an empty page. Otherwise it shows "-" and
                // is named "9999" so that it sorts last.
                bool isMeInList = false;
                if (pageInfos == null || pageInfos.Count == 0)
                {
                    isMeInList = true;
                }
                                
                MakeSlot(myData, isMeInList);
            }
        }

        // Sorts and repositions only after every clone exists, then resets the scroll position for
        // the new content.
        uiGrid.sorted = true;
        uiGrid.Reposition();
        draggablePanel.ResetPosition();
    }

    private void PagePrev()
    {
        --m_pageNumber;
        StartCoroutine(UpdateRank());
    }

    private void PageNext()
    {
        ++m_pageNumber;
        StartCoroutine(UpdateRank());
    }


    private void UpdateSeasonEndRemainTime(System.TimeSpan remainTime)
    {
        m_lastSeasonEndRemainTime = remainTime;

        // Under one hour the minutes part is shown, e.g. 0:42 shows 42. Otherwise the hours part
        // is shown, e.g. 5:42 shows 5. The Hours part drops whole days.
        if (remainTime.TotalHours < 1)
        {
            labelEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Min", remainTime.Minutes);
        }
        else
        {
            labelEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Hour", remainTime.Hours);
        }
    }

    private void UpdateReward()
    {
        bool isGlobalRank = (m_rankType == RankingType.Global);
        bool isSeasonRewardTarget = false;
        RankingRewardInfo rankingRewardInfo = null;

        CRankingInfo myInfo = RankManager.Instance.MyInfo(RankingType.Single);
        if (myInfo != null)
        {
            if (myInfo.Ranking != 0)
            {
                // Walks the reward tiers from the last index down, keeping each tier whose
                // conditionValueMax is at least the rank and stopping at the first whose max is
                // below it. With maxes 1, 3 and 10 and rank 5, the max-10 tier is kept, the max-3
                // tier stops the loop, and the max-10 tier is the result.
                List<RankingRewardInfo> rewards = RankManager.Instance.GetRankReward(RankingType.Single, 0);
                if (rewards != null)
                {
                    for (int idx = rewards.Count - 1; idx >= 0; --idx)
                    {
                        if (myInfo.Ranking > rewards[idx].conditionValueMax)
                        {
                            break;
                        }
                        rankingRewardInfo = rewards[idx];
                    }
                }
            }
            isSeasonRewardTarget = (rankingRewardInfo != null);
        }
        
        // These reward objects show only on the global tab. On other tabs both stay hidden, though
        // the reward icons below are still set.
        goEndReward.SetActive(isGlobalRank && isSeasonRewardTarget);
        goNoEndRewardLabel.SetActive(isGlobalRank && !isSeasonRewardTarget);

        if (isSeasonRewardTarget)
        {
            goRewardChip.SetActive((rankingRewardInfo.rewardType == RewardType.Chip));
            goRewardCash.SetActive((rankingRewardInfo.rewardType == RewardType.Cash));
            goRewardTicket.SetActive((rankingRewardInfo.rewardType == RewardType.Ticket));
            goRewardItem.SetActive((rankingRewardInfo.rewardType == RewardType.Item));

            labelRewardChip.text = Localization.instance.Get("Number", rankingRewardInfo.rewardValue);
        }
    }

    private void ClearSlot()
    {
        foreach (GameObject goSlot in m_listSlot)
        {
            DestroyImmediate(goSlot);
        }
        m_listSlot.Clear();
    }


    private void MakePrevButtonSlot()
    {
        GameObject goSlot = (GameObject)Instantiate(btnPrev);
        goSlot.name = PrevBtnName;

        UIEventListener.Get(goSlot).onClick     = this.OnClickFunction;

        // Parented under the grid with its local transform kept, and listed so that ClearSlot
        // removes it with the rows.
        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
        goSlot.SetActive(true);
        m_listSlot.Add(goSlot);
    }

    private void MakeNextButtonSlot()
    {
        GameObject goSlot = (GameObject)Instantiate(btnNext);
        goSlot.name = NextBtnName;

        UIEventListener.Get(goSlot).onClick     = this.OnClickFunction;

        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
        goSlot.SetActive(true);
        m_listSlot.Add(goSlot);
    }

    private void MakeSlot(CRankingUserData info, bool isInList)
    {
        // Each row is filled by Play before it is activated, so its record is in place before
        // OnBecameVisible can request the picture.
        GameObject goSlot = (GameObject)Instantiate(originalSlot);
        PanelPopupLeagueRankSingleRankSlot slot = goSlot.GetComponent<PanelPopupLeagueRankSingleRankSlot>();

        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
        slot.Play(info, isInList, panelRankFriendProfile);

        goSlot.SetActive(true);
        m_listSlot.Add(goSlot);
    }
}
