/*
 * Loads roulette rewards from a cached, decrypted XML table and serves them by roulette section.
 * LoadRewardInfo empties both lists, then turns each Node element into a CReward. A reward whose
 * SectionID is 1 goes to the ball list, one whose SectionID is 2 goes to the character list, and
 * any other SectionID is dropped. The query methods only read those lists, so Load must run before
 * them. NeedCash defers to the shard configuration singleton.
 */
using UnityEngine;
using System.Collections.Generic;

using BraveRix;
using MelmeRen;



public class RouletteInfoManager
{
    private const string rewardinfo_filename = "New_RefRouletteRewardInfo.xts";

    /// <summary>
    /// Instance creates this on first access. The constructor is public, so other instances can
    /// still be made, and each one keeps its own lists.
    /// </summary>
    private static RouletteInfoManager s_instance = null;

    /// <summary>
    /// Holds rewards whose SectionID was 1; these are returned for eRouletteType.Ball.
    /// </summary>
    private List<CReward> m_listBallReward = new List<CReward>();
    /// <summary>
    /// Holds rewards whose SectionID was 2; these are returned for every roulette type other than
    /// Ball.
    /// </summary>
    private List<CReward> m_listCharReward = new List<CReward>();

    public static RouletteInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new RouletteInfoManager();
            }

            return s_instance;
        }
    }

    #region Methods

    public RouletteInfoManager()
    {
    }

    /// <summary>
    /// Rebuilds both lists from scratch, so calling it again replaces the rewards rather than
    /// appending to them.
    /// </summary>
    public void Load()
    {
        LoadRewardInfo();
    }

    private void LoadRewardInfo()
    {
        m_listBallReward.Clear();
        m_listCharReward.Clear();

        // 캐시
        byte[] data = ResourceManager.Instance.GetCacheData(rewardinfo_filename);
        // 복호화
        byte[] decData = Galnevex_Xts.Decrypt(data);

        // Xml 읽어 처리.
        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decData));
        // The outer loop looks for each opening Node tag. The inner Read("Node") loop then walks
        // that node's child tags, and a tag that appears twice keeps its last value.
        while (xml.Read())
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                CReward tempInfo = new CReward();
                // Stays 0 when the node has no SectionID tag, which keeps the reward out of both
                // lists.
                int nSectionID = 0;

                while (xml.Read("Node"))
                {
                    if (xml.tagName == "SectionID" && xml.isOpeningTag)
                    {
                        // A non-numeric SectionID makes Convert.ToInt32 throw, which ends the load
                        // with the lists only partly filled.
                        nSectionID = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "RewardType" && xml.isOpeningTag)
                    {
                        // Matching is case-sensitive, and any string other than the four listed
                        // leaves Type at the CReward default.
                        switch (System.Convert.ToString(xml.content))
                        {
                            case "Chip":
                                tempInfo.Type = RewardType.Chip;
                                break;
                            case "Ticket":
                                tempInfo.Type = RewardType.Ticket;
                                break;
                            case "Item":
                                tempInfo.Type = RewardType.Item;
                                break;
                            case "Ball":
                                tempInfo.Type = RewardType.Ball;
                                break;
                        }
                    }

                    if (xml.tagName == "RewardKey" && xml.isOpeningTag)
                    {
                        tempInfo.Key = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "RewardValue" && xml.isOpeningTag)
                    {
                        tempInfo.Value = System.Convert.ToInt32(xml.content);
                    }
                }

                // Example: SectionID 1 goes to the ball list, 2 goes to the character list, and 0
                // or 3 is discarded.
                if (nSectionID == 1)
                {
                    m_listBallReward.Add(tempInfo);
                }
                else if (nSectionID == 2)
                {
                    m_listCharReward.Add(tempInfo);
                }
            }
        }
    }

    public CReward[] GetRewardInfos(eRouletteType eSectionID)
    {
        if (eSectionID == eRouletteType.Ball)
        {
            // ToArray builds a new array each call, so reordering or resizing the result leaves
            // the stored list unchanged.
            return m_listBallReward.ToArray();
        }

        return m_listCharReward.ToArray();
    }

    public CReward GetRandomRewardInfo(eRouletteType eSectionID)
    {
        if (eSectionID == eRouletteType.Ball)
        {
            // Range with int arguments excludes its upper bound, so with 4 rewards it picks an
            // index from 0 to 3. The section needs at least one reward, because an empty list
            // yields index 0 and the indexer throws.
            return m_listBallReward[UnityEngine.Random.Range(0, m_listBallReward.Count)];
        }

        return m_listCharReward[UnityEngine.Random.Range(0, m_listCharReward.Count)];
    }

    /// <summary>
    /// Filters one section by reward type in a linear scan. The result keeps table order and is an
    /// empty array when nothing matches.
    /// </summary>
    public CReward[] GetRewardInfos(eRouletteType eSectionID, RewardType eRewardType)
    {
        List<CReward> list = new List<CReward> ();

        if (eSectionID == eRouletteType.Ball)
        {
            foreach (CReward reward in m_listBallReward)
            {
                if (reward.Type == eRewardType)
                {
                    list.Add (reward);
                }
            }
        }
        else
        {
            foreach (CReward reward in m_listCharReward)
            {
                if (reward.Type == eRewardType)
                {
                    list.Add (reward);
                }
            }
        }

        return list.ToArray ();
    }
    #endregion

    #region Propertys

    public int NeedCash
    {
        get
        {
            // Returns 5 until ShardConfigInfo.Load reads a Roulette_SubtractingTheCount entry.
            return ShardConfigInfo.Instance.RouletteCost;
        }
    }
    #endregion
}
