/*
 * Loads weekly challenge rewards from an encrypted XML table into lists keyed by reward ID, so one
 * ID can grant several rewards. Load decrypts the cached file, parses each Node into a
 * WeeklyRewardInfo and replaces any earlier contents. GetWeeklyRewardInfo and DicWeeklyRewardInfo
 * then read the result.
 */
using UnityEngine;
using BraveRix;
using System.Collections.Generic;
using MelmeRen;

/// <summary>
/// One reward: its grouping ID, its type, the RewardKey value it refers to and an amount.
/// </summary>
public class WeeklyRewardInfo
{
    public int nID;
    public MelmeRen.RewardType eRewardType;
    public int nRewardItemID;
    public int nRewardValue;

    /// <summary>
    /// _nRewardKey is stored in nRewardItemID.
    /// </summary>
    public WeeklyRewardInfo(int _id, RewardType _RewardType, int _nRewardKey, int _nRewardValue)
    {
        nID = _id;
        eRewardType = _RewardType;
        nRewardItemID = _nRewardKey;
        nRewardValue = _nRewardValue;
    }
}

public class WeeklyChallengeReward
{
    const string WeeklyChallengeReward_filename = "New_RefWCReward.xts";
    static WeeklyChallengeReward s_instance;
    Dictionary<int, List<WeeklyRewardInfo>> m_DicWeeklyRewardInfo = new Dictionary<int, List<WeeklyRewardInfo>>();

    #region Property
    public static WeeklyChallengeReward Instance
    {
        get 
        {
            if (s_instance == null)
            {
                s_instance = new WeeklyChallengeReward();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Exposes the live dictionary, so changes made by callers affect later lookups.
    /// </summary>
    public Dictionary<int, List<WeeklyRewardInfo>> DicWeeklyRewardInfo
    {
        get
        {
            return m_DicWeeklyRewardInfo;
        }
    }
    #endregion

    public void Load()
    {
        LoadWeeklyChallengeReward();
    }

    void LoadWeeklyChallengeReward()
    {
        m_DicWeeklyRewardInfo.Clear();
        // The cached bytes are decrypted with Galnevex_Xts.Decrypt and parsed as text by
        // TinyXmlReader.
        byte[] syncData = ResourceManager.Instance.GetCacheData(WeeklyChallengeReward_filename);
        byte[] PlainData = Galnevex_Xts.Decrypt(syncData);
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(PlainData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
            {
                // Fields absent from a Node keep these defaults, so a node without a RewardType
                // tag gets RewardType.None.
                int nReawrdWeeklyID = 0;
                RewardType rewardType = RewardType.None;
                int nRewardKey = 0;
                int nRewardValue = 0;
                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag == true)
                        nReawrdWeeklyID = System.Convert.ToInt32(reader.content);

                    if (reader.tagName == "RewardType" && reader.isOpeningTag == true)
                    {
                        string str = System.Convert.ToString(reader.content);
                        // Matching is exact and case-sensitive; any other text leaves the type at
                        // None instead of failing, so "chip" gives None.
                        switch (str)
                        {
                            case "Chip":
                                rewardType = RewardType.Chip;
                                break;
                            case "Ticket":
                                rewardType = RewardType.Ticket;
                                break;
                            case "Cash":
                                rewardType = RewardType.Cash;
                                break;
                            case "Ball":
                                rewardType = RewardType.Ball;
                                break;
                            case "Item":
                                rewardType = RewardType.Item;
                                break;
                        }
                    }

                    if (reader.tagName == "RewardKey" && reader.isOpeningTag == true)
                        nRewardKey = System.Convert.ToInt32(reader.content);

                    if (reader.tagName == "RewardValue" && reader.isOpeningTag == true)
                        nRewardValue = System.Convert.ToInt32(reader.content);
                }
                // Nodes that share an ID append to one list in file order; for example, two nodes
                // with ID 3, one Chip and one Ticket, give ID 3 a two-entry list.
                if (!m_DicWeeklyRewardInfo.ContainsKey(nReawrdWeeklyID))
                {
                    m_DicWeeklyRewardInfo.Add(nReawrdWeeklyID, new List<WeeklyRewardInfo>());
                }

                WeeklyRewardInfo tempInfo = new WeeklyRewardInfo(nReawrdWeeklyID, rewardType, nRewardKey, nRewardValue);
                m_DicWeeklyRewardInfo[nReawrdWeeklyID].Add(tempInfo);
            }
        }
    }

    public List<WeeklyRewardInfo> GetWeeklyRewardInfo(int nID)
    {
        List<WeeklyRewardInfo> listWeeklyRewardInfo = new List<WeeklyRewardInfo>();
        // Returns null, not an empty list, when the ID has no rewards.
        if (m_DicWeeklyRewardInfo.TryGetValue(nID, out listWeeklyRewardInfo))
        {
            return listWeeklyRewardInfo;
        }
        return null;
    }
}
