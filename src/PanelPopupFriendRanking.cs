/*
 * Shows a ranking list for one ranking type chosen through Play, together with its reward tiers,
 * the viewer's own row and the season countdown. Play stores the type and restarts the UpdateRank
 * coroutine. That coroutine requests the list, rebuilds the reward slots, and shows a loading
 * object until RankManager reports the list ready; it then fills the own row and the rank slots.
 * Friends missing from the ranking are appended after ranked players as unranked slots. The
 * buttons open ranking info, last season's ranking, or the invite list, starting a Facebook login
 * first when needed, and Update refreshes the countdown label when its day or hour changes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupFriendRanking : MonoBehaviour
{
    public GameObject m_ObjLoading;

    public GameObject BtnInvite;
    public GameObject BtnInfo;
    public GameObject BtnLastRank;

    public UILabel labelSeasonEndRemainTime;    // 강남 / 강북 / 세계 시즌종료까지 남은시간

    public GameObject ObjOrgRankSlot;
    public UIGrid uiOrgRankSloGrid;

    public GameObject ObjOrgRewardSlot;
    public UIGrid uiOrgRewardSloGrid;

    public PanelPopupTotalRankingSlot m_RankMySlot;

    // 초대 팝업을 레퍼런스로 연결하기 위한 인스턴스 변수 링크.
    public UIPopupPanel panelInviteFriendsList { get { return PrefabManager.Instance.panelInviteFriendsList; } }

    //로컬
    private TimeSpan m_lastSeasonEndRemainTime;

    /// <summary>
    /// Set by Play; the buttons, the countdown and every RankManager query use it.
    /// </summary>
    private MelmeRen.RankingType m_rankType;
    /// <summary>
    /// Clones owned by this panel; they are destroyed and the list emptied on each rebuild.
    /// </summary>
    private List<GameObject> m_listRankSlot = new List<GameObject>();
    private List<GameObject> m_listRewardSlot = new List<GameObject>();

    void Awake()
    {
        if (null != BtnInfo)
        {
            // Each button is optional, and all of them share one handler that dispatches on the
            // clicked object.
            UIEventListener.Get(BtnInfo).onClick = OnClickFunction;
        }
        if (null != BtnLastRank)
        {
            UIEventListener.Get(BtnLastRank).onClick = OnClickFunction;
        }
        if( null != BtnInvite )
        {
            UIEventListener.Get( BtnInvite ).onClick = OnClickFunction;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == BtnInfo)
        {
            PopupUI.Instance.OpenRankingInfo(m_rankType);
        }
        else if (go == BtnLastRank)
        {
            PopupUI.Instance.OpenLastTotalRanking(m_rankType);
        }
        else if( go == BtnInvite )
        {
            // Without a Facebook login, a login is started instead of opening the invite popup.
            if( AccountManager.Instance.IsFacebookLogin )
            {
                // 페이스북 로그인 상태라면, 팝업 열기.
                UIPopupPanelManager.PlayPopup( panelInviteFriendsList );
            }
            else
            {
                // 페이스북 로그인 후 다시 이벤트 체크.
                FacebookManager.Instance.Login( OnFacebookLoginComplete );
            }
        }
    }

    // 페이스북 로그인 완료 함수.
    void OnFacebookLoginComplete( bool success )
    {
        if( success )
        {
        }
    }

    void Start()
    {
    }

    void Update()
    {
        // Remaining time is measured against local DateTime.Now.
        TimeSpan nowTime = (RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now);
        // Skips negative spans and waits until the span has dropped below the last value shown;
        // the stored span is zero until UpdateRank sets it, so nothing runs before that.
        if (nowTime.TotalMilliseconds >= 0 && nowTime < m_lastSeasonEndRemainTime)
        {
            // Relabels only when the day or hour part changes, not every frame; going from 2 days
            // 0 hours to 1 day 23 hours changes both.
            if (nowTime.Days != m_lastSeasonEndRemainTime.Days || nowTime.Hours != m_lastSeasonEndRemainTime.Hours)
                UpdateSeasonEndRemainTime(nowTime);
        }
    }

    public void Play(MelmeRen.RankingType type)
    {
        m_rankType = type;
        ObjOrgRankSlot.SetActive(false);
        ObjOrgRewardSlot.SetActive(false);
        // Stops an UpdateRank still running from an earlier call, so two rebuilds cannot
        // interleave.
        StopAllCoroutines();
        StartCoroutine(UpdateRank());
    }

    private void ClearRankSlots()
    {
        foreach (var obj in m_listRankSlot)
        {
            // DestroyImmediate removes the clones at once, so the following Reposition does not
            // lay them out.
            DestroyImmediate(obj);
        }
        m_listRankSlot.Clear();
    }
    private void CleaRewardSlots()
    {
        foreach (var obj in m_listRewardSlot)
        {
            DestroyImmediate(obj);
        }
        m_listRewardSlot.Clear();
    }

    private void SetRankSlots()
    {
        List<MelmeRen.CRankingUserData> infos = RankManager.Instance.GetRankingList(m_rankType);

        // Maps each ranked PID to its entry, so friends already in the ranking are skipped below;
        // Add throws if the same PID appears twice.
        Dictionary<int, MelmeRen.CRankingUserData> rankFriender = new Dictionary<int, MelmeRen.CRankingUserData>();
        rankFriender.Clear();

        int nOffset = 0;

        if (infos != null)
        {
            int nMax = infos.Count;
            for (int i = 0; i < nMax; i++)
            {
                // Slot names use the list index, zero-padded to three digits, so the sorted grid
                // keeps ranking order: index 7 becomes 007 and sorts before 012.
                GameObject obj = MakeRankSlot(infos[i], i);
                m_listRankSlot.Add(obj);

                //최대로 가져온값을 체크.
                rankFriender.Add(infos[i].UserPID, infos[i]);
                //자신의 정보를 갱신
                if (infos[i].UserPID == AccountManager.Instance.PID)
                {
                    // The viewer's own entry in the list overwrites the row UpdateRank filled from
                    // MyInfo.
                    SetMyRank(infos[i].TotalWin, infos[i].Score, infos[i].Ranking);
                }
            }
            // Unranked friends are numbered after the last ranked index.
            nOffset = nMax;
        }

        List<FriendInfo> friendList = FriendManager.Instance.FriendInfos;
        if (friendList != null)
        {
            int nMax = friendList.Count;
            for (int i = 0; i < nMax; i++)
            {
                if (!rankFriender.ContainsKey(friendList[i].pid))
                {
                    //랭킹에 없는 친구들은 해당 화면에 자신의 순서로 보여짐.
                    GameObject obj = MakeNoRankSlot(friendList[i], nOffset);
                    m_listRankSlot.Add(obj);
                }

                // The offset grows for every friend, ranked or not. With 3 ranked entries and
                // friends A (ranked) then B (unranked), B's slot is named 004.
                nOffset++;
            }
        }

        // A sorted grid orders children by name, which is why every slot name is an index.
        uiOrgRankSloGrid.sorted = true;
        uiOrgRankSloGrid.Reposition();
    }

    private void SetRewardSlots()
    {
        // Reward slots need no server wait and are built before the loading object is shown.
        List<RankingRewardInfo> infos = RankManager.Instance.GetRankReward(m_rankType, 0);
        if (infos != null)
        {
            int nMax = infos.Count;
            for (int i = 0; i < nMax; i++)
            {
                GameObject obj = MakeRewardSlot(infos[i], i);
                m_listRewardSlot.Add(obj);
            }
        }

        uiOrgRewardSloGrid.sorted = true;
        uiOrgRewardSloGrid.Reposition();
    }

    private GameObject MakeRankSlot(MelmeRen.CRankingUserData info, int nSlotIndex)
    {
        GameObject obj = (GameObject)Instantiate(ObjOrgRankSlot);
        PanelPopupTotalRankingSlot slot = obj.GetComponent<PanelPopupTotalRankingSlot>();
        obj.name = string.Format("{0:000}", nSlotIndex);
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, obj.transform);
        slot.Play(info);
        obj.SetActive(true);

        return obj;
    }
    private GameObject MakeNoRankSlot(FriendInfo info, int nSlotIndex)
    {
        GameObject obj = (GameObject)Instantiate(ObjOrgRankSlot);
        PanelPopupTotalRankingSlot slot = obj.GetComponent<PanelPopupTotalRankingSlot>();
        obj.name = string.Format("{0:000}", nSlotIndex);
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, obj.transform);
        slot.PlayFriendInfo(info);
        obj.SetActive(true);

        return obj;
    }

    private GameObject MakeRewardSlot(RankingRewardInfo info, int nSlotIndex)
    {
        // 슬롯 생성
        GameObject obj = (GameObject)Instantiate(ObjOrgRewardSlot);
        obj.SetActive(true);
        PanelPopupChallengeRankingRewardSlot slot = obj.GetComponent<PanelPopupChallengeRankingRewardSlot>();
        obj.name = string.Format("{0:000}", nSlotIndex);
        slot.Play(info);
        Utility.SetParentSaveChildLocalTranform(uiOrgRewardSloGrid.transform, obj.transform);
        return obj;
    }

    private void UpdateSeasonEndRemainTime(TimeSpan remainTime)
    {
        // 강남 / 강북 / 세계 시즌종료까지 남은시간
        m_lastSeasonEndRemainTime = remainTime;

        // Under one day the label shows hours and minutes, otherwise days and hours; for example,
        // 1 day 5 hours 30 minutes is shown as 1 and 5.
        if (remainTime.TotalDays < 1)
        {
            labelSeasonEndRemainTime.text = Localization.instance.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
        }
        else
        {
            labelSeasonEndRemainTime.text = Localization.instance.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
        }
    }

    void SetMyRank(int nTotalWin, long nScore, int nRanking)
    {
        // 자기 자신
        MelmeRen.CRankingUserData myInfo = new MelmeRen.CRankingUserData();
        // The own row is built from account data plus the ranking numbers passed in; other fields
        // keep their defaults.
        myInfo.UserUID = AccountManager.Instance.UID;
        myInfo.UserPID = AccountManager.Instance.PID;
        myInfo.FacebookUID = AccountManager.Instance.FacebookID;
        myInfo.Level = (short)AccountManager.Instance.Level;
        myInfo.TotalWin = nTotalWin;
        myInfo.Score = nScore;
        myInfo.Ranking = nRanking;
        myInfo.CountryCode = AccountManager.Instance.CountryCode;
        myInfo.Nick = AccountManager.Instance.Name;

        // 자기 자신
        m_RankMySlot.Play(myInfo);
    }

    IEnumerator UpdateRank()
    {
        // 랭킹 요청
        RankManager.Instance.RequestRankingList(m_rankType, 1, 50);
        // Waits one frame after sending the request before reading the season end time and
        // building slots.
        yield return null;

        // 시즌 종료일
        UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now);

        // Both slot lists are emptied before anything is rebuilt.
        ClearRankSlots();
        CleaRewardSlots();

        SetRewardSlots();

        // 로딩 띄우기
        m_ObjLoading.SetActive(true);

        // 랭킹정보 업데이트 할 때까지 대기
        while (!RankManager.Instance.IsRankingListUpdateComplete(m_rankType))
        {
            // Polls once per frame with no time limit; the loading object stays up until
            // RankManager reports completion.
            yield return null;
        }

        // 업데이트 완료. 로딩 끄기
        m_ObjLoading.SetActive(false);

        // 랭킹정보 리스트 슬롯에 넣어주고
        List<MelmeRen.CRankingUserData> infos = RankManager.Instance.GetRankingList(m_rankType);

        // 자신의 정보 갱신
        MelmeRen.CRankingInfo MyInfo = RankManager.Instance.MyInfo(m_rankType);
        // If RankManager has no own info, the row keeps its previous content unless the list
        // itself contains the viewer.
        if (MyInfo != null)
        {
            SetMyRank(MyInfo.TotalWin, MyInfo.Score, MyInfo.Ranking);
        }

        // Rank slots are built last, after the own row, so the viewer's entry in the list can
        // overwrite it.
        SetRankSlots();
    }
}
