/*
 * Holds the list of stage definitions and answers queries on it. Load decrypts and parses a cached
 * XML table into StageInfo objects, while LoadOffLine replaces the list with one built-in stage.
 * Lookups search the list by ID or filter it by stage type. SetUserCount writes a live user count
 * onto the shared StageInfo instance, so every holder of that reference sees the change. StageInfo
 * also checks chip and grade eligibility, and SingleStageEntryFeeInfo keeps fees per play count
 * together with the range of counts.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using static CommonDefine;
using BraveRix;
using MelmeRen;

/// <summary>
/// One stage's settings as read from the stage table, plus a user count that can change at runtime.
/// </summary>
public class StageInfo
{
    const string pinPath = "Pin/pin";

    public int id;
    public string name;
    public StageType stageType;
    public RankingStageType rankingStageType;
    public string assetID;
    public string stageAssetID;
    public long entryChip;
    public long winChip;
    public float winChipPercent;
    public int userCount;
    public UserGrade minGrade;
    public UserGrade maxGrade;
    public int maxFrame;
    public int viewOrder;
    public bool isTrickShot;
    public bool isQuestionBox;
    public bool canPlayViaVideo;

    /// <summary>
    /// Copies the table fields; userCount is left at its default of 0.
    /// </summary>
    public StageInfo(StageInfo info)
    {
        id = info.id;
        name = info.name;
        stageType = info.stageType;
        rankingStageType = info.rankingStageType;
        assetID = info.assetID;
        stageAssetID = info.stageAssetID;
        maxFrame = info.maxFrame;
        entryChip = info.entryChip;
        winChip = info.winChip;
        minGrade = info.minGrade;
        maxGrade = info.maxGrade;
        viewOrder = info.viewOrder;
        winChipPercent = info.winChipPercent;
        isTrickShot = info.isTrickShot;
        isQuestionBox = info.isQuestionBox;
        canPlayViaVideo = info.canPlayViaVideo;
    }

    /// <summary>
    /// Arguments are positional and the order differs from the field order: the two chip amounts
    /// and winChipPercent come before maxFrame.
    /// </summary>
    public StageInfo(int _id, string _name, StageType _stageType, RankingStageType _rankingStageType, string _assetID, string _stageAssetID,
        long _entryChip, long _winChip, float _winChipPercent, int _maxFrame, UserGrade _minGrade, UserGrade _maxGrade, int _viewOrder,
        bool _isTrickShot, bool _isQuestionBox, bool _canPlayViaVideo)
    {
        id = _id;
        name = _name;
        stageType = _stageType;
        rankingStageType = _rankingStageType;
        assetID = _assetID;
        stageAssetID = _stageAssetID;
        maxFrame = _maxFrame;
        entryChip = _entryChip;
        winChip = _winChip;
        minGrade = _minGrade;
        maxGrade = _maxGrade;
        viewOrder = _viewOrder;
        winChipPercent = _winChipPercent;
        isTrickShot = _isTrickShot;
        isQuestionBox = _isQuestionBox;
        canPlayViaVideo = _canPlayViaVideo;
    }

    /// <summary>
    /// Entry is allowed when the chips held are equal to or greater than the fee, so a fee of 0
    /// admits anyone holding 0 or more chips.
    /// </summary>
    public bool IsPlayPossible(long haveChip)
    {
        return entryChip <= haveChip;
    }

    /// <summary>
    /// Both bounds are inclusive and compared by the enum's underlying values; a range of Bronze to
    /// Bronze admits only Bronze.
    /// </summary>
    public bool IsInGrade(UserGrade grade)
    {
        if (minGrade <= grade && grade <= maxGrade)
        {
            return true;
        }
        return false;
    }

    public void SetUserCount(int _userCount)
    {
        userCount = _userCount;
    }

    /// <summary>
    /// maxFrame times 30, computed as an int and then widened to long; for example, 10 frames give
    /// 300.
    /// </summary>
    public long GetMaxScore()
    {
        return maxFrame * 30;
    }
}

/// <summary>
/// A cost amount paired with its CostType.
/// </summary>
public class EntryFeeInfo
{
    public CostType costType;
    public long costValue;

    public EntryFeeInfo(CostType _costType, long _costValue)
    {
        costType = _costType;
        costValue = _costValue;
    }
}

/// <summary>
/// Entry fees for one stage, keyed by play count; minPlayCount and maxPlayCount track the range of
/// counts added.
/// </summary>
public class SingleStageEntryFeeInfo
{
    public int stageID;
    public Dictionary<int, EntryFeeInfo> dictEntryFeeInfo;

    public int minPlayCount;
    public int maxPlayCount;

    public SingleStageEntryFeeInfo(int _stageID)
    {
        stageID = _stageID;
        dictEntryFeeInfo = new Dictionary<int, EntryFeeInfo>();

        // With no fees added, min stays at int.MaxValue and max stays at 0.
        minPlayCount = int.MaxValue;
        maxPlayCount = 0;
    }

    /// <summary>
    /// Adding the same play count again replaces its fee; the tracked range widens with each call
    /// and never shrinks.
    /// </summary>
    public void AddEntryFee(int playCount, CostType costType, long costValue)
    {
        if (dictEntryFeeInfo.ContainsKey(playCount))
        {
            dictEntryFeeInfo[playCount] = new EntryFeeInfo(costType, costValue);
        }
        else
        {
            dictEntryFeeInfo.Add(playCount, new EntryFeeInfo(costType, costValue));
        }

        minPlayCount = Mathf.Min(playCount, minPlayCount);
        maxPlayCount = Mathf.Max(playCount, maxPlayCount);
    }
}

public class StageInfoManager 
{
    const string stageinfo_filename = "New_RefStage.xts";
    static StageInfoManager s_instance;
    List<StageInfo> m_listStageInfos = new List<StageInfo>();

    string StageInfoFilePath
    {
        get
        {
            return System.IO.Path.Combine(Application.temporaryCachePath, stageinfo_filename);
        }
    }
    #region ctor
    public StageInfoManager()
    {

    }
    #endregion

    #region StaticAccess

    static public StageInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new StageInfoManager();
            }
            return s_instance;
        }
    }
    #endregion

    #region Load & Save
    public void Load()
    {
        LoadStageInfo();
    }

    /// <summary>
    /// Replaces any loaded stages with one fixed WeeklyChallenge stage that has 5 frames, no entry
    /// fee and no prize, so GetStageInfo(18) succeeds without the table.
    /// </summary>
    public void LoadOffLine()
    {
        m_listStageInfos.Clear();
        
        m_listStageInfos.Add(new StageInfo(
                18,
                "Paris",
                StageType.WeeklyChallenge,
                RankingStageType.Cnt,
                "Stage_Paris",
                "Stage_Paris",
                0,
                0,
                0,
                5,
                UserGrade.Bronze,
                UserGrade.Bronze,
                0,
                false,
                false,
                false
            ));
    }

    /// <summary>
    /// Each call rebuilds the list from scratch out of the decrypted cache file.
    /// </summary>
    void LoadStageInfo()
    {
        m_listStageInfos.Clear();
        byte[] cacheData = ResourceManager.Instance.GetCacheData(stageinfo_filename);
        byte[] decryptData = Galnevex_Xts.Decrypt(cacheData);

        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                // These defaults apply to any tag a node omits; winChipPercent defaults to 1.0,
                // meaning nothing is deducted.
                int id = 0;
                string strName = string.Empty;
                StageType stageType = StageType.Invalid;                
                RankingStageType rankingStageType = RankingStageType.Normal;
                int frameCount = 0;
                int intEntryChip = 0;
                int intWinChip = 0;
                float winChipPercent = 1.0f;
                UserGrade minGrade = UserGrade.Invalid;
                UserGrade maxGrade = UserGrade.Invalid;
                int viewOrder = 0;
                string assetID = string.Empty;
                string stageAssetID = string.Empty;
                bool isTrickShot = false;
                bool isQuestionBox = false;
                bool canPlayViaVideo = false;

                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag)
                    {
                        id = Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "Name" && reader.isOpeningTag)
                    {
                        strName = Convert.ToString(reader.content);
                        // The raw Name content is passed through DesignDataLocalization.Get, and
                        // that result is what gets stored.
                        strName = DesignDataLocalization.Instance.Get(strName);
                    }
                    if (reader.tagName == "Type" && reader.isOpeningTag)
                    {
                        stageType = (StageType)Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "RankingStageType" && reader.isOpeningTag)
                    {
                        rankingStageType = (RankingStageType)Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "FrameCnt" && reader.isOpeningTag)
                    {
                        frameCount = Convert.ToInt32(reader.content);
                    }
                    // Prize and EntryFee are parsed as 32-bit ints and only later widened to the
                    // long fields.
                    if (reader.tagName == "Prize" && reader.isOpeningTag)
                    {
                        intWinChip = Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "EntryFee" && reader.isOpeningTag)
                    {
                        intEntryChip = Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "RentalFee" && reader.isOpeningTag)
                    {
                        // The RentalFee percentage is turned into the remaining fraction: 20 gives
                        // (100 - 20) / 100 = 0.8, and 100 gives 0.
                        winChipPercent = (100 - Convert.ToInt32(reader.content)) / 100.0f;
                    }
                    if (reader.tagName == "MinGrade" && reader.isOpeningTag)
                    {
                        minGrade = (UserGrade)Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "MaxGrade" && reader.isOpeningTag)
                    {
                        maxGrade = (UserGrade)Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "ViewOrder" && reader.isOpeningTag)
                    {
                        viewOrder = Convert.ToInt32(reader.content);
                    }
                    if (reader.tagName == "AssetID" && reader.isOpeningTag)
                    {
                        assetID = Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "StageAssetID" && reader.isOpeningTag)
                    {
                        stageAssetID = Convert.ToString(reader.content);
                    }
                    // Any nonzero TrickshotID marks the stage as a trick-shot stage; the ID value
                    // itself is not kept.
                    if (reader.tagName == "TrickshotID" && reader.isOpeningTag)
                    {
                        isTrickShot = (Convert.ToInt32(reader.content) != 0);
                    }
                    if (reader.tagName == "ISQuestionBox " && reader.isOpeningTag)
                    {
                        isQuestionBox = (Convert.ToInt32(reader.content) != 0);
                    }
                    if (reader.tagName == "CanPrePay" && reader.isOpeningTag)
                    {
                        canPlayViaVideo = (Convert.ToInt32(reader.content) != 0);
                    }
                }

                // Nodes are appended in file order; duplicate IDs are kept, and GetStageInfo
                // returns the first of them.
                m_listStageInfos.Add(new StageInfo(
                        id,
                        strName,
                        stageType,
                        rankingStageType,
                        assetID,
                        stageAssetID,
                        intEntryChip,
                        intWinChip,
                        winChipPercent,
                        frameCount,
                        minGrade,
                        maxGrade,
                        viewOrder,
                        isTrickShot,
                        isQuestionBox,
                        canPlayViaVideo
                    ));
            }
        }
    }
    #endregion

    #region Get Info
    /// <summary>
    /// Linear search that returns the shared instance, not a copy, or null for an unknown ID.
    /// </summary>
    public StageInfo GetStageInfo(int id)
    {
        foreach (StageInfo info in m_listStageInfos)
        {
            if (info.id == id)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds a new array on each call, but its elements are the same StageInfo objects as in the
    /// list.
    /// </summary>
    public StageInfo[] GetStageInfos()
    {
        return m_listStageInfos.ToArray();
    }
    #endregion
    /// <summary>
    /// Unknown IDs are ignored.
    /// </summary>
    public void SetUserCount(int id, int count)
    {
        StageInfo stageInfo = GetStageInfo(id);

        if (stageInfo == null)
        {
            return;
        }

        stageInfo.SetUserCount(count);
    }

    /// <summary>
    /// Lowest entry fee among Matching stages; returns long.MaxValue when there are no Matching
    /// stages.
    /// </summary>
    public long GetMultiMinEntryFee()
    {
        long minEntryChip = long.MaxValue;
        
        foreach (StageInfo stageInfo in m_listStageInfos)
        {
            if (stageInfo.stageType != StageType.Matching)
            {
                continue;
            }
            else
            {
                if (minEntryChip > stageInfo.entryChip)
                {
                    minEntryChip = stageInfo.entryChip;
                }
            }
        }

        return minEntryChip;
    }

    /// <summary>
    /// Sums GetMaxScore over WeeklyChallenge stages: two stages of 10 and 5 frames give 300 + 150 =
    /// 450, and the result is 0 when there are none.
    /// </summary>
    public long GetSingleStageMaxTotalScore()
    {
        StageInfo[] stageInfos = GetStageInfos();

        long maxTotalScore = 0;

        foreach (StageInfo stageInfo in stageInfos)
        {
            if (stageInfo.stageType != StageType.WeeklyChallenge)
            {
                continue;
            }

            maxTotalScore += stageInfo.GetMaxScore();
        }

        return maxTotalScore;
    }
}
