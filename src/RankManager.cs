/*
 * Holds the client's ranking state for each RankingType, plus the config, reward and league tables
 * behind it, in one lazily created shared instance. Load must run after ResourceManager has cached
 * the .xts tables, because it reads them through GetCacheData, decrypts them and parses them with
 * TinyXmlReader. The config table maps each ranking type to a reward set number, and GetRankReward
 * uses that number to pick rows from the reward table. Results are pushed in through the Set
 * methods and read back through the Get methods. RequestRankingList throttles and pages list
 * requests sent through SelroTo, and SetRankingList completes them.
 */
using System;
using System.Collections.Generic;
using MelmeRen;

using BraveRix;

public class RankManager
{
	private const string totalwinningRankingRewardinfo_filename = "New_RefRankingRewardInfo.xts";
	private const string singleRankingRewardinfo_filename = "New_RefRankingSingleRewardInfo.xts";
	private const string RankingConfig_filename = "New_RefRankingConfig.xts";
	private const string RankingReward_filename = "New_RefRankingReward.xts";
	private const string MyLeague_filename = "New_RefMyLeague.xts";
	/// <summary>
	/// Minimum seconds between two first-page list requests for the same ranking type; later pages
	/// are not throttled.
	/// </summary>
	private const float RankingRequestLimitTime_sec = 60f;

	/// <summary>
	/// Tier numbers fall as rank rises, so each Min constant is larger than its Max: Amateur spans
	/// 16 to 20, SemiPro 11 to 15, Pro 6 to 10 and Master 1 to 5, with 1 the top tier and 0 meaning
	/// unranked.
	/// </summary>
	public const int AmateurMinTier = 20;
	public const int AmateurMaxTier = 16;
	public const int SemiProMinTier = 15;
	public const int SemiProMaxTier = 11;
	public const int ProMinTier = 10;
	public const int ProMaxTier = 6;
	public const int MasterMinTier = 5;

	public const int TopTier = 1;
	public const int UnrankedTier = 0;

	/// <summary>
	/// The slot limits agree with each other: 5 pages of 20 slots give the 100 slots of
	/// MaxSlotCount.
	/// </summary>
	public const int MaxSlotCount = 100;
	public const int MaxSlotCountPerPage = 20;
	public const int MaxPageCount = 5;
	public const int MaxNewSlotPageCount = 50;
	public const int MaxChallengeSlotPageCount = 50;

	private static RankManager s_instance = null;

	/// <summary>
	/// Ranking type to reward set number, filled by LoadRankingConfig and read by GetRewardFreeSet.
	/// </summary>
	private Dictionary<RankingType, int> m_dictRankingConfig = new Dictionary<RankingType, int>();
	
	/// <summary>
	/// Reward rows keyed first by reward set number and then by the FreeParam1 column, which
	/// GetRankReward matches against a league id; each innermost list keeps file order.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<RankingRewardInfo>>> m_DicRankingRewardInfo = new Dictionary<int, Dictionary<int, List<RankingRewardInfo>>>();
	/// <summary>
	/// League rows keyed by their ID column.
	/// </summary>
	private Dictionary<int, MyLeagueInfo> m_DicMyLeagueInfo = new Dictionary<int, MyLeagueInfo>();

	/// <summary>
	/// Created on first access; the private constructor fills every per-type dictionary before any
	/// caller can index it.
	/// </summary>
	public static RankManager Instance
	{
		get
		{
			if( s_instance == null ) {
				s_instance = new RankManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Reloads all three tables from the cache. Each loader clears its dictionary first, so a
	/// repeated call replaces entries rather than duplicating them.
	/// </summary>
	public void Load()
	{
		LoadRankingConfig();
		LoadRankingReward();
		LoadMyLeague();
	}

	private RankManager()
	{
		InitDict();
	}
	
	/// <summary>
	/// Tier icon names indexed by tier minus one, so tier 1 maps to the first entry and tier 20 to
	/// the last; GetTierSpriteName relies on this order.
	/// </summary>
	private static string[] tiericon_sprites = new string[]
	{
		"GrandMaster",
		"Master2",
		"Master3",
		"Master4",
		"Master5",
		"Pro1",
		"Pro2",
		"Pro3",
		"Pro4",
		"Pro5",
		"SemiPro1",
		"SemiPro2",
		"SemiPro3",
		"SemiPro4",
		"SemiPro5",
		"Amature1",
		"Amature2",
		"Amature3",
		"Amature4",
		"Amature5",
	};
	
	/// <summary>
	/// Section icon names indexed by the RankingTierSection value minus one, so their order must
	/// follow that enum's numbering.
	/// </summary>
	private static string[] tierprimeicon_sprites = new string[]
	{
		"AmatureA",
		"SemiProS",
		"ProP",
		"GrandMasterG",
	};
	
	
	private Dictionary<RankingType, RankingSeasonInfo> m_dictCurrentSeasonInfo = new Dictionary<RankingType, RankingSeasonInfo>();
	/// <summary>
	/// Local end time of each type's current season, computed in SetSeasonInfo from the remaining
	/// time it is given.
	/// </summary>
	private Dictionary<RankingType, System.DateTime> m_dictCurrentSeasonEndTime = new Dictionary<RankingType, System.DateTime>();

	private Dictionary<RankingType, CRankingInfo> m_dictMyInfo = new Dictionary<RankingType, CRankingInfo>();
	/// <summary>
	/// The record that SetMyInfo replaced most recently, so a caller can compare the old and new
	/// standing.
	/// </summary>
	private Dictionary<RankingType, CRankingInfo> m_dictMyPrevInfo = new Dictionary<RankingType, CRankingInfo>();
	private Dictionary<RankingType, CRankingUserHistory> m_dictMyHistoryInfo = new Dictionary<RankingType, CRankingUserHistory>();
	private Dictionary<RankingType, RankingListInfo> m_dictRankingList = new Dictionary<RankingType, RankingListInfo>();
	/// <summary>
	/// Last season's ranking rows, copied in by SetLastRankingList.
	/// </summary>
	private Dictionary<RankingType, List<CRankingUserHistory>> m_dictLastRankingList = new Dictionary<RankingType, List<CRankingUserHistory>>();
	/// <summary>
	/// Time of the last first-page request per type, in seconds since startup. The value -1 means
	/// no request yet or a forced refresh, and it lets the next first-page request through
	/// regardless of the 60-second limit.
	/// </summary>
	private Dictionary<RankingType, float> m_dictLastRankingRequestTime = new Dictionary<RankingType, float>();
	
	/// <summary>
	/// Adds one entry per type for every value from 0 up to but not including RankingType.Max, so
	/// lookups by those types never throw KeyNotFoundException. Dictionary.Add would throw on a
	/// second call, so this runs only from the constructor.
	/// </summary>
	private void InitDict()
	{
		for( int i=0; i<(int)RankingType.Max; ++i ) {
			RankingType type = (RankingType)i;

			m_dictCurrentSeasonInfo.Add(type, null);
			m_dictCurrentSeasonEndTime.Add(type, DateTime.Now);
			m_dictMyInfo.Add(type, null);
			m_dictMyPrevInfo.Add(type, null);
			m_dictMyHistoryInfo.Add(type, null);
			m_dictRankingList.Add(type, new RankingListInfo(false, new List<CRankingUserData>()));
			m_dictLastRankingRequestTime.Add(type, -1f);
			m_dictLastRankingList.Add(type, new List<CRankingUserHistory>());
		}
	}

	#region Resource
	/// <summary>
	/// A ranking list being paged in. Its flag is false while a request is outstanding and true
	/// once SetRankingList has stored a result.
	/// </summary>
	public class RankingListInfo
  {
    public bool isUpdateComplete;
    public List<CRankingUserData> list;

    public RankingListInfo(bool _isUpdateComplete, List<CRankingUserData> _list)
    {
      isUpdateComplete = _isUpdateComplete;
      list = _list;
    }
  }

	/// <summary>
	/// Each Node yields at most one entry. A ConfigName that contains SeasonRwdFreeSet and a
	/// ranking type name selects the type, and a later Value tag in the same node supplies the
	/// reward set number. For example, SeasonRwdFreeSetGlobal followed by Value 3 stores Global as
	/// 3. A node with no recognized type is dropped, and a type seen twice makes Dictionary.Add
	/// throw.
	/// </summary>
	private void LoadRankingConfig()
	{
		m_dictRankingConfig.Clear();
		byte[] data = ResourceManager.Instance.GetCacheData(RankingConfig_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(data);
		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));
		while( reader.Read() ) {
			if (reader.tagName == "Node" && reader.isOpeningTag) {
				RankingType type = RankingType.None;
				int rewardFreeSet = 0;
				bool isTypeSet = false;

				while (reader.Read("Node")) {
					if (reader.tagName.Contains("ConfigName") && reader.isOpeningTag) {
						string configFreeSet = System.Convert.ToString(reader.content);
						if(configFreeSet.Contains("SeasonRwdFreeSet")) {
							// Type names are tested in this order with Contains, so the first one
							// found in the config name wins.
							if( configFreeSet.Contains(RankingType.Single.ToString()) ) {
								type = RankingType.Single;
								isTypeSet = true;
							} else if (configFreeSet.Contains(RankingType.Friend.ToString())) {
								type = RankingType.Friend;
								isTypeSet = true;
							} else if (configFreeSet.Contains(RankingType.Global.ToString())) {
								type = RankingType.Global;
								isTypeSet = true;
							} else if (configFreeSet.Contains(RankingType.Country.ToString())) {
								type = RankingType.Country;
								isTypeSet = true;
							} else if (configFreeSet.Contains(RankingType.League.ToString())) {
								type = RankingType.League;
								isTypeSet = true;
							}
						}
					}

					// Value only counts after the type has been set within this node, so
					// ConfigName has to come before Value; a missing Value leaves the set number
					// at 0.
					if( isTypeSet && reader.tagName.Contains("Value") && reader.isOpeningTag ) {
						string rewardFreeSetText = System.Convert.ToString(reader.content);
						rewardFreeSet = System.Convert.ToInt32(rewardFreeSetText);
					}
				}
				
				if( isTypeSet ) {
					m_dictRankingConfig.Add(type, rewardFreeSet);
				}
			}
		}	
	}
	
	// 랭킹 리워드 로드
	private void LoadRankingReward()
	{
		// Every Node becomes one RankingRewardInfo filed under its FreeSet and FreeParam1 values.
		// A tag absent from the node leaves that value at 0, and unrecognized RewardType text
		// leaves the field at its default. Two rows with FreeSet 3 and FreeParam1 0 both end up,
		// in file order, in the list at [3][0].
		m_DicRankingRewardInfo.Clear();
		byte[] data = ResourceManager.Instance.GetCacheData(RankingReward_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(data);
		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));

		while( reader.Read() ) {
			if (reader.tagName == "Node" && reader.isOpeningTag) {
				int nFreeSet = 0;
				int nFreeSetParam1 = 0;
				RankingRewardInfo info = new RankingRewardInfo();

				while (reader.Read("Node")) {
					if (reader.tagName == "FreeSet" && reader.isOpeningTag) {
						// Convert.ToInt16 throws if the set number does not fit in a short, which
						// keeps the dictionary key equal to the short stored in info.freeset.
						nFreeSet = System.Convert.ToInt16(reader.content);
						info.freeset = (short)nFreeSet;
					}
					if (reader.tagName == "ConditionValueByMin" && reader.isOpeningTag) {
						info.conditionValueMin = System.Convert.ToInt64(reader.content);
					}
					if (reader.tagName == "ConditionValueByMax" && reader.isOpeningTag) {
						info.conditionValueMax = System.Convert.ToInt64(reader.content);
					}

					if (reader.tagName == "RewardType" && reader.isOpeningTag) {
						string eType = System.Convert.ToString(reader.content);
						switch(eType)
						{
						case "Chip": info.rewardType = RewardType.Chip; break;
						case "Ticket": info.rewardType = RewardType.Ticket; break;
						case "Cash": info.rewardType = RewardType.Cash; break;
						case "Ball": info.rewardType = RewardType.Ball; break;
						case "Item": info.rewardType = RewardType.Item; break;
						}
					}
					if (reader.tagName == "RewardKey" && reader.isOpeningTag) {
						info.rewardKey = System.Convert.ToInt32(reader.content);
					}
					if (reader.tagName == "RewardValue" && reader.isOpeningTag) {
						info.rewardValue = System.Convert.ToInt64(reader.content);
					}

					if (reader.tagName == "FreeParam1" && reader.isOpeningTag) {
						nFreeSetParam1 = System.Convert.ToInt32(reader.content);
					}

				}	
				
				// Creates the inner dictionary and list the first time a set number or parameter
				// appears, then appends the row.
				if(m_DicRankingRewardInfo.ContainsKey(nFreeSet) == false)
				{
					m_DicRankingRewardInfo.Add(nFreeSet, new Dictionary<int, List<RankingRewardInfo>>());
					m_DicRankingRewardInfo[nFreeSet].Add(nFreeSetParam1, new List<RankingRewardInfo>());
					m_DicRankingRewardInfo[nFreeSet][nFreeSetParam1].Add(info);
				}
				else
				{
					if(m_DicRankingRewardInfo[nFreeSet].ContainsKey(nFreeSetParam1) == false)
						m_DicRankingRewardInfo[nFreeSet].Add(nFreeSetParam1, new List<RankingRewardInfo>());

					m_DicRankingRewardInfo[nFreeSet][nFreeSetParam1].Add(info);
				}
			}
		}
	}

	/// <summary>
	/// Each Node yields one league. A node without an ID tag is stored under 0, and a repeated ID
	/// makes Dictionary.Add throw.
	/// </summary>
	private void LoadMyLeague()
	{
		m_DicMyLeagueInfo.Clear();
		byte[] data = ResourceManager.Instance.GetCacheData(MyLeague_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(data);
		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));

		while( reader.Read() ) 
		{
			if (reader.tagName == "Node" && reader.isOpeningTag) 
			{
				int nID = 0;
				string strName = string.Empty;
				int nMinLV = 0;
				int nMaxLV = 0;

				while (reader.Read("Node")) 
				{
					if (reader.tagName == "ID" && reader.isOpeningTag) 
						nID = System.Convert.ToInt32(reader.content);
					
					if (reader.tagName == "Name" && reader.isOpeningTag) 
						strName = System.Convert.ToString(reader.content);
					
					if (reader.tagName == "LvMin" && reader.isOpeningTag)
						nMinLV = System.Convert.ToInt32(reader.content);
					
					if (reader.tagName == "LvMax" && reader.isOpeningTag)
						nMaxLV = System.Convert.ToInt32(reader.content);
				}

				m_DicMyLeagueInfo.Add(nID, new MyLeagueInfo(nID, strName, nMinLV, nMaxLV));
			}
		}
	}

	/// <summary>
	/// Returns null for an ID that is not in the league table.
	/// </summary>
	public MyLeagueInfo GetMyLeagueInfo(int nID)
	{
		if(m_DicMyLeagueInfo.ContainsKey(nID))
			return m_DicMyLeagueInfo[nID];

		return null;
	}

	/// <summary>
	/// Returns the stored dictionary itself, so changes a caller makes alter the loaded table.
	/// </summary>
	public Dictionary<int, MyLeagueInfo> GetMyLeagueInfoz()
	{
		return m_DicMyLeagueInfo;
	}

	/// <summary>
	/// Looks up the type's reward set number in the config table and returns the list filed under
	/// that set and the given league id. It returns null when either key is missing, including when
	/// the type has no config entry and so yields -1. The returned list is the stored one, not a
	/// copy.
	/// </summary>
	public List<RankingRewardInfo> GetRankReward(RankingType eType, int nLeagueID = 0)
  {
    int rewardFreeSet = GetRewardFreeSet(eType);
		if(m_DicRankingRewardInfo.ContainsKey(rewardFreeSet) && m_DicRankingRewardInfo[rewardFreeSet].ContainsKey(nLeagueID))
			return m_DicRankingRewardInfo[rewardFreeSet][nLeagueID];
		return null;
  }

	private int GetRewardFreeSet(RankingType eType)
  {
    if (m_dictRankingConfig.ContainsKey(eType))
    {
      return m_dictRankingConfig[eType];
    }

    return -1;
  }

	/// <summary>
	/// Pushes an empty result with result type None. That marks the list complete and, because None
	/// is not Successed, resets the request time so the next first-page request is sent at once.
	/// </summary>
	private void ResetRankingList(RankingType type)
	{
		SetRankingList(RankingListResultType.None, type, new List<CRankingUserData>());
	}

	/// <summary>
	/// Start index 1 is a fresh first page: it is sent only if this type has never been requested
	/// or 60 seconds have passed, and it empties the stored list so the reply replaces it. Any
	/// other start index is sent only when the stored list holds fewer rows than the start index.
	/// With 20 rows stored, a request from 21 goes out but one from 11 does not.
	/// </summary>
	public void RequestRankingList(RankingType type, int startIndex, int endIndex)
	{
		bool needProcess = false;
		if (startIndex == 1)
		{
			float currentTime = TimeHelper.realtimeSinceStartup;
			if (m_dictLastRankingRequestTime[type] < 0f || (currentTime - m_dictLastRankingRequestTime[type]) >= RankingRequestLimitTime_sec)
			{
				needProcess = true;
				// The time is stamped when the request is sent, so a second first-page call within
				// the window is dropped even before the reply arrives.
				m_dictLastRankingRequestTime[type] = currentTime;
				m_dictRankingList[type].list.Clear();
			}
		}
		else
		{
			if (m_dictRankingList[type].list.Count < startIndex)
			{
				needProcess = true;
			}
		}

		if (needProcess)
		{
			// Marks the list pending, so GetRankingList returns null until SetRankingList stores
			// the reply.
			m_dictRankingList[type].isUpdateComplete = false;
			SelroTo.Instance.RequestRankingList(type, startIndex, endIndex);
		}
	}
	
	/// <summary>
	/// Stores the season info for its type and recomputes the local end time. If a season info was
	/// already stored and the season number has changed, the season has rolled over. In that case
	/// StageManager's single stage play count is cleared for Single, the ranking list is reset, my
	/// record becomes an Unregistered placeholder, and reward data is requested. The first info for
	/// a type is simply stored.
	/// </summary>
	public void SetSeasonInfo(RankingSeasonInfo info)
	{
		m_dictCurrentSeasonEndTime[info.Type] = System.DateTime.Now + info.timeSpan;

		if (m_dictCurrentSeasonInfo[info.Type] != null && m_dictCurrentSeasonInfo[info.Type].SeasonNumber != info.SeasonNumber)
		{
			switch (info.Type)
			{
			case RankingType.Single:
				StageManager.Instance.ClearSingleStagePlayCnt();
				break;
			default:
				break;
			}

			ResetRankingList(info.Type);
			
			CRankingInfo tempRankingInfo = new CRankingInfo();
			tempRankingInfo.State = RankingState.Unregistered;
			tempRankingInfo.Type = info.Type;
			SetMyInfo(tempRankingInfo);
			
			// SetMyInfo moved the old season's record into the previous slot; clearing it here
			// keeps the old season out of later comparisons.
			m_dictMyPrevInfo[info.Type] = null;

			SelroTo.Instance.RequestRankingReward();

		}		
		m_dictCurrentSeasonInfo[info.Type] = info;
	}
	
	/// <summary>
	/// Ignores records of type None. Otherwise the current record becomes the previous one before
	/// the new one takes its place.
	/// </summary>
	public void SetMyInfo(CRankingInfo info)
	{
		if (info.Type == RankingType.None)
		{
			return;
		}
		m_dictMyPrevInfo[info.Type] = m_dictMyInfo[info.Type];
		m_dictMyInfo[info.Type] = info;
	}
	
	public void SetMyHistoryInfo(CRankingUserHistory info)
	{
		m_dictMyHistoryInfo[info.Type] = info;
	}
	
	public void ClearMyHistoryInfo()
	{
		for (int i = 0; i < (int)RankingType.Max; ++i)
		{
			m_dictMyHistoryInfo[(RankingType)i] = null;
		}
	}
	
	/// <summary>
	/// Copies the rows into the stored list rather than keeping the caller's list.
	/// </summary>
	public void SetLastRankingList(RankingType type, List<CRankingUserHistory> rankingList)
	{
		if (m_dictLastRankingList[type].Count > 0)
		{
			m_dictLastRankingList[type].Clear();
		}
		m_dictLastRankingList[type].AddRange(rankingList);
	}
	
	/// <summary>
	/// Returns null when nothing is stored. For Friend, every call sorts the stored rows with
	/// cLastRankingScoreComparer and renumbers them 1 to n, overwriting their Ranking values.
	/// </summary>
	public List<CRankingUserHistory> GetLastRankingList(RankingType type)
	{
		if (m_dictLastRankingList[type].Count <= 0)
		{
			return null;
		}
		else
		{
			if (type == RankingType.Friend)
			{
				m_dictLastRankingList[type].Sort(new cLastRankingScoreComparer());
				for (int i = 0; i < m_dictLastRankingList[type].Count; ++i)
				{
					m_dictLastRankingList[type][i].Ranking = i + 1;
				}
			}
			return m_dictLastRankingList[type];
		}
	}

	/// <summary>
	/// When the stored list is empty, it adopts the given list object itself, and later pages are
	/// appended to it, so those appends change the caller's list. Any result other than Successed
	/// resets the request time, so the first page can be asked for again at once without waiting 60
	/// seconds.
	/// </summary>
	public void SetRankingList(RankingListResultType resultType, RankingType type, List<CRankingUserData> rankingList)
	{
		if (m_dictRankingList[type].list.Count == 0)
		{
			m_dictRankingList[type].list = rankingList;
		}
		else
		{
			m_dictRankingList[type].list.AddRange(rankingList);
		}

		m_dictRankingList[type].isUpdateComplete = true;
		
		if (resultType != RankingListResultType.Successed)
		{
			m_dictLastRankingRequestTime[type] = -1f;
		}
	}

	public bool IsRankingListUpdateComplete(RankingType type)
	{
		return m_dictRankingList[type].isUpdateComplete;
	}

	/// <summary>
	/// Returns null while a request is pending. For Friend, every call sorts the rows with
	/// cRankingScoreComparer and gives them Ranking 1 to n; other types keep the order and ranks
	/// they arrived with.
	/// </summary>
	public List<CRankingUserData> GetRankingList(RankingType type)
	{
		if (!m_dictRankingList[type].isUpdateComplete)
		{
			return null;
		}
		
		if (type == RankingType.Friend)
		{
			m_dictRankingList[type].list.Sort(new cRankingScoreComparer());
			for (int i = 0; i < m_dictRankingList[type].list.Count; ++i)
			{
				m_dictRankingList[type].list[i].Ranking = i + 1;
			}
		}

		return m_dictRankingList[type].list;
	}

	/// <summary>
	/// Tier 0 gives an empty name and tiers 1 to 20 index the icon table, so tier 6 gives Pro1. Any
	/// tier outside 0 to 20 throws IndexOutOfRangeException.
	/// </summary>
	public string GetTierSpriteName(int tier)
	{
		if (tier == 0)
		{
			return string.Empty;
		}
		return tiericon_sprites[tier-1];
	}
	
	/// <summary>
	/// Maps the tier to its section and indexes the section icon table with the section value minus
	/// one.
	/// </summary>
	public string GetTierPrimeSpriteName(int tier)
	{
		return tierprimeicon_sprites[(int)GetTierSection(tier) - 1];
	}
	
	/// <summary>
	/// Lower tier numbers are higher sections: 0 is Unranked, 1 to 5 Master, 6 to 10 Pro, 11 to 15
	/// SemiPro and 16 upward Amateur. Tier 12, for example, fails the 5 and 10 tests and passes the
	/// 15 test, giving SemiPro.
	/// </summary>
	public RankingTierSection GetTierSection(int tier)
	{
		if (tier == 0)
		{
			return RankingTierSection.Unranked;
		}
		else if (tier <= 5)
		{
			return RankingTierSection.Master;
		}
		else if (tier <= RankManager.ProMinTier)
		{
			return RankingTierSection.Pro;
		}
		else if (tier <= RankManager.SemiProMinTier)
		{
			return RankingTierSection.SemiPro;
		}
		return RankingTierSection.Amateur;
	}
	
	public RankingSeasonInfo CurrentSeasonInfo(RankingType type)
	{
		return m_dictCurrentSeasonInfo[type];
	}
	
	public DateTime CurrentSeasonEndTime(RankingType type)
	{
		return m_dictCurrentSeasonEndTime[type];
	}

	/// <summary>
	/// Returns the first Single reward row at league 0 whose set number equals the current season's
	/// RewardFreeSet and whose minimum condition is 0. It returns null when there is no season
	/// info, no rows or no such row. Rows are scanned in file order, so an earlier match hides
	/// later ones.
	/// </summary>
	public RankingRewardInfo SingleRankPlayRewardInfo()
	{
		if (CurrentSeasonInfo(RankingType.Single) == null)
		{
			return null;
		}

		int freeset = CurrentSeasonInfo(RankingType.Single).RewardFreeSet;
		List<RankingRewardInfo> infoList = RankManager.Instance.GetRankReward(RankingType.Single, 0);
		if (infoList == null)
		{
			return null;
		}
		int cnt = infoList.Count;
		for (int i = 0; i < cnt; ++i)
		{
			RankingRewardInfo info = infoList[i];
			if (info.freeset != freeset)
			{
				continue;
			}
			if (info.conditionValueMin != 0)
			{
				continue;
			}

			return info;
		}
		
		return null;
	}

	/// <summary>
	/// Returns -1 until a Single season info has been stored.
	/// </summary>
	public int CurrentSingleRankRewardFreeSet()
	{
		RankingSeasonInfo info = CurrentSeasonInfo(RankingType.Single);
		if (info == null)
		{
			return -1;
		}
		
		return info.RewardFreeSet;
	}

	/// <summary>
	/// Orders reward rows by ascending minimum condition value.
	/// </summary>
	private int CompareSingleRewardCondition(RankingRewardInfo a, RankingRewardInfo b)
	{
		return a.conditionValueMin.CompareTo(b.conditionValueMin);
	}

	/// <summary>
	/// Orders by set number first, then by minimum condition value within the same set.
	/// </summary>
	private int CompareSingleRewardFreesetNCondition(RankingRewardInfo a, RankingRewardInfo b)
	{
    int rt = a.freeset.CompareTo(b.freeset);
    if (rt == 0)
    {
      return a.conditionValueMin.CompareTo(b.conditionValueMin);
    }
    return rt;
	}

  public long GetSingleStageScore(CRankingInfo info, RankingStageType type)
	{
    long rt = 0;
		if (info == null)
		{
			return 0;
		}

    return rt;
	}

  /// <summary>
  /// True when there is no record for the type or its state is anything other than Started, such as
  /// the Unregistered placeholder set at a season change.
  /// </summary>
  public bool Unranked(RankingType type)
  {
    if (m_dictMyInfo[type] == null || m_dictMyInfo[type].State != MelmeRen.RankingState.Started)
    {
      return true;
    }
    return false;
  }

  /// <summary>
  /// False when there is no record; otherwise true only for tier 1.
  /// </summary>
  public bool IsTopTier(RankingType type)
  {
    if (m_dictMyInfo[type] == null || m_dictMyInfo[type].Tier != RankManager.TopTier)
    {
      return false;
    }
    return true;
  }

	public CRankingInfo MyInfo(RankingType type)
	{
		return m_dictMyInfo[type];
	}

	public CRankingInfo MyPrevInfo(RankingType type)
	{
		return m_dictMyPrevInfo[type];
	}
	
	public CRankingUserHistory MyHistoryInfo(RankingType type)
	{
		return m_dictMyHistoryInfo[type];
	}
	#endregion
}
