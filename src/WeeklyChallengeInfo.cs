/*
 * Holds the client's weekly challenge data from the server: the challenge list, per-challenge
 * progress states keyed by challenge ID, and friend states grouped by the challenge they are on.
 * SetInfo stores the list and turns a remaining-seconds count into a deadline that
 * NextUpdateRemainTime reads back. SetState derives the current challenge ID from the last state
 * received. SetUpdateServer raises a flag that makes the next SetInfo wipe the states, restart at
 * challenge 1 and notify listeners.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class WeeklyChallengeInfo : MonoBehaviour
{
    public delegate void NotifyUpdateServer(bool IsUpdate);
    static WeeklyChallengeInfo s_instance;

    bool m_bIsUpdateServer = false;
    float m_fNextUpdateRemainTime = 0.0f;

    List<CNetWeeklyChallenge> m_listWeeklyChallengeInfo = new List<CNetWeeklyChallenge>();
    Dictionary<int, CNetWeeklyChallengeState> m_DicWeeklyChallengeState = new Dictionary<int, CNetWeeklyChallengeState>();
    Dictionary<int, List<CNetWeeklyChallengeFriendState>> m_DicWeeklyChallengeFriendState = new Dictionary<int, List<CNetWeeklyChallengeFriendState>>();    

    NotifyUpdateServer m_NotifyUpdateServer;

    int m_nCurChallengeID = 0;

    #region Property
    /// <summary>
    /// Lazily creates a GameObject carrying this component when none exists; Awake also assigns the
    /// instance, so a copy placed in a scene becomes the instance when it wakes.
    /// </summary>
    public static WeeklyChallengeInfo Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameObject("WeeklyChallengeInfo").AddComponent<WeeklyChallengeInfo>();
            }
            return s_instance;
        }
    }
    public List<CNetWeeklyChallenge> listWeeklyChallengeInfo
    {
        get
        {
            return m_listWeeklyChallengeInfo;
        }
    }
    public Dictionary<int, CNetWeeklyChallengeState> DicWeeklyChallengeState
    {
        get
        {
            return m_DicWeeklyChallengeState;
        }
    }
    public bool bIsUpdateServer
    {
        get 
        {
            return m_bIsUpdateServer;
        }
    }
    public float NextUpdateRemainTime
    {
        get
        {
            // Subtracts the current time from the deadline and clamps the result at zero; after
            // SetInfo at time 100 with a remaining count of 60, a read at 130 gives 30 and a read
            // at 200 gives 0.
            float f = m_fNextUpdateRemainTime - TimeHelper.realtimeSinceStartup;
            return Mathf.Max(0.0f, f);
        }
    }
    public int CurChallengeID
    {
        get
        {
            return m_nCurChallengeID;
        }
    }
    #endregion

    // Use this for initialization
    void Awake()
    {
        s_instance = this;
    }

    //Events
    public void AddNotifyUpdateServerDelegate(NotifyUpdateServer notify)
    {
        m_NotifyUpdateServer += notify;
    }

    public void DeleteNotifyUpdateServerDelegate(NotifyUpdateServer notify)
    {
        m_NotifyUpdateServer -= notify;
    }

    /// <summary>
    /// Listeners registered through AddNotifyUpdateServerDelegate receive the new flag value; with
    /// none registered, only the flag changes.
    /// </summary>
    public void SetUpdateServer(bool IsUpdate)
    {
        m_bIsUpdateServer = IsUpdate;
        if (m_NotifyUpdateServer != null)
        {
            m_NotifyUpdateServer(m_bIsUpdateServer);
        }
    }

    public void SetInfo(List<CNetWeeklyChallenge> listWeeklyChallengeInfo, long nNextUpdateRemainTime)
    {
        // The remaining count becomes an absolute point on the TimeHelper.realtimeSinceStartup
        // clock, so NextUpdateRemainTime can count down from it.
        m_fNextUpdateRemainTime = TimeHelper.realtimeSinceStartup + nNextUpdateRemainTime;
        m_listWeeklyChallengeInfo.Clear();
        for (int i = 0, max = listWeeklyChallengeInfo.Count; i < max; i++)
        {
            m_listWeeklyChallengeInfo.Add(listWeeklyChallengeInfo[i]);
        }

        // Old progress is discarded only after SetUpdateServer(true); the flag is then cleared and
        // listeners are told false.
        if (m_bIsUpdateServer)
        {
            m_DicWeeklyChallengeState.Clear();
            m_nCurChallengeID = 1;
            SetUpdateServer(false);
        }
    }

    public void SetState(List<CNetWeeklyChallengeState> listWeeklyChallengeState)
    {
        int nMax = listWeeklyChallengeState.Count;
        if (nMax > 0)
        {
            // The current challenge is the one after the last state in the list, capped at
            // ChallengeTotalCount; with 5 challenges, a last ID of 3 gives 4 and a last ID of 5
            // stays at 5.
            m_nCurChallengeID = listWeeklyChallengeState[nMax - 1].i32ChallengeID + 1;
            if (m_nCurChallengeID > ShardConfigInfo.Instance.ChallengeTotalCount)
            {
                m_nCurChallengeID = ShardConfigInfo.Instance.ChallengeTotalCount; 
            }
        }
        else 
        {
            // An empty list resets all progress; a non-empty one merges into the existing states
            // and replaces entries that share an ID.
            m_DicWeeklyChallengeState.Clear();
            m_nCurChallengeID = 1;
        }
        for (int i = 0; i < nMax; i++)
        {
            if (!m_DicWeeklyChallengeState.ContainsKey(listWeeklyChallengeState[i].i32ChallengeID))
            {
                m_DicWeeklyChallengeState.Add(listWeeklyChallengeState[i].i32ChallengeID, listWeeklyChallengeState[i]);
            }
            else
            {
                m_DicWeeklyChallengeState[listWeeklyChallengeState[i]
                    .i32ChallengeID] = listWeeklyChallengeState[i];
            }
        }
    }

    public void SetFriendState(List<CNetWeeklyChallengeFriendState> listWCFriendState)
    {
        m_DicWeeklyChallengeFriendState.Clear();
        for (int i = 0, max = listWCFriendState.Count; i < max; i++)
        {
            // Entries with an ID of zero or less are dropped. Each friend's ID moves to the next
            // challenge, capped as in SetState, and is written back into the caller's entry, so a
            // friend at 2 is listed under 3.
            if (listWCFriendState[i].i32ChallengeID > 0)
            {
                int nChallengeID = listWCFriendState[i].i32ChallengeID + 1;
                if (nChallengeID > ShardConfigInfo.Instance.ChallengeTotalCount)
                {
                    nChallengeID = ShardConfigInfo.Instance.ChallengeTotalCount;
                }

                listWCFriendState[i].i32ChallengeID = nChallengeID;
                if (!m_DicWeeklyChallengeFriendState.ContainsKey(nChallengeID))
                {
                    m_DicWeeklyChallengeFriendState.Add(nChallengeID, new List<CNetWeeklyChallengeFriendState>());
                }
                m_DicWeeklyChallengeFriendState[nChallengeID].Add(listWCFriendState[i]);
            }
        }
    }

    public void SetRewardState(int nChallengeID, bool bIsRecvReward)
    {
        CNetWeeklyChallengeState NetWCState = null;
        // Only an existing state is changed; an unknown ID is ignored.
        if (m_DicWeeklyChallengeState.TryGetValue(nChallengeID, out NetWCState))
        {
            NetWCState.bIsRecvReward = bIsRecvReward;
        }
    }

    public CNetWeeklyChallengeState GetState(int nChallengeID)
    {
        CNetWeeklyChallengeState NetWCState = null;
        if (m_DicWeeklyChallengeState.TryGetValue(nChallengeID, out NetWCState))
        {
            return NetWCState;
        }
        return null;
    }

    public List<CNetWeeklyChallengeFriendState> GetFriendState(int nChallengeID)
    {
        List<CNetWeeklyChallengeFriendState> NetWCFriendState = new List<CNetWeeklyChallengeFriendState>();
        // Returns null rather than an empty list when no friend is on that challenge.
        if (m_DicWeeklyChallengeFriendState.TryGetValue(nChallengeID, out NetWCFriendState))
        {
            return NetWCFriendState;
        }
        return null;
    }
}
