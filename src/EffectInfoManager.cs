/*
 * Loads two design tables from the resource cache and answers effect lookups from them. Load fills
 * m_DicEffectGroupInfo, which maps a group ID to the effect IDs in that group, and
 * m_DicEffectInfos, which maps an effect ID to its EffectInfo. Both maps are cleared first, so
 * calling Load again replaces earlier data. GetEffectInfos resolves a group's IDs through
 * GetEffectInfo at query time, so the two tables can be loaded in either order. The EffectInfo
 * objects returned are the shared table instances, not copies.
 */
using System.Collections.Generic;
using BraveRix;
using UnityEngine;

public class EffectInfoManager
{
    private const string EffectGroupinfo_filename = "New_RefEffectGroup.xts";
    private const string Effectinfo_filename = "New_RefEffect.xts";

    private static EffectInfoManager s_instance = null;
    /// <summary>
    /// Each row of the group table adds one effect ID, so a group with three rows lists three IDs
    /// in row order.
    /// </summary>
    private Dictionary<int, List<int>> m_DicEffectGroupInfo = new Dictionary<int, List<int>>();
    private Dictionary<int, EffectInfo> m_DicEffectInfos = new Dictionary<int, EffectInfo>();

    public static EffectInfoManager Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new EffectInfoManager();

            return s_instance;
        }
    }

    ///<summary>
    /// Effect Info로드
    ///</summary>
    ///<param name="None"></param>
    ///<returns name="None"></returns>
    public void Load()
    {
        LoadEffectGroupInfo();
        LoadEffectInfo();
    }

    #region 로드
    private void LoadEffectGroupInfo()
    {
        m_DicEffectGroupInfo.Clear();

        // The cached bytes are decrypted before parsing; the cache is keyed by the file name
        // including its .xts extension.
        byte[] xtsData = ResourceManager.Instance.GetCacheData(EffectGroupinfo_filename);
        byte[] byteData = Galnevex_Xts.Decrypt(xtsData);

        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(byteData));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                //데이터테이블
                int nEffectGroupID = 0;
                int nEffectID = 0;

                // Reads child tags until the closing Node tag; a missing tag leaves its value at
                // 0.
                while (xmlReader.Read("Node"))
                {
                    //리스트
                    if (xmlReader.tagName == "EffectGroupID" && xmlReader.isOpeningTag)
                        nEffectGroupID = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "EffectID" && xmlReader.isOpeningTag)
                        nEffectID = System.Convert.ToInt32(xmlReader.content);
                }

                // Rows that share a group ID append to one list, and a repeated pair is stored
                // twice.
                if (!m_DicEffectGroupInfo.ContainsKey(nEffectGroupID))
                    m_DicEffectGroupInfo.Add(nEffectGroupID, new List<int>());

                m_DicEffectGroupInfo[nEffectGroupID].Add(nEffectID);
            }
        }
    }

    private void LoadEffectInfo()
    {
        m_DicEffectInfos.Clear();

        byte[] xtsData = ResourceManager.Instance.GetCacheData(Effectinfo_filename);
        byte[] byteData = Galnevex_Xts.Decrypt(xtsData);

        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(byteData));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                //데이터테이블
                int nEffectID                 = 0;
                string strName                = string.Empty;
                int nUseCnt                   = 0;
                int nNumValue                 = 0;
                int nRateValue                = 0;
                int nExecProbRate             = 0;
                string strSpriteIconFileName  = string.Empty;
                int nSpawnObjectID            = 0;
                int nDuration                 = 0;
                string strDescription         = string.Empty;

                while (xmlReader.Read("Node"))
                {
                    //리스트
                    if (xmlReader.tagName == "EffectID" && xmlReader.isOpeningTag)
                        nEffectID = System.Convert.ToInt32(xmlReader.content);

                    // Only the name is localized while loading; the description is stored as read.
                    if (xmlReader.tagName == "Name" && xmlReader.isOpeningTag)
                    {
                        strName = System.Convert.ToString(xmlReader.content);
                        strName = DesignDataLocalization.Instance.Get(strName);
                    }

                    if (xmlReader.tagName == "UseCnt" && xmlReader.isOpeningTag)
                        nUseCnt = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "NumValue" && xmlReader.isOpeningTag)
                        nNumValue = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "RateValue" && xmlReader.isOpeningTag)
                        nRateValue = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "ExecProbRate" && xmlReader.isOpeningTag)
                        nExecProbRate = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "SpriteIconFilename" && xmlReader.isOpeningTag)
                        strSpriteIconFileName = System.Convert.ToString(xmlReader.content);

                    if (xmlReader.tagName == "SpawnObjectID" && xmlReader.isOpeningTag)
                        nSpawnObjectID = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "Duration" && xmlReader.isOpeningTag)
                        nDuration = System.Convert.ToInt32(xmlReader.content);

                    if (xmlReader.tagName == "Description" && xmlReader.isOpeningTag)
                        strDescription = System.Convert.ToString(xmlReader.content);
                }

                // Dictionary.Add throws if two rows share an EffectID; a row without an EffectID
                // tag is stored under 0.
                m_DicEffectInfos.Add(nEffectID, new EffectInfo(nEffectID, strName, nUseCnt, nNumValue, nRateValue, nExecProbRate, strSpriteIconFileName, nSpawnObjectID, nDuration, strDescription));
            }
        }
    }
    #endregion

    ///<summary>
    /// 낱개의 이펙트 정보 리턴
    ///</summary>
    ///<param name="">nID</param>
    ///<returns name=.EffectInfo>EffectInfo</returns>
    public EffectInfo GetEffectInfo(int nID)
    {
        EffectInfo info = null;

        // Returns null for an ID not in the effect table, which lets GetEffectInfos skip group
        // entries that have no row.
        if (m_DicEffectInfos.TryGetValue(nID, out info))
            return info;
        else return null;
    }

    ///<summary>
    /// 그룹화되어있는 이펙트 정보들 리턴
    ///</summary>
    ///<param name="">int nGroupId</param>
    ///<returns name="List<EffectInfo> true"></returns>
    public List<EffectInfo> GetEffectInfos(int nGroupId)
    {
        EffectInfo info = null;
        List<int> times = new List<int>();
        List<EffectInfo> lisEInfos = new List<EffectInfo>();

        // An unknown group returns null, while a known group whose IDs all lack rows returns an
        // empty list. Example: group 5 listing IDs 10 and 11, with only 10 in the table, returns a
        // one-item list.
        if (m_DicEffectGroupInfo.TryGetValue(nGroupId, out times))
        {
            int nLength = times.Count;

            for (int i = 0; i < nLength; i++)
            {
                info = GetEffectInfo(times[i]);
                if (info != null)
                    lisEInfos.Add(info);
            }

            return lisEInfos;
        }
        else
            return null;
    }

}
