/*
 * Holds server-driven game settings and per-store notice texts, read from two cached, decrypted
 * XML tables. Load first calls LoadShardConfig, which passes every ConfigName/Value pair to
 * SetValue. It then calls LoadNoticeLocale, which maps each language key to the text column for
 * the running store type. SetValue converts each string into a typed field and divides four time
 * values by 1000. Names it does not know are ignored, and fields absent from the table keep their
 * initializers. Read-only properties expose the fields: several reward flags are combined with the
 * master reward switch, and the rewind limit adds a runtime bonus set through SetRewindAddCount.
 */
using UnityEngine;
using System.Collections.Generic;

using BraveRix;



public class ShardConfigInfo
{
    private const string configinfo_filename = "New_RefShardConfig.xts";
    private const string noticelocale_filename = "New_RefNoticeLocale.xts";
    /// <summary>
    /// NoticeListUrl uses this as the fallback key when the current language has no entry.
    /// </summary>
    private const string defaultLanguage = "English";

    /// <summary>
    /// Filled from StaminaRecoveryTime as a whole number and not divided by 1000, unlike the period
    /// fields below.
    /// </summary>
    private float m_fStaminaRecoveryTime = 0;
    private int m_nMaxStamina = 0;
    /// <summary>
    /// This field and the next three hold the table value divided by 1000, so 2500 in the table
    /// becomes 2.5.
    /// </summary>
    private float m_rebattleWaittingPeriod = 0f;
    private float m_startReqWaittingPeriod = 0f;
    private float m_roundLimitPeriod = 0f;
    private float m_collectingCoolTime = 0f;
    private long m_collectingReward = 0;
    private CommonDefine.CostType m_collectingCoolTimeResetCostType;
    private long m_collectingCoolTimeResetCost = 0;
    private long m_collectingCoolTimeResetReward = 0;
    private int m_slotMachineGradeBigWin = 0;
    private int m_slotMachineGradeMegaWin = 0;
    private int m_profileAchievementCount = 0;
    /// <summary>
    /// Stored as the table integer with no division, so 3000 stays 3000.0.
    /// </summary>
    private float m_friendBattleWaittingPeriod = 0;
    private int m_networkUnhappyTime = 0;
    private int m_avgCalcPlayCount = 1;
    private int m_beginnerStageID = 1;
    private bool m_isColletingOn = false;
    private int m_refillLimitCount = 0;
    /// <summary>
    /// Master reward switch. IsRewardPossible checks it first, and the Facebook properties AND it
    /// with their own flags.
    /// </summary>
    private bool m_canRecvReward = false;
    private bool m_canRecvAdReward = false;
    private bool m_canRecvFacebookLoginReward = false;
    private bool m_canRecvFacebookLikeReward = false;
    private bool m_canRecvFacebookFeedReward = false;
    private bool m_canRecvFacebookInviteReward = false;
    private bool m_canUseNogutterInMulti = false;
    private CommonDefine.CostType m_rewindCostType;
    /// <summary>
    /// These rewind defaults, like the other non-zero initializers, apply only when the table lacks
    /// the matching name.
    /// </summary>
    private int m_rewindCostValue = 5;
    private int m_rewindMaxCount = 1;
	/// <summary>
	/// Runtime bonus that RewindMaxCount adds to m_rewindMaxCount. It is set only through
	/// SetRewindAddCount and never from the table.
	/// </summary>
	private int m_rewindAddCount = 0;
    private int m_rewindPossibleFrame = 2;
    private int m_rouletteCost = 5;
    private int m_sleepUserDayCount = 15;
    private int m_feedUserDayCount = 30;
    private int m_pinCollectPieceCount = 10;
    private int m_laneCollectPieceCount = 20;
    private int m_StaminaGiftPeriodpHours = 0;
    private int m_ChipGiftPeriodpHours= 0;
    private int m_nJackpotKingEntryFee = 300;
    private int m_nGiftChipExpireHours = 0;
    private int m_nMaxDailyInviteCnt = 0;
    private int m_nGftBoxMaxCount = 0;
    private int m_nDailyMaxSend = 0;
    private int m_nChallengeTotalCount = 0;
    private int m_nCanPlayFreeSlotMachineTime = 0;
    private int m_nTutorialTurnTimeBonusRate = 0;
    /// <summary>
    /// Null until a TutorialJumpHurdle entry has been loaded.
    /// </summary>
    private string[] m_strTutorialJumpHurdle;
    private int m_nInviteRewardChip = 0;

    /// <summary>
    /// Maps a language key to the notice text for the current store type. LoadNoticeLocale fills it
    /// and NoticeListUrl reads it.
    /// </summary>
    private Dictionary<string , string> m_dictNoticeLocaleInfo = new Dictionary<string, string>();
    /// <summary>
    /// Event URLs by product type. SetValue fills it, and each LoadShardConfig clears it first.
    /// </summary>
    private Dictionary<CommonDefine.ProductType, string> m_dictEventURL = new Dictionary<CommonDefine.ProductType, string>();

    private static ShardConfigInfo s_instance = null;

    public static ShardConfigInfo Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ShardConfigInfo();
            }

            return s_instance;
        }
    }

    #region Methods

    public ShardConfigInfo()
    {
    }

    /// <summary>
    /// Both loaders must finish before the properties return table values instead of initializers.
    /// </summary>
    public void Load ()
    {
        LoadShardConfig();
        LoadNoticeLocale();
    }

    private void LoadNoticeLocale()
    {
        m_dictNoticeLocaleInfo.Clear();

        // 캐시
        byte[] data = ResourceManager.Instance.GetCacheData(noticelocale_filename);
        // 복호화
        byte[] decData = Galnevex_Xts.Decrypt(data);

        // Xml 읽어 처리.
        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decData));
        while (xml.Read())
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                // Both start empty, so a node missing its Key or its store-specific tag is still
                // added, with an empty key or empty text.
                string key = string.Empty;
                string url = string.Empty;

                while (xml.Read("Node"))
                {
                    if (xml.tagName == "Key" && xml.isOpeningTag)
                    {
                        key = System.Convert.ToString(xml.content);
                    }

                    // At most one of these four blocks matches the running store type, so the text
                    // comes only from that store's column. For any other store type the text stays
                    // empty.
                    if (CommonDefine.StoreType == BraveRix.eStoreType.eStoreType_Android)
                    {
                        if (xml.tagName == "Notice_Text_Adnroid" && xml.isOpeningTag)
                        {
                            url = System.Convert.ToString(xml.content);
                        }
                    }

                    if (CommonDefine.StoreType == BraveRix.eStoreType.eStoreType_Facebook)
                    {
                        if (xml.tagName == "Notice_Text_Facebook" && xml.isOpeningTag)
                        {
                            url = System.Convert.ToString(xml.content);
                        }
                    }

                    if (CommonDefine.StoreType == BraveRix.eStoreType.eStoreType_Amazon)
                    {
                        if (xml.tagName == "Notice_Text_Amazon" && xml.isOpeningTag)
                        {
                            url = System.Convert.ToString(xml.content);
                        }
                    }

                    if (CommonDefine.StoreType == BraveRix.eStoreType.eStoreType_IOS)
                    {
                        if (xml.tagName == "Notice_Text_IOS" && xml.isOpeningTag)
                        {
                            url = System.Convert.ToString(xml.content);
                        }
                    }

                }

                // Add throws on a repeated key, so two nodes with the same Key, or two nodes that
                // both lack one, stop the load.
                m_dictNoticeLocaleInfo.Add(key, url);
            }
        }
    }

    private void LoadShardConfig()
    {
        // Only the URL dictionary is cleared. Its entries go in through Add, which would throw on
        // a second load, while scalar fields are simply overwritten.
        m_dictEventURL.Clear();

        // 캐시
        byte[] data = ResourceManager.Instance.GetCacheData(configinfo_filename);
        // 복호화
        byte[] decData = Galnevex_Xts.Decrypt(data);

        // Xml 읽어 처리.
        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decData));
        while (xml.Read() )
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                // A node without ConfigName reaches SetValue as an empty name and is ignored. A
                // known name with no Value passes an empty string, which makes the numeric
                // conversions throw.
                string szConfigName = string.Empty;
                string szValue = string.Empty;

                while (xml.Read("Node"))
                {
                    if (xml.tagName == "ConfigName" && xml.isOpeningTag)
                    {
                        szConfigName = System.Convert.ToString(xml.content);
                    }

                    if (xml.tagName == "Value" && xml.isOpeningTag)
                    {
                        // Kept as raw text; SetValue decides how to parse it for each name.
                        szValue = xml.content;
                    }
                }

                SetValue (szConfigName, szValue);
            }
        }
    }

    /// <summary>
    /// Dispatches on the exact, case-sensitive config name. Each branch parses the string and
    /// overwrites one field, and an unknown name falls through every branch with no effect.
    /// </summary>
    private void SetValue(string configName, string value)
    {
        if (configName == "RebattleWaittingPeriod")
        {
            // Example: a table value of 1500 becomes 1.5f.
            m_rebattleWaittingPeriod = (float)System.Convert.ToDouble(value) / 1000.0f;
        }

        else if (configName == "StartReqWaittingPeriod")
        {
            m_startReqWaittingPeriod = (float)System.Convert.ToDouble(value) / 1000.0f;
        }

        else if (configName == "RoundLimitPeriod")
        {
            m_roundLimitPeriod = (float)System.Convert.ToDouble(value) / 1000.0f;
        }

        else if (configName == "Collecting_CoolTime")
        {
            m_collectingCoolTime = (float)System.Convert.ToDouble(value) / 1000.0f;
        }

        else if (configName == "Collecting_Reward")
        {
            // Parsed as a 32-bit int before widening into the long field, so a value outside int
            // range throws instead of being stored.
            m_collectingReward = System.Convert.ToInt32(value);
        }

        else if (configName == "Collecting_CoolTimeReset_CostType")
        {
            m_collectingCoolTimeResetCostType = (CommonDefine.CostType)System.Convert.ToInt32(value);
        }

        else if (configName == "Collecting_CoolTimeReset_Cost")
        {
            m_collectingCoolTimeResetCost = System.Convert.ToInt32(value);
        }

        else if (configName == "Collecting_CoolTimeReset_Reward")
        {
            m_collectingCoolTimeResetReward = System.Convert.ToInt32(value);
        }

        else if (configName == "SlotMachine_Grade_BigWin")
        {
            m_slotMachineGradeBigWin = System.Convert.ToInt32(value);
        }

        else if (configName == "SlotMachine_Grade_MegaWin")
        {
            m_slotMachineGradeMegaWin = System.Convert.ToInt32(value);
        }

        else if (configName == "Opponent_Profile_Achievement_Count")
        {
            m_profileAchievementCount = System.Convert.ToInt32(value);
        }

        else if (configName == "FriendBattleWaittingPeriod")
        {
            m_friendBattleWaittingPeriod = System.Convert.ToInt32(value);
        }
	

        else if (configName == "NetworkUnhappyTime")
        {
            m_networkUnhappyTime = System.Convert.ToInt32(value);
        }

        else if (configName == "AvgCalcPlayCount")
        {
            m_avgCalcPlayCount = System.Convert.ToInt32(value);
        }

        else if (configName == "BeginnerStageID")
        {
            m_beginnerStageID = System.Convert.ToInt32(value);
        }
        else if (configName == "Collecting_OnOff")
        {
            // Only the integer 1 turns the switch on; 0, 2 and -1 all leave it off.
            m_isColletingOn = System.Convert.ToInt32(value) == 1 ? true : false;
        }
        else if (configName == "RefillLimitCnt")
        {
            m_refillLimitCount = System.Convert.ToInt32(value);
        }
        else if (configName == "Reward_On_OSType")
        {
            // The flag takes whatever CommonDefine.IsValidOsType returns for the raw string.
            m_canRecvReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "FacebookLoginReward_On_OSType")
        {
            m_canRecvFacebookLoginReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "FacebookLikeReward_On_OSType")
        {
            m_canRecvFacebookLikeReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "FacebookFeedReward_On_OSType")
        {
            m_canRecvFacebookFeedReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "FacebookInviteReward_On_OSType")
        {
            m_canRecvFacebookInviteReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "AdReward_On_OSType")
        {            
            m_canRecvAdReward = CommonDefine.IsValidOsType(System.Convert.ToString(value)) == true ? true : false;
        }
        else if(configName == "Multi_UseNogutter_OnOff")
        {
            m_canUseNogutterInMulti = System.Convert.ToInt32(value) == 1 ? true : false;
        }
        else if(configName == "RollbackFrameCostType" )
        {
            // The integer is cast straight to CostType, so a number with no matching member is
            // still stored.
            m_rewindCostType = (CommonDefine.CostType)System.Convert.ToInt32(value);

        }
        else if(configName == "RollbackFrameCostAmount")
        {
            m_rewindCostValue = System.Convert.ToInt32(value);
        }
        else if(configName == "RewindMaxCount" )
        {
            m_rewindMaxCount = System.Convert.ToInt32(value);
        }
        else if(configName == "RewindPossibleFrame")
        {
            m_rewindPossibleFrame = System.Convert.ToInt32(value);
        }
        else if (configName == "Roulette_SubtractingTheCount")
        {
            m_rouletteCost = System.Convert.ToInt32(value);
        }
        else if (configName == "FriendQuiescenceDay")
        {
            m_sleepUserDayCount = System.Convert.ToInt32(value);
        }
        else if (configName == "FriendFeedDay")
        {
            m_feedUserDayCount = System.Convert.ToInt32(value);
        }
        else if (configName == "PinEquipPieceMaxCount")
        {
            m_pinCollectPieceCount = System.Convert.ToInt32(value);
        }
        else if (configName == "LaneEquipPieceMaxCount")
        {
            m_laneCollectPieceCount = System.Convert.ToInt32(value);
        }
        else if (configName == "StaminaGiftPeriodpHours")
        {
            m_StaminaGiftPeriodpHours = System.Convert.ToInt32(value);
        }
        else if (configName == "ChipGiftPeriodpHours")
        {
            m_ChipGiftPeriodpHours = System.Convert.ToInt32(value);
        }
        else if (configName == "StaminaRecoveryTime")
        {
            m_fStaminaRecoveryTime = System.Convert.ToInt32(value);
        }
        else if (configName == "MaxStamina")
        {
            m_nMaxStamina = System.Convert.ToInt32 (value);
        }
        else if (configName == "GftBoxMaxCount")
        {
            m_nGftBoxMaxCount = System.Convert.ToInt32(value);
        }
        else if (configName == "DailyMaxSend")
        {
            m_nDailyMaxSend = System.Convert.ToInt32(value);
        }
        else if (configName == "ChallengeTotalCount")
        {
            m_nChallengeTotalCount = System.Convert.ToInt32(value);
        }
        else if (configName == "TutorialTurnTimeBonusRate")
        {
            m_nTutorialTurnTimeBonusRate = System.Convert.ToInt32 (value);
        }
        else if (configName == "TutorialJumpHurdle")
        {
            string value2 = System.Convert.ToString (value);
            // Example: "3,,7" yields {"3","7"} because empty pieces are dropped. Spaces are not
            // trimmed, so "3, 7" yields "3" and " 7".
            m_strTutorialJumpHurdle = value2.Split(new char[]{ ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        }
        else if (configName == "InviteRewardChip")
        {
            m_nInviteRewardChip = System.Convert.ToInt32(value);
        }
        else if(configName == "JackpotKingEntryFee")
        {
            m_nJackpotKingEntryFee = System.Convert.ToInt32(value);
        }
        else if (configName == "EventURL_Cash")
        {
            // Add throws if the same event name appears twice in one table.
            m_dictEventURL.Add (CommonDefine.ProductType.Cash, System.Convert.ToString(value));
        }
        else if (configName == "EventURL_Chip")
        {
            m_dictEventURL.Add (CommonDefine.ProductType.Chip, System.Convert.ToString(value));
        }
        else if (configName == "EventURL_Ticket")
        {
            m_dictEventURL.Add (CommonDefine.ProductType.Ticket, System.Convert.ToString(value));
        }
        else if (configName == "EventURL_Diamond")
        {
            m_dictEventURL.Add (CommonDefine.ProductType.Diamond, System.Convert.ToString(value));
        }
        else if (configName == "GiftChipExpireHours")
        {
            m_nGiftChipExpireHours = System.Convert.ToInt32(value);
        }
        else if (configName == "MaxDailyInviteCnt")
        {
            m_nMaxDailyInviteCnt = System.Convert.ToInt32(value);
        }
        else if (configName == "CanPlayFreeSlotMachineTime")
        {
            m_nCanPlayFreeSlotMachineTime = System.Convert.ToInt32(value);
        }
    }

    public string GetEventURL(CommonDefine.ProductType nType)
    {
        string strURL = string.Empty;

        // When the type has no entry, TryGetValue sets strURL to null, so callers get null rather
        // than the empty string assigned above.
        m_dictEventURL.TryGetValue(nType, out strURL);

        return strURL;
    }

    public bool IsJumpHurdle(string strId)
    {
        // Compares exactly and case-sensitively against each split piece. It needs a loaded
        // TutorialJumpHurdle entry, because the array is null until then.
        for (int i = 0; i < m_strTutorialJumpHurdle.Length; ++i)
        {
            if (strId == m_strTutorialJumpHurdle [i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks the master switch first, then the per-channel switches, and returns true for any type
    /// that no disabled switch covers. It reads the Instance singleton, not this object.
    /// </summary>
    public bool IsRewardPossible(CommonDefine.RewardType type)
    {
        if (Instance.CanRecvReward == false)
        {
            return false;
        }

        // The Facebook properties already include CanRecvReward, so past the first check each test
        // reduces to its own flag. Example: with rewards on and the like reward off, type
        // FacebookLikeIt gives false.
        if( Instance.CanRecvFacebookLoginReward == false && type == CommonDefine.RewardType.FacebookLogin )
        {
            return false;
        }

        if (Instance.CanRecvFacebookLikeReward == false && type == CommonDefine.RewardType.FacebookLikeIt )
        {
            return false;
        }

        if (Instance.CanRecvFacebookFeedReward == false && type == CommonDefine.RewardType.FacebookFeedMsg )
        {
            return false;
        }

        // With invite rewards off, all seven invite-related types are refused, and every other
        // type goes on to the ad check.
        if (Instance.CanRecvFacebookInviteReward == false)
        {  
            if(type == CommonDefine.RewardType.InviteFriends_3 )
                return false;
            
            if(type == CommonDefine.RewardType.InviteFriends_5)
                return false;

            if(type == CommonDefine.RewardType.InviteFriends_10)
                return false;

            if(type == CommonDefine.RewardType.InviteFriends_20)
                return false;

            if(type == CommonDefine.RewardType.InviteFriends_30)
                return false;

            if(type == CommonDefine.RewardType.InviteFriends_40)
                return false;

            if(type == CommonDefine.RewardType.InviteQuiescenceFriends)
                return false;
        }

        // Example: with ads off, Advertisement_Diamond gives false, while FacebookLogin with its
        // own flag on still gives true.
        if (Instance.CanRecvAdReward == false)
        {
            switch (type)
            {
                case CommonDefine.RewardType.Advertisement:
                case CommonDefine.RewardType.Advertisement_CSItem:
                case CommonDefine.RewardType.Advertisement_Diamond:
                    return false;
            }
        }

        return true;
    }
    #endregion

	/// <summary>
	/// Replaces the bonus rather than adding to it; RewindMaxCount reflects the new value on its
	/// next read.
	/// </summary>
	public void SetRewindAddCount(int nValue){ m_rewindAddCount = nValue; }
	#region Propertys

	public float RebattleWaittingPeriod
    {
        get
        {
            return m_rebattleWaittingPeriod;
        }
    }

    public float StartReqWaittingPeriod
    {
        get
        {
            return m_startReqWaittingPeriod;
        }
    }

    public float RoundLimitPeriod
    {
        get
        {
            return m_roundLimitPeriod;
        }
    }

    public float CollectingCoolTime
    {
        get
        {
            return m_collectingCoolTime;
        }
    }

    public long CollectingReward
    {
        get
        {
            return m_collectingReward;
        }
    }

    public CommonDefine.CostType CollectingCoolTimeResetCostType
    {
        get
        {
            return m_collectingCoolTimeResetCostType;
        }
    }

    public long CollectingCoolTimeResetCost
    {
        get
        {
            return m_collectingCoolTimeResetCost;
        }
    }

    public long CollectingCoolTimeResetReward
    {
        get
        {
            return m_collectingCoolTimeResetReward;
        }
    }

    public int SlotMachineGradeBigWin
    {
        get
        {
            return m_slotMachineGradeBigWin;
        }
    }

    public int SlotMachineGradeMegaWin
    {
        get
        {
            return m_slotMachineGradeMegaWin;
        }
    }

    public int ProfileAchievementCount
    {
        get
        {
            return m_profileAchievementCount;
        }
    }

    public float FriendBattleWaittingPeriod
    {
        get
        {
            return m_friendBattleWaittingPeriod;
        }
    }

    public int NetworkUnhappyTime
    {
        get
        {
            return m_networkUnhappyTime;
        }
    }
    
    public string NoticeListUrl
    {
        get
        {
            string strURL = string.Empty;

            // Looks up the current language first and falls back to the English entry. If both are
            // missing, TryGetValue leaves null, and null is returned.
            if (m_dictNoticeLocaleInfo.TryGetValue (Localization.instance.currentLanguage, out strURL) == false)
            {
                m_dictNoticeLocaleInfo.TryGetValue(defaultLanguage, out strURL);
            }

            return strURL;
        }
    }

    public int AvgCalcPlayCount
    {
        get
        {
            return m_avgCalcPlayCount;
        }
    }

    public int BeginnerStageID
    {    
        get
        {
            return m_beginnerStageID;
        }
    }

    public bool IsColletingOn
    {
        get
        {
            return m_isColletingOn;
        }
    }

    public int RefillLimitCount
    {
        get
        {
            return m_refillLimitCount;
        }
    }

    public bool CanRecvReward
    {
        get
        {
            return m_canRecvReward;
        }
    }

    public bool CanRecvAdReward
    {
        get
        {
            return m_canRecvAdReward;
        }
    }

    public bool CanRecvFacebookLoginReward
    {
        get
        {
            // False whenever the master switch is off, whatever this flag holds; the next three
            // properties follow the same rule.
            return CanRecvReward && m_canRecvFacebookLoginReward;
        }
    }

    public bool CanRecvFacebookLikeReward
    {
        get
        {
            return CanRecvReward && m_canRecvFacebookLikeReward;
        }
    }

    public bool CanRecvFacebookFeedReward
    {
        get
        {
            return CanRecvReward && m_canRecvFacebookFeedReward;
        }
    }


    public bool CanRecvFacebookInviteReward
    {
        get
        {
            return CanRecvReward && m_canRecvFacebookInviteReward;
        }
    }

    public bool CanUseNogutterInMulti
    {
        get
        {
            return m_canUseNogutterInMulti;
        }
    }

    public CommonDefine.CostType RewindCostType
    {
        get
        {
            return m_rewindCostType;
        }
    }

    public int RewindCostValue
    {    
        get
        {
            return m_rewindCostValue;
        }
    }

    public int RewindMaxCount
    {
        get
        {
            // Example: a table value of 1 plus SetRewindAddCount(2) gives 3.
            return m_rewindMaxCount + m_rewindAddCount;
        }
    }

    public int RewindPossibleFrame
    {
        get
        {
            return m_rewindPossibleFrame;
        }
    }

    public int RouletteCost
    {
        get
        {
            return m_rouletteCost;
        }
    }

    public int SleepUserDayCount
    {
        get
        {
            return m_sleepUserDayCount;
        }
    }

    public int FeedUserDayCount
    {
        get
        {
            return m_feedUserDayCount;
        }
    }

    public int PinCollectPieceCount
    {
        get
        {
            return m_pinCollectPieceCount;
        }
    }

    public int LaneCollectPieceCount
    {
        get
        {
            return m_laneCollectPieceCount;
        }
    }

    public int StaminaGiftPeriodpHours
    {
        get
        {
            return m_StaminaGiftPeriodpHours;
        }
    }
    public int ChipGiftPeriodpHours
    {
        get
        {
            return m_ChipGiftPeriodpHours;
        }
    }
    
    public float StaminaRecoveryTime
    {
        get
        {
            return m_fStaminaRecoveryTime;
        }
    }

    public int MaxStamina
    {
        get
        {
            return m_nMaxStamina;
        }
    }

    public int GftBoxMaxCount
    {
        get
        {
            return m_nGftBoxMaxCount;
        }
    }

    public int DailyMaxSend
    {
        get
        {
            return m_nDailyMaxSend;
        }
    }

    public int ChallengeTotalCount
    {
        get
        {
            return m_nChallengeTotalCount;
        }
    }

    public int TutorialTurnTimeBonusRate
    {
        get
        {
            return m_nTutorialTurnTimeBonusRate;
        }
    }

    public int InviteRewardChip
    {
        get
        {
            return m_nInviteRewardChip;
        }
    }

    public int JackpotKingEntryFee
    {
        get
        {
            return m_nJackpotKingEntryFee;
        }
    }
    public int GiftChipExpireHours
    {
        get
        {
            return m_nGiftChipExpireHours;
        }
    }
    public int MaxDailyInviteCnt
    {
        get
        {
            return m_nMaxDailyInviteCnt;
        }
    }
    public int CanPlayFreeSlotMachineTime
    {
        get
        {
            return m_nCanPlayFreeSlotMachineTime;
        }
    }
    #endregion
}
