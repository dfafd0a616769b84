/*
 * Keeps each in-game player's effect list, keyed by player ID, and decodes effect IDs into use,
 * skill and action types. SetInGameSkill copies a group's EffectInfo rows from EffectInfoManager
 * into that player's list. Because these are copies, per-player use counts can be changed and read
 * with SetInGameSkillCount and GetInGameSkillCount without altering the loaded table. Init empties
 * every list and the map.
 */
using System.Collections.Generic;
using BowlingKingCommon;

public class EffectManager
{
    private static EffectManager s_instance = null;
    private Dictionary<int, List<EffectInfo>> m_DicEffectInfo = new Dictionary<int, List<EffectInfo>>();

    public static EffectManager Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new EffectManager();

            return s_instance;
        }
    }

    /// <summary>
    /// Each type is a decimal digit slice of the effect ID. For 1230405, the action type is
    /// (1230405 % 1000000) / 100000 = 2, the use type is (1230405 % 100000) / 10000 = 3 and the
    /// skill type is (1230405 % 10000) / 100 = 4.
    /// </summary>
    public static eEffectUseType GetUseType(int i32EffectID)
    {
        return (eEffectUseType)((i32EffectID % 100000) / 10000);
    }

    public static eEffectSkillType GetSkillType(int i32EffectID)
    {
        return (eEffectSkillType)((i32EffectID % 10000) / 100);
    }

    public static eEffectActionType GetActionType(int i32EffectID)
    {
        return (eEffectActionType)(i32EffectID % 1000000 / 100000);
    }

    public void Init()
    {
        foreach (KeyValuePair<int, List<EffectInfo>> pair in m_DicEffectInfo)
        {
            // Lists are cleared before the map, so a list obtained earlier from
            // GetInGameSkillGroup is emptied too.
            pair.Value.Clear();
        }

        m_DicEffectInfo.Clear();
    }

    ///<summary>
    /// 인게임에서 유저(ID별)에게 스킬 세팅
    ///</summary>
    ///<param name="">nPID</param>
    //<param name="nEffectGroupID</true>
    ///<returns name="List EffectInfo">EffectInfo</returns>
    public void SetInGameSkill(int nPID, int nEffectGroupID)
    {
        List<EffectInfo> info = EffectInfoManager.Instance.GetEffectInfos(nEffectGroupID);
        int nLength = info != null ? info.Count : 0;

        // An unknown or empty group adds nothing, not even an empty entry for nPID.
        if (nLength > 0)
        {
            // Calling again for the same nPID appends to the existing list rather than replacing
            // it.
            if (!m_DicEffectInfo.ContainsKey(nPID))
                m_DicEffectInfo.Add(nPID, new List<EffectInfo>());

            for (int i = 0; i < nLength; i++)
            {
                m_DicEffectInfo[nPID].Add(new EffectInfo(info[i]));
            }
        }
    }

    ///<summary>
    /// 인게임 유저의 스킬 리스트 가져오기(전체)
    ///</summary>
    ///<param name="">nPID</param>
    ///<returns name=".List effectInfo >List effectInfo </returns>
    public List<EffectInfo> GetInGameSkillGroup(int nPID)
    {
        // Returns the stored list itself, so changes made by the caller change this player's
        // skills.
        if (m_DicEffectInfo.ContainsKey(nPID))
            return m_DicEffectInfo[nPID];
        else
            return null;
    }

    ///<summary>
    /// 인게임 유저의 스킬 리스트중 특정 스킬  가져오기
    ///</summary>
    ///<param name="nPID, eType"></param>
    ///<returns name=".List effectInfo"></returns>
    public EffectInfo GetInGameSkill(int nPID, eEffectSkillType eType)
    {
        List<EffectInfo> info = new List<EffectInfo>();
        if (m_DicEffectInfo.TryGetValue(nPID, out info))
        {
            for (int i = 0, nLength = info.Count; i < nLength; i++)
            {
                // Returns the first entry whose skill type matches; later entries of the same type
                // are never reached.
                if (info[i] != null && GetSkillType(info[i].nEffectID) == eType)
                {
                    return info[i];
                }
            }
        }

        return null;
    }

    ///<summary>
    /// 인게임에서 스킬 소비 카운트 세팅
    ///</summary>
    ///<param name="">nPID, nEffectID, nCount</param>
    public void SetInGameSkillCount(int nPID, int nEffectID, int nCount)
    {
        List<EffectInfo> info = new List<EffectInfo>();
        if (m_DicEffectInfo.TryGetValue(nPID, out info))
        {
            for (int i = 0, nLength = info.Count; i < nLength; i++)
            {
                // Every entry with this effect ID is updated, not just the first.
                if (info[i] != null && info[i].nEffectID == nEffectID)
                {
                    info[i].nUseCnt = nCount;
                }
            }
        }
    }

    ///<summary>
    /// 인게임에서 스킬이 남은 카운트 가져오기
    ///</summary>
    ///<param name="">nPID, nEffectID</param>
    ///<returns name=".nCount"></returns>
    public int GetInGameSkillCount(int nPID, int nEffectID)
    {
        List<EffectInfo> info = new List<EffectInfo>();
        if (m_DicEffectInfo.TryGetValue(nPID, out info))
        {
            for (int i = 0, nLength = info.Count; i < nLength; i++)
            {
                if (info[i] != null && info[i].nEffectID == nEffectID)
                {
                    // Reads the first matching entry; 0 is returned both for an unknown player or
                    // effect and for a stored count of 0.
                    return info[i].nUseCnt;
                }
            }
        }

        return 0;
    }
}
