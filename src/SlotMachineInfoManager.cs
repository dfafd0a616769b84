/*
 * Loads slot machine tables from two cached, encrypted XML files and answers lookups on them. Load
 * must run before any getter: LoadIcon fills icon combinations and base prizes keyed by ID, and
 * LoadBonus fills multiplier steps keyed by ticket type, while both update running maxima.
 * GetGrade turns a paid ticket count and a won multiplier into a step index, and GetResultType
 * maps that index to a result tier using thresholds from ShardConfigInfo. The last total winning
 * and result type are stored so other code can read them later.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using static CommonDefine;

using BraveRix;

public class SlotMachineInfoManager 
{
    const string slotinfo_filename = "New_RefSlotMachine_Probability.xts";
    const string slotbonusinfo_filename = "New_RefSlotMachine_ExtraMultiple.xts";
    /// <summary>
    /// Number of Multiple/WinRatio tag pairs read per bonus node, with name suffixes 1 through 10.
    /// </summary>
    const int MaxBonusStepCount = 10;


    #region SlotMachineInfo
    /// <summary>
    /// Multiplier steps for one ticket type; listBonus keeps only the steps whose WinRatio is
    /// positive, in step order.
    /// </summary>
    private class BonusInfo
    {
        public int ticketCount;
        public List<int> listBonus;
    }
    
    /// <summary>
    /// One row of the probability table: a three-icon combination, the ticket type it belongs to
    /// and its base prize.
    /// </summary>
    private class IconInfo
    {
        public int icon1;
        public int icon2;
        public int icon3;
        public SlotMachineTicketType ticketType;
        public int prize;
    }
    #endregion
    #region member
    /// <summary>
    /// Keyed by ticket type; LoadBonus adds with Dictionary.Add, which throws if two nodes name the
    /// same ticket type.
    /// </summary>
    Dictionary<SlotMachineTicketType, BonusInfo> m_dictBonusList = new Dictionary<SlotMachineTicketType, BonusInfo>();
 

    Dictionary<int, IconInfo> m_dictIconInfo = new Dictionary<int, IconInfo>();
    /// <summary>
    /// Lowest positive TicketCount seen across bonus nodes; it stays at 10000 if no node has a
    /// positive count.
    /// </summary>
    int m_minTicket = 10000;
    /// <summary>
    /// Starts at 1 and only grows through Mathf.Max, so MaxBonus is never below 1.
    /// </summary>
    int m_maxBonus = 1;
    /// <summary>
    /// Largest BasePrize across all icon rows; starts at 0.
    /// </summary>
    int m_maxPrize;
    
    Dictionary<SlotMachineTicketType, int> m_dictMaxBonus = new Dictionary<SlotMachineTicketType, int>();
    Dictionary<SlotMachineTicketType, int> m_dictMaxPrize = new Dictionary<SlotMachineTicketType, int>();

    int m_lastTotalWinning;
    SlotMachineResultType m_lastResultType;
    #endregion

    #region Simple Sprite Id
    static public string[] spriteName = new string[]
    {
        "Icon777",
        "Icon7",
        "IconBar3",
        "IconBar2",
        "IconBar1",
        "IconCherry",
    };
    #endregion

    #region ctor
    public SlotMachineInfoManager()
    {

    }
    #endregion

    #region StaticAccess
    static SlotMachineInfoManager s_instance;
    /// <summary>
    /// Created on first access; Load must still be called before lookups return table data.
    /// </summary>
    static public SlotMachineInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new SlotMachineInfoManager();   
            }
            return s_instance;
        }
    }
    #endregion

    string SlotInfoFilePath
    {
        get
        {
            return System.IO.Path.Combine(Application.temporaryCachePath, slotinfo_filename);
        }
    }

    string SlotBonusInfoFilePath
    {
        get
        {
            return System.IO.Path.Combine(Application.temporaryCachePath, slotbonusinfo_filename);
        }
    }

    #region Load

    /// <summary>
    /// Icons are loaded first, then bonuses; each load clears its own main dictionary before
    /// refilling it.
    /// </summary>
    public void Load()
    {
        LoadIcon();
        LoadBonus();
    }

    void LoadIcon()
    {
        m_dictIconInfo.Clear();
      
        // The cached bytes are decrypted with Galnevex_Xts.Decrypt and decoded to text before
        // TinyXmlReader parses them.
        byte[] cacheData = ResourceManager.Instance.GetCacheData(slotinfo_filename);
        byte[] decryptData = Galnevex_Xts.Decrypt(cacheData);

        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                int id = 0;

                IconInfo iconInfo = new IconInfo();

                // Reads the tags within the current Node; a field whose tag is missing keeps its
                // default of 0.
                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag) id = Convert.ToInt32(reader.content);
                    if (reader.tagName == "TicketType" && reader.isOpeningTag) iconInfo.ticketType = (SlotMachineTicketType)Convert.ToInt32(reader.content);
                    if (reader.tagName == "Combination1" && reader.isOpeningTag) iconInfo.icon1 = Convert.ToInt32(reader.content);
                    if (reader.tagName == "Combination2" && reader.isOpeningTag) iconInfo.icon2 = Convert.ToInt32(reader.content);
                    if (reader.tagName == "Combination3" && reader.isOpeningTag) iconInfo.icon3 = Convert.ToInt32(reader.content);
                    if (reader.tagName == "BasePrize" && reader.isOpeningTag)
                    {
                        iconInfo.prize = Convert.ToInt32(reader.content);
                        m_maxPrize = Mathf.Max(m_maxPrize, iconInfo.prize);
                    }
                }

                // Keeps the largest base prize per ticket type; for example, rows of one type with
                // prizes 50 and 200 leave 200.
                if (!m_dictMaxPrize.ContainsKey(iconInfo.ticketType))
                {
                    m_dictMaxPrize.Add(iconInfo.ticketType, iconInfo.prize);
                }
                else
                {
                    m_dictMaxPrize[iconInfo.ticketType] = Mathf.Max(iconInfo.prize, m_dictMaxPrize[iconInfo.ticketType]);
                }

                // Dictionary.Add throws if two nodes share an ID.
                m_dictIconInfo.Add(id, iconInfo);
            }
        }
    }

    void LoadBonus()
    {
        m_dictBonusList.Clear();


        byte[] cacheData = ResourceManager.Instance.GetCacheData(slotbonusinfo_filename);
        byte[] decryptData = Galnevex_Xts.Decrypt(cacheData);
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                BonusInfo bonusInfo = new BonusInfo();

                // Free is used when the node has no TicketType tag.
                SlotMachineTicketType ticketType = SlotMachineTicketType.Free;

                bonusInfo.listBonus = new List<int>();

                int[] multiple = new int[MaxBonusStepCount];
                int[] winRatio = new int[MaxBonusStepCount];

                while (reader.Read("Node"))
                {
                    if (reader.tagName == "TicketType" && reader.isOpeningTag) ticketType = (SlotMachineTicketType)Convert.ToInt32(reader.content);
                    if (reader.tagName == "TicketCount" && reader.isOpeningTag)
                    {
                        bonusInfo.ticketCount = Convert.ToInt32(reader.content);
                        // Counts of zero or less are still stored on the node but do not lower
                        // MinTicket.
                        if (bonusInfo.ticketCount > 0)
                        {
                            m_minTicket = Mathf.Min(bonusInfo.ticketCount, m_minTicket);
                        }
                    }
                    // Each tag read is tested against all ten suffixed names, so Multiple3 lands
                    // in multiple[2] and WinRatio3 in winRatio[2].
                    for(int i = 1; i <= MaxBonusStepCount; ++i)
                    {
                        if (reader.tagName == "Multiple" + i && reader.isOpeningTag) multiple[i - 1] = Convert.ToInt32(reader.content);
                        if (reader.tagName == "WinRatio" + i && reader.isOpeningTag) winRatio[i - 1] = Convert.ToInt32(reader.content);
                    }
                }

                // Steps with a WinRatio of zero or less are dropped and later steps shift down.
                // Example: Multiple1=1/WinRatio1=60, Multiple2=3/WinRatio2=0,
                // Multiple3=5/WinRatio3=10 gives listBonus [1, 5].
                for (int i = 0; i < MaxBonusStepCount; ++i)
                {
                    if (winRatio[i] > 0)
                    {
                        bonusInfo.listBonus.Add(multiple[i]);
                    }
                }

                // m_maxBonus is a running maximum over every node read so far, and that running
                // value is what gets recorded for this ticket type below.
                m_maxBonus = Mathf.Max(m_maxBonus, Mathf.Max(bonusInfo.listBonus.ToArray()));

                if (!m_dictMaxBonus.ContainsKey(ticketType))
                {
                    m_dictMaxBonus.Add(ticketType, m_maxBonus);
                }
                else
                {
                    m_dictMaxBonus[ticketType] = Mathf.Max(m_maxBonus, m_dictMaxBonus[ticketType]);
                }

                m_dictBonusList.Add(ticketType, bonusInfo);
            }
        }

    }
    #endregion

    #region Get Info
    /// <summary>
    /// The grade is the position of bonus in the step list of the node whose TicketCount equals
    /// ticketCount. With listBonus [1, 2, 5, 10] and bonus 5 the grade is 2. An unknown ticket
    /// count, or a bonus that is not in the list, also yields 0, the same result as the first step.
    /// </summary>
    public int GetGrade(int ticketCount, int bonus)
    {
        BonusInfo bonusInfo = GetBonusInfoFromTicketCount(ticketCount);
        if (bonusInfo == null)
        {
            return 0;
        }

        for (int i = 0, size = bonusInfo.listBonus.Count; i < size; ++i)
        {
            if (bonusInfo.listBonus[i] == bonus)
            {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Thresholds are checked from the highest down, so a grade that meets both gives MegaWin.
    /// </summary>
    public SlotMachineResultType GetResultType(int grade)
    {
        if (grade >= ShardConfigInfo.Instance.SlotMachineGradeMegaWin)
        {
            return SlotMachineResultType.MegaWin;
        }
        if (grade >= ShardConfigInfo.Instance.SlotMachineGradeBigWin)
        {
            return SlotMachineResultType.BigWin;
        }

        return SlotMachineResultType.Normal;
    }

    public SlotMachineResultType GetResultType(int ticketCount, int bonus)
    {
        return GetResultType(GetGrade(ticketCount, bonus));
    }

    /// <summary>
    /// An unknown ticket count gives a single step of 1 instead of null.
    /// </summary>
    public int[] GetBonusList(int ticketCount)
    {
        BonusInfo bonusInfo = GetBonusInfoFromTicketCount(ticketCount);
        if (bonusInfo == null)
        {
            return new int[] { 1 };
        }

        return bonusInfo.listBonus.ToArray();
    }

    public SlotMachineTicketType GetIconTicketType(int id)
    {
        IconInfo iconInfo = null;
        if (m_dictIconInfo.TryGetValue(id, out iconInfo))
        {
            return iconInfo.ticketType;
        }

        // Invalid is returned when the ID is not in the icon table.
        return SlotMachineTicketType.Invalid;
    }

    public void GetIconInfo(int id, out int icon1, out int icon2, out int icon3)
    {
        // All three outputs stay 0 when the ID is unknown.
        icon1 = 0;
        icon2 = 0;
        icon3 = 0;

        IconInfo iconInfo = null;
        if (m_dictIconInfo.TryGetValue(id, out iconInfo))
        {
            icon1 = iconInfo.icon1;
            icon2 = iconInfo.icon2;
            icon3 = iconInfo.icon3;
        }
    }

    public int GetPrize(int id)
    {
        IconInfo iconInfo = null;
        if (m_dictIconInfo.TryGetValue(id, out iconInfo))
        {
            return iconInfo.prize;
        }
        return 0;
    }

    /// <summary>
    /// Searches by the TicketCount value rather than by key; if counts repeat, the first match in
    /// dictionary enumeration order wins.
    /// </summary>
    BonusInfo GetBonusInfoFromTicketCount(int ticketCount)
    {
        foreach (BonusInfo bonusInfo in m_dictBonusList.Values)
        {
            if (bonusInfo.ticketCount == ticketCount)
            {
                return bonusInfo;
            }
        }
        return null;
    }

    public int GetTicketCount(SlotMachineTicketType ticketType)
    {
        BonusInfo bonusInfo = null;
        if (m_dictBonusList.TryGetValue(ticketType, out bonusInfo))
        {
            return bonusInfo.ticketCount;
        }

        return 0;
    }

    /// <summary>
    /// Returns a new array holding a copy of the icon IDs, so a caller can change it without
    /// touching the table.
    /// </summary>
    public int[] IconIds
    {
        get
        {
            int[] ids = new int[m_dictIconInfo.Keys.Count];
            m_dictIconInfo.Keys.CopyTo(ids, 0);
            return ids;
        }
    }
    
    #endregion


    #region Note
    public void SetLastTotalWinning(int totalWinning)
    {
        m_lastTotalWinning = totalWinning;
    }
    #endregion

    #region Note
    public void SetLastSlotMachineResultType(SlotMachineResultType type)
    {
        m_lastResultType = type;
    }
    #endregion


    #region has value
    /// <summary>
    /// Returns 0 for a ticket type that no bonus node named.
    /// </summary>
    public int GetMaxBonus(SlotMachineTicketType ticketType)
    {
        int maxBonus = 0;
        m_dictMaxBonus.TryGetValue(ticketType, out maxBonus);

        return maxBonus;
    }

    public int GetMaxPrize(SlotMachineTicketType ticketType)
    {
        int maxPrize = 0;
        m_dictMaxPrize.TryGetValue(ticketType, out maxPrize);
        return maxPrize;
    }

    /// <summary>
    /// Product of the stored multiplier and the largest base prize for the type, for example 10 ×
    /// 500 = 5000; it is 0 when either value is missing.
    /// </summary>
    public int GetBestPrize(SlotMachineTicketType ticketType)
    {
        return GetMaxBonus(ticketType) * GetMaxPrize(ticketType);
    }
    #endregion


    #region Prototype
    public int MinTicket
    {
        get
        {
            return m_minTicket;
        }
    }
    public int MaxBonus
    {
        get
        {
            return m_maxBonus;
        }
    }

    public int MaxPrize
    {
        get
        {
            return m_maxPrize;
        }
    }

    /// <summary>
    /// Uses the overall maxima: with MaxPrize 1000 and MaxBonus 20 this gives 20000.
    /// </summary>
    public int BestPrize
    {
        get
        {
            return m_maxPrize * m_maxBonus;
        }
    }

    public int LastTotalWinning
    {
        get
        {
            return m_lastTotalWinning;
        }
    }

    public SlotMachineResultType LastResultType
    {
        get
        {
            return m_lastResultType;
        }
    }
    #endregion
}
