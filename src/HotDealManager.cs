/*
 * Loads hot-deal offer rows from an encrypted XML resource, groups them by show location, and
 * later decides which offers to pop up for the player. Play(location) runs each row for that
 * location through a display flag, a once-only recheck, a daily show limit, a random roll, a
 * purchasability check and one or two player conditions, then queues the survivors that share the
 * highest order value. Update calls PlayNext each frame, which opens one popup at a time while the
 * special-offer panel is inactive and counts each show per deal id. Those counts are saved to
 * PlayerPrefs as JSON tied to a day number, and Load must run before Play because it creates the
 * per-location lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CommonDefine;

public class HotDealManager : MonoBehaviour {

    /// <summary>
    /// Resource name passed to the resource cache in Load; its bytes are decrypted and parsed as
    /// XML there.
    /// </summary>
    private const string hotdealinfo_filename = "New_RefHotDeal.xts";

    /// <summary>
    /// PlayerPrefs key holding the Utility.DayCount value that the saved show counts belong to.
    /// </summary>
    private const string playerpref_hdsavedaycount = "hdsavedaycount";
    /// <summary>
    /// PlayerPrefs key holding the per-deal show counts as a JSON list.
    /// </summary>
    private const string playerprefs_dayshowcount = "dayshowcount";

    /// <summary>
    /// Field names of each JSON entry, so one saved entry looks like {"key":12,"value":2} for deal
    /// id 12 shown twice.
    /// </summary>
    private const string json_key = "key";
    private const string json_value = "value";

    /// <summary>
    /// Day number the in-memory show counts belong to; when Save or LoadDayShowCount sees a
    /// different current day, the counts are discarded.
    /// </summary>
    private int m_lastSaveDayCount = 0;
    /// <summary>
    /// Stage id stored by PlayStageSelect just before Play and read by the StageSelect condition;
    /// it keeps its last value for later Play calls.
    /// </summary>
    private int m_curSelectStage = 0;

    /// <summary>
    /// Deal rows per show location; the five keys are created in Load and AddHotDealInfo appends to
    /// them.
    /// </summary>
    private Dictionary<CommonDefine.HotDealShowLocation, List<HotDealInfo>> m_dictHotDealInfo = new Dictionary<CommonDefine.HotDealShowLocation, List<HotDealInfo>>();

    /// <summary>
    /// Flat list of every loaded row, filled alongside the per-location lists.
    /// </summary>
    private List<HotDealInfo> m_listHotDealInfo = new List<HotDealInfo>();
    /// <summary>
    /// Deal id to the number of times its popup has been shown on the current day, incremented in
    /// PlayNext.
    /// </summary>
    private Dictionary<int, int> m_dictHotDealDayShowCount = new Dictionary<int, int>();

    /// <summary>
    /// Deals chosen by Play and waiting to be shown; PlayNext removes at most one per frame.
    /// </summary>
    private Queue<HotDealInfo> m_qShowHotDealInfo = new Queue<HotDealInfo>();

    /// <summary>
    /// Condition ranges of each deal id that last passed all checks; Load does not clear it and it
    /// is not saved, so it lasts for the life of this component.
    /// </summary>
    private Dictionary<int, LastCheckValue> m_dictLastCheckValue = new Dictionary<int, LastCheckValue>();
    /// <summary>
    /// Snapshot of a deal's two condition ranges, compared by IsCheckValue against the current row.
    /// </summary>
    private class LastCheckValue
    {
        public int id;
        public long conditionValueMin1;
        public long conditionValueMax1;
        public long conditionValueMin2;
        public long conditionValueMax2;

        public LastCheckValue(int _id, long _conditionValueMin1, long _conditionValueMax1, long _conditionValueMin2, long _conditionValueMax2)
        {
            id = _id;
            conditionValueMin1 = _conditionValueMin1;
            conditionValueMax1 = _conditionValueMax1;
            conditionValueMin2 = _conditionValueMin2;
            conditionValueMax2 = _conditionValueMax2;
        }
    }

    /// <summary>
    /// Set in Awake, so Instance is null before any HotDealManager has awoken, and a later instance
    /// replaces an earlier one.
    /// </summary>
    private static HotDealManager s_instance = null;
    public static HotDealManager Instance
    {
        get
        {
            return s_instance;
        }
    }

    /// <summary>
    /// Read from PrefabManager on every access rather than cached.
    /// </summary>
    public PanelPopupSpecialOfferPackage panelPopupSpecialOfferPackage
    {
        get
        {
            return PrefabManager.Instance.panelPopupSpecialOfferPackage;
        }
    }

    void Awake()
    {
        s_instance = this;
    }
        
    /// <summary>
    /// Polls the queue every frame so queued deals are shown as soon as the panel is free.
    /// </summary>
    void Update()
    {
        PlayNext();
    }

    /// <summary>
    /// Rebuilds all deal data from the resource and then restores today's show counts from
    /// PlayerPrefs.
    /// </summary>
    public void Load()
    {
        m_dictHotDealInfo.Clear();
        m_listHotDealInfo.Clear();

        // AddHotDealInfo indexes by the row's location, so a row whose ShowLocation is missing or
        // not one of these five keys makes the indexer throw KeyNotFoundException.
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.MainMenu, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.Result, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.StageSelect, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.SlotMachineEnd, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.RouletteEnd, new List<HotDealInfo>());

        byte[] data = ResourceManager.Instance.GetCacheData(hotdealinfo_filename);
        byte[] decodeBytes = BraveRix.Galnevex_Xts.Decrypt(data);
        string resultText = Utility.ToString(decodeBytes);

        TinyXmlReader xml = new TinyXmlReader(resultText);
        while (xml.Read())
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                // Defaults used when a tag is absent: no condition, probability 0, any day of week
                // (-1), order 0, and hidden.
                int id = 0;
                int productId = 0;
                CommonDefine.HotDealCondition condition1 = HotDealCondition.Invalid;
                long conditionValueMin1 = 0;
                long conditionValueMax1 = 0;
                bool isRecheck1 = false;
                CommonDefine.HotDealCondition condition2 = HotDealCondition.Invalid;
                long conditionValueMin2 = 0;
                long conditionValueMax2 = 0;
                bool isRecheck2 = false;
                bool isOrCheck = false;
                float probability = 0f;
                int dayOfWeek = -1;
                int order = 0;
                CommonDefine.HotDealShowLocation showLocation = CommonDefine.HotDealShowLocation.Invalid;
                int dayShowCount = 0;
                bool isDisplay = false;
                // Inner loop walks the child tags of one Node; each tag overwrites the matching
                // default, and Convert throws on text that is not a number.
                while (xml.Read("Node"))
                {
                    if (xml.tagName == "ID" && xml.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "productId" && xml.isOpeningTag)
                    {
                        productId = System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "Condition1" && xml.isOpeningTag)
                    {
                        condition1 = (CommonDefine.HotDealCondition)System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "ConditionValueMin1" && xml.isOpeningTag)
                    {
                        conditionValueMin1 = System.Convert.ToInt64(xml.content);
                    }
                    if (xml.tagName == "ConditionValueMax1" && xml.isOpeningTag)
                    {
                        conditionValueMax1 = System.Convert.ToInt64(xml.content);
                    }
                    if (xml.tagName == "IsRecheck1" && xml.isOpeningTag)
                    {
                        // Flags are stored as numbers: exactly 1 means true, any other value
                        // false.
                        isRecheck1 = (System.Convert.ToInt32(xml.content) == 1);
                    }
                    if (xml.tagName == "Condition2" && xml.isOpeningTag)
                    {
                        condition2 = (CommonDefine.HotDealCondition)System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "ConditionValueMin2" && xml.isOpeningTag)
                    {
                        conditionValueMin2 = System.Convert.ToInt64(xml.content);
                    }
                    if (xml.tagName == "ConditionValueMax2" && xml.isOpeningTag)
                    {
                        conditionValueMax2 = System.Convert.ToInt64(xml.content);
                    }
                    if (xml.tagName == "IsRecheck2" && xml.isOpeningTag)
                    {
                        isRecheck2 = (System.Convert.ToInt32(xml.content) == 1);
                    }
                    if (xml.tagName == "AndOr" && xml.isOpeningTag)
                    {
                        isOrCheck = (System.Convert.ToInt32(xml.content) == 1);
                    }
                    if (xml.tagName == "Probability" && xml.isOpeningTag)
                    {
                        // Stored as a percentage and turned into a 0..1 fraction: 25 gives 0.25,
                        // 150 clamps to 1 and a negative value clamps to 0.
                        probability = Mathf.Clamp01(System.Convert.ToSingle(xml.content) / 100f);
                    }
                    if (xml.tagName == "DayOfWeek" && xml.isOpeningTag)
                    {
                        dayOfWeek = System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "Order" && xml.isOpeningTag)
                    {
                        order = System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "ShowLocation" && xml.isOpeningTag)
                    {
                        showLocation = (CommonDefine.HotDealShowLocation)System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "DayShowCount" && xml.isOpeningTag)
                    {
                        dayShowCount = System.Convert.ToInt32(xml.content);
                    }
                    if (xml.tagName == "IsDisplay" && xml.isOpeningTag)
                    {
                        isDisplay = (System.Convert.ToInt32(xml.content) == 1);
                    }
                }
                AddHotDealInfo(new HotDealInfo(id, productId, condition1, conditionValueMin1, conditionValueMax1, isRecheck1, condition2, conditionValueMin2, conditionValueMax2, isRecheck2, isOrCheck, probability, dayOfWeek, order, showLocation, dayShowCount, isDisplay));
            }
        }
        // Runs after parsing so the daily counts are ready before any Play call.
        LoadDayShowCount();
    }

    /// <summary>
    /// Selects deals for one location and queues them; returns how many were queued, or 0 when the
    /// location has no list.
    /// </summary>
    public int Play(CommonDefine.HotDealShowLocation location)
    {
        List<HotDealInfo> list = null;
        if (m_dictHotDealInfo.TryGetValue(location, out list) == false)
            return 0;

        List<HotDealInfo> availHotDealInfo = new List<HotDealInfo>();
        foreach (HotDealInfo info in list)
        {
            // Each call rolls a fresh random number for every deal that reaches the probability
            // check, so the same state can give different results.
            if (IsAllConditionCheck(info) == true)
            {
                availHotDealInfo.Add(info);

                // Recorded for every deal that passed, including ones the order cut below leaves
                // out of the queue.
                AddLastCheck(info);
            }
        }

        // Highest order first, so only the top order group is queued next.
        availHotDealInfo.Sort(new System.Comparison<HotDealInfo>(SortInfoOrder));

        int returnValue = 0;
        int prevOrder = -1;
        // With passing orders [3, 3, 1]: 3 is queued (prevOrder becomes 3), the second 3 is
        // queued, then 1 < 3 stops the loop and Play returns 2.
        foreach (HotDealInfo info in availHotDealInfo)
        {
            if (info.order < prevOrder)
                break;

            // The queue is not cleared here, so deals from an earlier Play still waiting are shown
            // first.
            m_qShowHotDealInfo.Enqueue(info);

            prevOrder = info.order;

            returnValue++;
        }

        return returnValue;
    }

    public int PlayMainmenu()
    {
        return Play(CommonDefine.HotDealShowLocation.MainMenu);

    }

    /// <summary>
    /// The stage id must be stored before Play because the StageSelect condition reads it during
    /// Play.
    /// </summary>
    public int PlayStageSelect(int stageId)
    {
        m_curSelectStage = stageId;
        return Play(CommonDefine.HotDealShowLocation.StageSelect);
    }

// 디비에서 로드하던 데이터를 PlayerPrefs에 넣으니 주기적으로 리셋이 필요함
    private void Save()
    {
        // Writes the show counts and their day number to PlayerPrefs; if the day has changed since
        // the last save, the counts are cleared first so only the new day's shows are stored.
        int curDayCount = Utility.DayCount();
        
        if (m_lastSaveDayCount != curDayCount)
        {
            m_dictHotDealDayShowCount.Clear();

            m_lastSaveDayCount = curDayCount;
        }

        List<object> jsonList = new List<object>();
        foreach (KeyValuePair<int, int> kv in m_dictHotDealDayShowCount)
        {
            Dictionary<string, object> jsonDic = new Dictionary<string, object>();
            {
                jsonDic.Add(json_key, kv.Key);
                jsonDic.Add(json_value, kv.Value);
            }
            jsonList.Add(jsonDic);
        }

        PlayerPrefs.SetInt(playerpref_hdsavedaycount, m_lastSaveDayCount);
        // Serialized as a list of key/value objects because the dictionary's int keys are written
        // as separate fields.
        PlayerPrefs.SetString(playerprefs_dayshowcount, MiniJSON.Json.Serialize(jsonList));
    }

    /// <summary>
    /// Restores today's show counts; data saved on another day, or with no saved day (which reads
    /// as 0), is wiped and counting starts fresh.
    /// </summary>
    private void LoadDayShowCount()
    {
        m_dictHotDealDayShowCount.Clear();

        m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_hdsavedaycount);

        if (m_lastSaveDayCount != Utility.DayCount())
        {
            // Clears the stored JSON too, so stale counts cannot be read back later on the same
            // day.
            PlayerPrefs.SetString(playerprefs_dayshowcount, string.Empty);
            m_dictHotDealDayShowCount.Clear();
            m_lastSaveDayCount = Utility.DayCount();
            return;
        }

        string jsonString = PlayerPrefs.GetString(playerprefs_dayshowcount, string.Empty);
        if (string.IsNullOrEmpty(jsonString) == true)
            return;

        // Each entry is cast to a string-keyed dictionary and Add is used, so a malformed entry or
        // a repeated key throws.
        List<object> jsonList = (List<object>)MiniJSON.Json.Deserialize(jsonString);
        foreach (object obj in jsonList)
        {
            Dictionary<string, object> jsonDic = (Dictionary<string, object>)obj;

            int key = System.Convert.ToInt32(jsonDic[json_key]);
            int value = System.Convert.ToInt32(jsonDic[json_value]);
            m_dictHotDealDayShowCount.Add(key, value);
        }
    }

    // Xts 로드된 정보를 넣어주는 곳.
    private void AddHotDealInfo(HotDealInfo info)
    {
        // Both collections receive the same row object.
        m_dictHotDealInfo[info.location].Add(info);
        m_listHotDealInfo.Add(info);
    }

    /// <summary>
    /// Shows the next queued deal unless the queue is empty or the panel is already open, so popups
    /// appear one after another and never on top of each other.
    /// </summary>
    private void PlayNext()
    {
        if (m_qShowHotDealInfo.Count == 0)
            return;

        if (panelPopupSpecialOfferPackage._activeSelf == true)
            return;

        HotDealInfo info = m_qShowHotDealInfo.Dequeue();

        panelPopupSpecialOfferPackage.SetProductId(info.productId);
        UIPopupPanelManager.PlayPopup(panelPopupSpecialOfferPackage);
        
        // The count goes up when the popup is shown, whether or not anything is bought, and is
        // saved right away.
        if (m_dictHotDealDayShowCount.ContainsKey(info.id))
        {
            m_dictHotDealDayShowCount[info.id]++;
        }
        else
        {
            m_dictHotDealDayShowCount.Add(info.id, 1);
        }
        
        Save();
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so the random roll only happens for deals
    /// that are displayable, not blocked by recheck and under their daily limit.
    /// </summary>
    private bool IsAllConditionCheck(HotDealInfo info)
    {
        if (info.isDisplay == false)
            return false;

        if (IsCheckValue(info) == false)
            return false;

        if (IsDayShowPossible(info) == false)
            return false;

        if (IsInProbability(info) == false)
            return false;

        if (IsBuyPossible(info.productId) == false)
            return false;

        // An Invalid condition evaluates to false, so a row with only condition1 set can pass only
        // through the next check.
        bool condition1 = IsConditionOk(info.productId, info.condition1, info.conditionValueMin1, info.conditionValueMax1);
        bool condition2 = IsConditionOk(info.productId, info.condition2, info.conditionValueMin2, info.conditionValueMax2);

        // With no second condition, condition1 alone decides; if it is false the row fails in both
        // OR and AND mode.
        if (info.condition2 == CommonDefine.HotDealCondition.Invalid && condition1 == true)
        {
            return true;
        }


        // AndOr value 1 passes when either condition holds; otherwise both must hold.
        if (info.isOrCheck)
        {
            if (condition1 == true || condition2 == true)
            {
                return true;
            }
        }

        if (info.isOrCheck == false && condition1 == true && condition2 == true)
        {
            return true;
        }

        return false;
    }

    // 조건 체크.
    private bool IsConditionOk(int productId, CommonDefine.HotDealCondition condition, long conditionValueMin, long conditionValueMax)
    {
        // Range conditions compare a live player value with the row's inclusive min/max after unit
        // conversion; condition types not handled by the switch stay false.
        bool retValue = false;
        
        switch (condition)
        {
            case CommonDefine.HotDealCondition.Invalid:
                retValue = false;
                break;
                
            case CommonDefine.HotDealCondition.PlayCount:
                retValue = IsConditionValueOk(AccountManager.Instance.GamePlayCount, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.Level:
                retValue = IsConditionValueOk(AccountManager.Instance.Level, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.PlayTime:
                retValue = IsConditionValueOk((int)AccountStatisticsManager.Instance.PlayTime, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.LifeTime:
                // LifeTime is compared in whole seconds against a range given in days, for example
                // min 1 and max 7 become 86400..604800.
                retValue = IsConditionValueOk((int)AccountManager.Instance.LifeTime.TotalSeconds, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.Allin:
                retValue = IsConditionValueOk(AccountStatisticsManager.Instance.AllinCount, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.NonBuyUser:
                // These two ignore the range and only look at the ad-free flag.
                retValue = (AccountManager.Instance.IsADFree == false);
                break;
                
            case CommonDefine.HotDealCondition.BuyUser:
                retValue = (AccountManager.Instance.IsADFree == true);
                break;
                
            case CommonDefine.HotDealCondition.StageSelect:
                retValue = IsConditionValueOk(m_curSelectStage, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.LowChip:
                retValue = IsConditionValueOk(AccountManager.Instance.Chip, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.WinStreak:
                retValue = IsConditionValueOk(AccountStatisticsManager.Instance.CurrentWinStreak, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.LoseStreak:
                retValue = IsConditionValueOk(AccountStatisticsManager.Instance.CurrentLoseStreak, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.EquipmentFullSet:
                retValue = IsConditionValueOk(EquipmentManager.Instance.CanActiveCount(), GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
                
            case CommonDefine.HotDealCondition.PackageTimeRemainHour:
                System.TimeSpan remainTime;
                // Uses the deal's own product; the remaining time is cut to whole hours, so 5.9
                // hours counts as 5, and a product with no remaining time fails.
                if (ShopInfoManager.Instance.TryGetProductRemainTime(ShopInfoManager.Instance.GetCashShopInfo(productId), out remainTime) == true)
                {
                    retValue = IsConditionValueOk((int)remainTime.TotalHours, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                }
                else
                {
                    retValue = false;
                }
                break;
                
            case CommonDefine.HotDealCondition.ForceSuccess:
                retValue = true;
                break;
        }

        return retValue;
    }

    /// <summary>
    /// Both bounds are inclusive: a range of 3..3 passes only for exactly 3.
    /// </summary>
    private bool IsConditionValueOk(long curValue, long goalValueMin, long goalValueMax)
    {
        if (goalValueMin <= curValue && curValue <= goalValueMax)
        {
            return true;
        }

        return false;
    }

    // 보장되는 핫딜에서 한번도 보지 못했던 핫딜이 나오는 버그를 해결하기 위한 재체크.
    private void AddLastCheck(HotDealInfo info)
    {
        // Replaces any earlier snapshot for the same id, so only the latest passing ranges are
        // kept.
        LastCheckValue lastCheckValue = new LastCheckValue(info.id, info.conditionValueMin1, info.conditionValueMax1, info.conditionValueMin2, info.conditionValueMax2);
        
        if (m_dictLastCheckValue.ContainsKey(info.id))
            m_dictLastCheckValue[info.id] = lastCheckValue;
        else
            m_dictLastCheckValue.Add(info.id, lastCheckValue);
    }

    // 재체크
    private bool IsCheckValue(HotDealInfo info)
    {
        // A deal that has never passed is always allowed.
        LastCheckValue lastCheckValue;
        if (m_dictLastCheckValue.TryGetValue(info.id, out lastCheckValue) == false)
            return true;

        // When IsRecheck1 is off, a deal that already passed once is blocked while its condition1
        // range is unchanged; a Load that changes the range lets it through again. Condition2
        // follows the same rule below.
        if (info.isRecheck1 == false && lastCheckValue.conditionValueMin1 == info.conditionValueMin1 && lastCheckValue.conditionValueMax1 == info.conditionValueMax1)
            return false;

        if (info.isRecheck2 == false && lastCheckValue.conditionValueMin2 == info.conditionValueMin2 && lastCheckValue.conditionValueMax2 == info.conditionValueMax2)
            return false;

        return true;
    }

    // 해당 날에 보여지는 횟수 조절.
    private bool IsDayShowPossible(HotDealInfo info)
    {
        // A dayShowCount of 0 means no daily limit, and in that case the day of week is ignored as
        // well.
        int showedCount = 0;
        m_dictHotDealDayShowCount.TryGetValue(info.id, out showedCount);

        if (info.dayShowCount == 0)
            return true;

        // DateTime.DayOfWeek numbers the days from Sunday as 0, and a row value of -1 matches
        // every day.
        int dayOfWeek = (int)System.DateTime.Now.DayOfWeek;

        // With dayShowCount 2, the deal passes after 0 or 1 shows today and fails from the second
        // show on.
        return (info.dayShowCount > showedCount) && (info.dayOfWeek == dayOfWeek || info.dayOfWeek == -1);
    }

    // 확률 체크
    private bool IsInProbability(HotDealInfo info)
    {
        // Unity's float Random.Range includes both ends, so a probability of 1 always passes.
        return (Random.Range(0f, 1f) <= info.probability);
    }

    // 구매 가능 여부 체크
    private bool IsBuyPossible(int shopProductId)
    {
        // A product unknown to the shop fails before the time and sold-out checks.
        CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(shopProductId);
        if (cashShopInfo == null)
            return false;

        // 시간 안 지났냐
        if (ShopInfoManager.Instance.IsInProductRemainTime(cashShopInfo.id) == false)
            return false;

        // 매진 안 됐냐
        if (ShopManager.Instance.IsSoldOut(cashShopInfo.id) == true)
            return false;

        return true;
    }

    /// <summary>
    /// Turns table units into seconds so they match the live values; other condition types are
    /// returned unchanged.
    /// </summary>
    private long GetConditionValue(CommonDefine.HotDealCondition condition, long value)
    {
        switch (condition)
        {
            case CommonDefine.HotDealCondition.LifeTime:
                // 일 -> 초 
                value *= 86400;
                break;

            case CommonDefine.HotDealCondition.PlayTime:
                // 시간 -> 초
                value *= 3600;
                break;
        }

        return value;
    }

    /// <summary>
    /// Negating CompareTo gives descending order; List.Sort is not stable, so rows with equal order
    /// may come out in any order.
    /// </summary>
    private int SortInfoOrder(HotDealInfo a, HotDealInfo b)
    {
        return a.order.CompareTo(b.order) * -1;
    }
}
