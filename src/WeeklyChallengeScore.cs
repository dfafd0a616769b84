/*
 * Maps challenge IDs to the score needed to clear them. Load reads the encrypted clear-score table
 * from the cache, while LoadOffLine fills a single entry giving challenge 1 a score of 50. Either
 * one replaces the earlier contents, and GetWeeklyChallengeScore reads the result.
 */
using UnityEngine;
using BraveRix;
using System.Collections.Generic;

public class WeeklyChallengeScore
{
    const string WCClearScore_filename = "New_RefWCClearScore.xts";
    static WeeklyChallengeScore s_instance;
    Dictionary<int, int> m_DicWeeklyChallengeScore = new Dictionary<int, int>();
    #region property
    public static WeeklyChallengeScore Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new WeeklyChallengeScore();
            }
            return s_instance;
        }
    }
    #endregion

    public void Load()
    {
        LoadWeeklyChallengeScore();
    }

    public void LoadOffLine()
    {
        m_DicWeeklyChallengeScore.Clear();
        m_DicWeeklyChallengeScore.Add(1, 50);
    }

    void LoadWeeklyChallengeScore()
    {
        m_DicWeeklyChallengeScore.Clear();
        byte[] syncData = ResourceManager.Instance.GetCacheData(WCClearScore_filename);
        byte[] PlainData = Galnevex_Xts.Decrypt(syncData);
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(PlainData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
            {
               // A missing ID or ClearScore tag leaves 0; if a tag repeats, its last value is
               // kept.
               int nID = 0;
               int nClearScore = 0;
                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag == true)
                        nID = System.Convert.ToInt32(reader.content);

                    if (reader.tagName == "ClearScore" && reader.isOpeningTag == true)
                        nClearScore = System.Convert.ToInt32(reader.content);
                }
              // Dictionary.Add throws ArgumentException if two nodes share an ID.
              m_DicWeeklyChallengeScore.Add(nID, nClearScore);  
            }
        }       
    }

    public int GetWeeklyChallengeScore(int nID)
    {
        int nClearScore = 0;
        // An unknown ID returns 0, the same as a clear score of zero, so callers cannot tell the
        // two cases apart.
        if(m_DicWeeklyChallengeScore.TryGetValue(nID, out nClearScore))
        {
            return nClearScore;
        }
        return 0;
    }
}
