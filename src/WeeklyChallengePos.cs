/*
 * Loads challenge position rows from an encrypted XML table and serves them grouped by ID. Load
 * must run before GetWeeklyChallengePos, which otherwise returns null, and each Load replaces the
 * earlier contents.
 */
using UnityEngine;
using BraveRix;
using System.Collections.Generic;

/// <summary>
/// One row of the table: a challenge ID, an obstacle preset ID and a position index.
/// </summary>
public struct WeeklyChallengePosInfo
{   
    public int nID;
    public int nObstaclePresetID;
    public int nPosIndex;
    public WeeklyChallengePosInfo(int _nID, int _nObstaclePresetID, int _nPosIndex)
    {
        nID = _nID;
        nObstaclePresetID = _nObstaclePresetID;
        nPosIndex = _nPosIndex;
    }
}

public class WeeklyChallengePos
{
    const string WCClearScore_filename = "New_RefWCPos.xts";
    static WeeklyChallengePos s_instance;
    Dictionary<int, List<WeeklyChallengePosInfo>> m_DicWeeklyChallengePos = new Dictionary<int, List<WeeklyChallengePosInfo>>();
    #region property
    public static WeeklyChallengePos Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new WeeklyChallengePos();
            }
            return s_instance;
        }
    }
    #endregion

    public void Load()
    {
        LoadWeeklyChallengePos();
    }
    void LoadWeeklyChallengePos()
    {
        m_DicWeeklyChallengePos.Clear();
        // The cached bytes are decrypted with Galnevex_Xts.Decrypt and parsed as text by
        // TinyXmlReader.
        byte[] syncData = ResourceManager.Instance.GetCacheData(WCClearScore_filename);
        byte[] PlainData = Galnevex_Xts.Decrypt(syncData);
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(PlainData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
            {
                // Fields missing from a Node stay 0; a non-numeric value makes Convert.ToInt32
                // throw FormatException.
                int nID = 0;
                int nObstaclePresetID = 0;
                int nPosIndex = 0;

                // Child tags are read until Read("Node") returns false; if a tag repeats, its last
                // value is kept.
                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag == true)
                        nID = System.Convert.ToInt32(reader.content);

                    if (reader.tagName == "ObstaclePresetID" && reader.isOpeningTag == true)
                        nObstaclePresetID = System.Convert.ToInt32(reader.content);

                    if (reader.tagName == "PosIndex" && reader.isOpeningTag == true)
                        nPosIndex = System.Convert.ToInt32(reader.content);
                }
                // Several nodes may share an ID, and they gather in one list in file order.
                if (!m_DicWeeklyChallengePos.ContainsKey(nID))
                {
                    m_DicWeeklyChallengePos.Add(nID, new List<WeeklyChallengePosInfo>());
                }
                m_DicWeeklyChallengePos[nID].Add(new WeeklyChallengePosInfo(nID, nObstaclePresetID, nPosIndex));
            }
        }
    }

    public List<WeeklyChallengePosInfo> GetWeeklyChallengePos(int nID)
    {
        List<WeeklyChallengePosInfo> listWeeklyChallengePos = new List<WeeklyChallengePosInfo>();
        // Returns null when the ID has no rows.
        if (m_DicWeeklyChallengePos.TryGetValue(nID, out listWeeklyChallengePos))
        {
            return listWeeklyChallengePos;
        }
        return null;
    }
}
