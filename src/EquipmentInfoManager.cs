/*
 * Loads the static equipment tables for balls, pins, lanes and collection reselection costs, and
 * answers lookups on them. Load reads each table from ResourceManager's cache, decrypts it with
 * BraveRix.Galnevex_Xts.Decrypt, converts the bytes to text and walks it with TinyXmlReader,
 * building one record per Node element. Ball records go into a list and into a substitute-cost
 * dictionary keyed by ID. Pins and lanes share one list, and reselection costs are keyed by select
 * count. LoadOffLine instead fills the ball and collection lists with fixed single entries, and
 * the unlock and tap-collect queries combine these tables with the holdings kept in
 * EquipmentManager.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class EquipmentInfoManager
{
	/// <summary>
	/// The four table names are cache keys passed to ResourceManager.Instance.GetCacheData;
	/// ballinfo_filename is also joined onto the temporary cache path by BallInfoFilePath.
	/// </summary>
	private const string ballinfo_filename = "New_RefBall.xts";
	private const string pininfo_filename = "New_RefPin.xts";
	private const string laneinfo_filename = "New_RefLane.xts";
	private const string collectionreselectinfo_filename = "New_RefRewardReselection.xts";

	// Item reward IDs, numbered as CommonDefine.InGameItem.
	public enum ItemId
	{
		SizeUp = (int)CommonDefine.InGameItem.SizeUp,
		/// <summary>
		/// GutterShield takes the value of NoGutter, so casting between the two enums keeps the
		/// meaning.
		/// </summary>
		GutterShield = (int)CommonDefine.InGameItem.NoGutter,
	}
	
	/// <summary>
	/// Ball records in file order. GetBallInfo scans this list, so its order decides which entry is
	/// the last-resort fallback at index 0.
	/// </summary>
	private List<BallInfo> m_listBallInfos = new List<BallInfo>();
	/// <summary>
	/// Substitute cost per ball ID, filled in the same pass as m_listBallInfos; keys must be unique
	/// because Dictionary.Add throws on a repeated ID.
	/// </summary>
	private Dictionary<int, BallSubstituteInfo> m_dictBallSubstituteInfos = new Dictionary<int, BallSubstituteInfo>();
	
	/// <summary>
	/// Pins and lanes together, with pins first because LoadPinInfo runs before LoadLaneInfo;
	/// lookups by ID return the first match, so a pin wins over a lane with the same ID.
	/// </summary>
	private List<CollectEquipmentInfo> m_listCollectEquipmentInfos = new List<CollectEquipmentInfo>();
	/// <summary>
	/// Keyed by select count, so each count may appear only once in the reselection table.
	/// </summary>
	private Dictionary<int, CollectionReselectInfo> m_dictCollectionReselectInfos = new Dictionary<int, CollectionReselectInfo>();
	
	#region Singleton
	/// <summary>
	/// Lazy singleton created on first access; the instance persists, so the tables stay until the
	/// next Load or LoadOffLine.
	/// </summary>
	static EquipmentInfoManager s_instance = null;
	public static EquipmentInfoManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new EquipmentInfoManager();
			}
			return s_instance;
		}
	}
	#endregion
	
	
	#region public method.
	/// <summary>
	/// Must run before any lookup and before EquipmentManager.AddPin or AddLane, which resolve IDs
	/// here. Each step clears its own storage first, so calling Load again rebuilds the tables
	/// rather than appending to them.
	/// </summary>
	public void Load()
	{
		LoadBallInfo();
		LoadCollectEquipmentInfo();
        LoadCollectionReselectInfo();
	}
	
	/// <summary>
	/// Replaces the ball and collection data with one ball (1001), one pin (2001) and one lane
	/// (3001) without reading any file. The substitute and reselection dictionaries are left as
	/// they were, so GetBallSubstituteInfo and the reselection queries return whatever an earlier
	/// Load stored, or nothing.
	/// </summary>
	public void LoadOffLine()
	{
		m_listBallInfos.Clear();
		m_listBallInfos.Add(new BallInfo(
			1001,
			string.Empty,
			string.Empty,
			"1",
			750,
			1040,
			1f,
			1f,
			1f,
			0f,
			string.Empty));
		
		m_listCollectEquipmentInfos.Clear();
		m_listCollectEquipmentInfos.Add(new PinInfo(
			2001,
			0,
			string.Empty,
			string.Empty,
			string.Empty,
			"2001",
			0,
			string.Empty,
			string.Empty));
		m_listCollectEquipmentInfos.Add(new LaneInfo(
			3001,
			0,
			string.Empty,
			string.Empty,
			string.Empty,
			"3001",
			0,
			string.Empty,
			string.Empty));
	}
	#endregion
	
	#region ball
	private void LoadBallInfo()
	{
		// Both containers are cleared together so the list and the dictionary describe the same
		// set of balls.
		m_listBallInfos.Clear();
		m_dictBallSubstituteInfos.Clear();
		
		byte[] datas = ResourceManager.Instance.GetCacheData(ballinfo_filename);
		// The cached bytes are decrypted before text conversion; the XML reader only ever sees the
		// decrypted form.
		byte[] desBytes = BraveRix.Galnevex_Xts.Decrypt(datas);

		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(desBytes));
        while (reader.Read())
        {
            //Node
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
			{
                // These defaults apply to any tag missing from a Node; for example, a ball without
                // ThrowPower_Min and ThrowPower_Max gets the range 800 to 900.
                int id = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string assetbundlePathId = string.Empty;
                int substituteCostType = 0;
                int substituteCost = 0;
                float throwPowerMin = 800.0f;
                float throwPowerMax = 900.0f;
                float tiltPowerLeft = 1.0f;
                float tiltPowerRight = 1.0f;
                float ballMass = 1.0f;
                float throwHeight = 0.1f;
                string pinCrashSoundName = string.Empty;

				// Reads the child tags of the current Node. Each if below matches one tag name,
				// and a repeated tag overwrites the earlier value.
				while (reader.Read("Node"))
				{
					// ID
					if (reader.tagName == "ID" && reader.isOpeningTag == true)
					{
						// Convert.ToInt32 throws on non-numeric text, which aborts the whole load.
						id = System.Convert.ToInt32(reader.content);
					}
				    //CodeName
                    if (reader.tagName == "CodeName" && reader.isOpeningTag == true)
                    {
						codeName = System.Convert.ToString(reader.content);
					}
                    //Name
                    if (reader.tagName == "Name" && reader.isOpeningTag == true)
                    {
                        name = System.Convert.ToString(reader.content);
                        // Name holds a localization key that DesignDataLocalization turns into
                        // display text; pin and lane names are stored without this step.
                        name = DesignDataLocalization.Instance.Get(name);
                    }
					//AssetBundlePathID
					if (reader.tagName == "AssetBundleID" && reader.isOpeningTag == true)
					{
						assetbundlePathId = System.Convert.ToString(reader.content);
					}
					//SubstituteCostType
					if (reader.tagName == "SubstituteCostType" && reader.isOpeningTag == true)
					{
						substituteCostType = System.Convert.ToInt32(reader.content);
					}
					//SubstituteCost
					if (reader.tagName == "SubstituteCost" && reader.isOpeningTag == true)
					{
						substituteCost = System.Convert.ToInt32(reader.content);
					}
				    //ThrowPowerMin
                    if (reader.tagName == "ThrowPower_Min" && reader.isOpeningTag == true)
                    {
                        throwPowerMin = (float)System.Convert.ToDouble(reader.content);
				    }
				    //ThrowPowerMax
                    if (reader.tagName == "ThrowPower_Max" && reader.isOpeningTag == true)
                    {
                        throwPowerMax = (float)System.Convert.ToDouble(reader.content);
				    }
				    //TiltPowerL
                    if (reader.tagName == "TiltPower_L" && reader.isOpeningTag == true)
                    {
                        // Tilt, mass and height are stored in the data as percentages, so a
                        // TiltPower_L of 85 becomes 0.85.
                        tiltPowerLeft = (float)System.Convert.ToDouble(reader.content) / 100.0f;
				    }
				    //TiltPowerR
                    if (reader.tagName == "TiltPower_R" && reader.isOpeningTag == true)
                    {
                        tiltPowerRight = (float)System.Convert.ToDouble(reader.content) / 100.0f;
				    }
				    //BallMass
                    if (reader.tagName == "BallMass" && reader.isOpeningTag == true)
                    {
                        ballMass = (float)System.Convert.ToDouble(reader.content) / 100.0f;
				    }
				    //ThrowHeight
                    if (reader.tagName == "ThrowHeight" && reader.isOpeningTag == true)
                    {
                        throwHeight = (float)System.Convert.ToDouble(reader.content) / 100.0f;
				    }
                    //Bowling_Desc
                    if (reader.tagName == "Bowling_Desc" && reader.isOpeningTag == true)
                    {
                        pinCrashSoundName = System.Convert.ToString(reader.content);
                        // The Bowling_Desc text is localized and then stored as pinCrashSoundName.
                        pinCrashSoundName = DesignDataLocalization.Instance.Get(pinCrashSoundName);
                    }
                }
                m_listBallInfos.Add(new BallInfo( id, codeName, name, assetbundlePathId, throwPowerMin, throwPowerMax, tiltPowerLeft, tiltPowerRight, ballMass, throwHeight, pinCrashSoundName )); 

				// A repeated ID throws here, after its BallInfo has already been added to the
				// list.
				m_dictBallSubstituteInfos.Add(id, new BallSubstituteInfo(id, (CommonDefine.RewardCostType)substituteCostType, substituteCost));
            }
        }
	}
	#endregion
	
	#region collectEquipiment
    /// <summary>
    /// Clears the list once; then pins and lanes both append to it, so the order of these two calls
    /// fixes which type comes first.
    /// </summary>
    private void LoadCollectEquipmentInfo()
    {
        m_listCollectEquipmentInfos.Clear();
		LoadPinInfo();
		LoadLaneInfo();
	}
	
	/// <summary>
	/// Does not clear the list itself; calling it on its own would append pins after any existing
	/// entries.
	/// </summary>
	private void LoadPinInfo()
	{
		byte[] datas = ResourceManager.Instance.GetCacheData(pininfo_filename);
		byte[] desBytes = BraveRix.Galnevex_Xts.Decrypt(datas);

		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(desBytes));
        while (reader.Read())
        {
            //Node
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
			{
                // Missing tags keep these defaults; for example, a pin with no Tier stays at tier
                // 0, the tier GetInstantActiveEquipmentIdInStage uses for its fallback.
                int id = 0;
                int tier = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string assetbundlePathId = string.Empty;
			    string description = string.Empty;
                int effectRate = 0;
                string gainStageId = string.Empty;
                string prerequisiteId = string.Empty;
			    
				while (reader.Read("Node"))
				{
					// ID
					if (reader.tagName == "ID" && reader.isOpeningTag == true)
					{
						id = System.Convert.ToInt32(reader.content);
					}
				    //Tier
				    if (reader.tagName == "Tier" && reader.isOpeningTag == true)
					{
						tier = System.Convert.ToInt32(reader.content);
					}
				    //CodeName
                    if (reader.tagName == "CodeName" && reader.isOpeningTag == true)
                    {
						codeName = System.Convert.ToString(reader.content);
					}
				    //Name
                    if (reader.tagName == "Name" && reader.isOpeningTag == true)
                    {
                        name = System.Convert.ToString(reader.content);
                    }
					//AssetBundleID
					if (reader.tagName == "AssetBundleID" && reader.isOpeningTag == true)
					{
						assetbundlePathId = System.Convert.ToString(reader.content);
					}
					//Description
					if(reader.tagName == "Description" && reader.isOpeningTag == true)
					{
						description = System.Convert.ToString(reader.content);
					}
					//EffectRate
					if(reader.tagName == "EffectRate" && reader.isOpeningTag == true)
					{
						effectRate = System.Convert.ToInt32(reader.content);
					}
					//GainStageID
					if(reader.tagName == "GainStageID" && reader.isOpeningTag == true)
					{
						gainStageId = System.Convert.ToString(reader.content);
					}
				    //PrerequisitePinID
                    if (reader.tagName == "PrerequisitePinID" && reader.isOpeningTag == true)
                    {
						// The prerequisite field is kept as raw text, and
						// GetUnlockCollectEquipment later splits it on commas.
						prerequisiteId = System.Convert.ToString(reader.content);
					}
                }

                m_listCollectEquipmentInfos.Add(new PinInfo(id,
					tier,
					codeName,
				    name,
					description,
				    assetbundlePathId,
				    effectRate,
				    gainStageId,
				    prerequisiteId));
            }
        }
    }
	
	/// <summary>
	/// Same layout as LoadPinInfo, except that the prerequisite tag is PrerequisiteLaneID and the
	/// records become LaneInfo.
	/// </summary>
	private void LoadLaneInfo()
	{
		byte[] datas = ResourceManager.Instance.GetCacheData(laneinfo_filename);
		byte[] desBytes = BraveRix.Galnevex_Xts.Decrypt(datas);

		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(desBytes));
        while (reader.Read())
        {
            //Node
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
			{
                int id = 0;
                int tier = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string assetbundlePathId = string.Empty;
			    string description = string.Empty;
                int effectRate = 0;
                string gainStageId = string.Empty;
                string prerequisiteId = string.Empty;
			    
				while (reader.Read("Node"))
				{
					// ID
					if (reader.tagName == "ID" && reader.isOpeningTag == true)
					{
						id = System.Convert.ToInt32(reader.content);
					}
				    //Tier
				    if (reader.tagName == "Tier" && reader.isOpeningTag == true)
					{
						tier = System.Convert.ToInt32(reader.content);
					}
				    //CodeName
                    if (reader.tagName == "CodeName" && reader.isOpeningTag == true)
                    {
						codeName = System.Convert.ToString(reader.content);
					}
					//Name
                    if (reader.tagName == "Name" && reader.isOpeningTag == true)
                    {
                        name = System.Convert.ToString(reader.content);
                    }
					//AssetBundleID
					if (reader.tagName == "AssetBundleID" && reader.isOpeningTag == true)
					{
						assetbundlePathId = System.Convert.ToString(reader.content);
					}
					//Description
					if(reader.tagName == "Description" && reader.isOpeningTag == true)
					{
						description = System.Convert.ToString(reader.content);
					}
					//EffectRate
					if(reader.tagName == "EffectRate" && reader.isOpeningTag == true)
					{
						effectRate = System.Convert.ToInt32(reader.content);
					}
					//GainStageID
					if(reader.tagName == "GainStageID" && reader.isOpeningTag == true)
					{
						gainStageId = System.Convert.ToString(reader.content);
					}
				    //PrerequisiteLaneID
                    if (reader.tagName == "PrerequisiteLaneID" && reader.isOpeningTag == true)
                    {
						prerequisiteId = System.Convert.ToString(reader.content);
					}
                }

                m_listCollectEquipmentInfos.Add(new LaneInfo(id,
					tier,
					codeName,
				    name,
					description,
				    assetbundlePathId,
				    effectRate,
				    gainStageId,
				    prerequisiteId));
            }
        }
	}
	#endregion
    
    #region collect equipment reselection
    private void LoadCollectionReselectInfo()
    {
        m_dictCollectionReselectInfos.Clear();

        byte[] datas = ResourceManager.Instance.GetCacheData(collectionreselectinfo_filename);
        byte[] desBytes = BraveRix.Galnevex_Xts.Decrypt(datas);

        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(desBytes));
        while (reader.Read())
        {
            //Node
            if (reader.tagName == "Node" && reader.isOpeningTag == true)
            {
                // The cost type stays Cash when a Node has no CostType tag.
                int selectCount = 0;
                CommonDefine.CostType costType = CommonDefine.CostType.Cash;
                int cost = 0;
                int sale = 0;

                while (reader.Read("Node"))
                {
                    // SelectCount
                    if (reader.tagName == "SelectCnt" && reader.isOpeningTag == true)
                    {
                        selectCount = System.Convert.ToInt32(reader.content);
                    }
                    // CostType
                    if (reader.tagName == "CostType" && reader.isOpeningTag == true)
                    {
                        costType = (CommonDefine.CostType)System.Convert.ToInt32(reader.content);
                    }
                    // Cost
                    if (reader.tagName == "Cost" && reader.isOpeningTag == true)
                    {
                        cost = System.Convert.ToInt32(reader.content);
                    }
                    // Sale
                    if (reader.tagName == "Sale" && reader.isOpeningTag == true)
                    {
                        sale = System.Convert.ToInt32(reader.content);
                    }
                }

                // A repeated SelectCnt throws from Dictionary.Add.
                m_dictCollectionReselectInfos.Add(selectCount, new CollectionReselectInfo(selectCount, costType, cost, sale));
            }
        }
    }
    #endregion
    
	#region getter
	/// <summary>
	/// Falls back in steps: exact ID, then ball 1001, then the first loaded ball, then null when
	/// nothing is loaded. For example, asking for 9999 after LoadOffLine returns ball 1001.
	/// </summary>
	public BallInfo GetBallInfo(int id)
	{
		foreach(BallInfo info in m_listBallInfos)
		{
			if(info.id == id)
				return info;
		}

		foreach(BallInfo info in m_listBallInfos)
		{
			if(info.id == 1001)
				return info;
		}

		if(m_listBallInfos.Count > 0)
			return m_listBallInfos[0];

		return null;
	}
	
	/// <summary>
	/// Unlike GetBallInfo, this stops after trying ball 1001 and never falls back to an arbitrary
	/// entry.
	/// </summary>
	public BallSubstituteInfo GetBallSubstituteInfo(int id)
	{
		BallSubstituteInfo ballSubstituteInfo = null;
		if( m_dictBallSubstituteInfos.TryGetValue(id, out ballSubstituteInfo) )
			return ballSubstituteInfo;

		if( m_dictBallSubstituteInfos.TryGetValue(1001, out ballSubstituteInfo) )
			return ballSubstituteInfo;

		return null;
	}
	
	/// <summary>
	/// Searches pins then lanes in list order and returns null for unknown IDs, which
	/// EquipmentManager.AddPin and AddLane treat as a reason not to add anything.
	/// </summary>
	public CollectEquipmentInfo GetCollectEquipmentInfo(int id)
	{
		foreach(CollectEquipmentInfo collectEquipmentInfo in m_listCollectEquipmentInfos)
		{
			if(collectEquipmentInfo.id == id)
				return collectEquipmentInfo;
		}
		return null;
	}

    /// <summary>
    /// Builds a new list on each call, so callers can change it without touching the stored data.
    /// </summary>
    public List<CollectEquipmentInfo> CollectEquipmentInfos(CollectEquipmentInfo.Type type)
    {
        List<CollectEquipmentInfo> collectEquipmentInfos = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo collectEquipmentInfo in m_listCollectEquipmentInfos)
        {
            if (collectEquipmentInfo.type == type)
                collectEquipmentInfos.Add(collectEquipmentInfo);
        }
        return collectEquipmentInfos;
    }
    
    /// <summary>
    /// Finds items that become unlockable once getEquipId is obtained. Returns null when no unowned
    /// item lists getEquipId as a prerequisite. Returns an empty list when such items exist but
    /// none has all its other prerequisites owned, so callers must handle both cases.
    /// </summary>
    public List<CollectEquipmentInfo> GetUnlockCollectEquipment(int getEquipId)
    {
        string strGetEquipId = getEquipId.ToString();

        List<CollectEquipmentInfo> listUnlockEquip = new List<CollectEquipmentInfo>();
        foreach(CollectEquipmentInfo collectEquipmentInfo in m_listCollectEquipmentInfos)
        {
            // Items already owned, meaning active in EquipmentManager, are never offered again.
            if(EquipmentManager.Instance.IsMyCollectEquipment(collectEquipmentInfo.id) == true)
                continue;

            foreach(string prerequisiteId in collectEquipmentInfo.PrerequisiteIds)
            {
                if(prerequisiteId == strGetEquipId)
                {
                    listUnlockEquip.Add(collectEquipmentInfo);
                    break;
                }
            }
        }
        if(listUnlockEquip.Count == 0)
            return null;

        List<CollectEquipmentInfo> result = new List<CollectEquipmentInfo>();
        foreach(CollectEquipmentInfo equip in listUnlockEquip)
        {
            bool canUnlock = true;
            // Removes the obtained ID from the raw prerequisite text and splits the rest. For
            // "2001,2003" with getEquipId 2001, the text becomes ",2003", so only 2003 must be
            // owned.
            string[] prerequisites = equip.prerequisiteId.Replace(strGetEquipId, string.Empty).Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
            foreach(string strPrerequisite in prerequisites)
            {
                int iPrerequisite;
                // Parts that do not parse as integers are ignored rather than blocking the unlock.
                if(int.TryParse(strPrerequisite, out iPrerequisite))
                {
                    if(EquipmentManager.Instance.IsMyCollectEquipment(iPrerequisite) == false)
                    {
                        canUnlock = false;
                        break;
                    }
                }
            }
            
            if(canUnlock == true)
            {
                result.Add(equip);
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Starts at 1, so an empty table yields 1; select counts of 1, 2 and 3 yield 3.
    /// </summary>
    public int CollectEquipmentMaxReselectCount()
    {
        int maxReselectCount = 1;
        foreach(CollectionReselectInfo reselectInfo in m_dictCollectionReselectInfos.Values)
        {
            maxReselectCount = Mathf.Max(maxReselectCount, reselectInfo.selectCount);
        }

        return maxReselectCount;
    }

    /// <summary>
    /// Returns null for a count with no row.
    /// </summary>
    public CollectionReselectInfo GetCollectEquipmentReselectInfo(int count)
    {
        if(m_dictCollectionReselectInfos.ContainsKey(count) == true)
            return m_dictCollectionReselectInfos[count];

        return null;
    }
    #region 탭으로 모으기 연출
    /// <summary>
    /// Picks one nearly finished collectible for the tap-collect effect. The first pass takes items
    /// that are held but not active, unlocked, incomplete and have at most two pieces left, then
    /// returns the lowest tier among them. If none qualify, it takes tier-0 items meeting the piece
    /// conditions, picks one at random, and returns 0 when that also finds nothing.
    /// </summary>
    public int GetInstantActiveEquipmentIdInStage()
    {
        List<CollectEquipmentInfo> listCollectEquipment = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo collectEquipmentInfo in m_listCollectEquipmentInfos)
        {
			// IsMyCollectEquipment is true only for active entries, so this skips items already in
			// use but keeps held, inactive ones.
			if (EquipmentManager.Instance.IsMyCollectEquipment(collectEquipmentInfo.id))
				continue;
			
            // Items the player has no entry for come back null and are skipped, so only items
            // being collected count.
            CollectEquipmentInfo myEquip = EquipmentManager.Instance.GetCollectEquipmentInfo(collectEquipmentInfo.id);
            if (myEquip == null)
                continue;

            if (myEquip.IsUnlock == false)
                continue;

            if (myEquip.IsComplete == true)
                continue;

            // At most two pieces may remain for an item to qualify.
            if (myEquip.RemainPieceCount > 2)
                continue;

            listCollectEquipment.Add(collectEquipmentInfo);
        }

        // 2. 연출에 쓸 수 있는 장비가 없다면 가장 티어가 낮지만 조건에 맞는 장비로
        if (listCollectEquipment.Count == 0)
        {
            foreach (CollectEquipmentInfo collectEquipmentInfo in m_listCollectEquipmentInfos)
            {
                // 모으는 중일 때 조각이 2개 이하인 장비
				if (EquipmentManager.Instance.IsMyCollectEquipment(collectEquipmentInfo.id))
					continue;
				
                // This fallback skips the IsUnlock check and accepts only tier 0 items.
                CollectEquipmentInfo myEquip = EquipmentManager.Instance.GetCollectEquipmentInfo(collectEquipmentInfo.id);
                if (myEquip == null)
                    continue;

                // 티어 1
                if (collectEquipmentInfo.tier != 0)
                    continue;

                if (myEquip.IsComplete == true)
                    continue;

                if (myEquip.RemainPieceCount > 2)
                    continue;

                listCollectEquipment.Add(collectEquipmentInfo);
            }


            // Random.Range with int arguments excludes the upper bound, so any index from 0 to
            // Count-1 can be chosen.
            if (listCollectEquipment.Count == 0)
                return 0;
            else
                return listCollectEquipment[Random.Range(0, listCollectEquipment.Count)].id;
        }

        // 3. 연출로 선택할 수 있는 장비 중 가장 티어가 낮은 장비 선택
        CollectEquipmentInfo lowTierEquipment = listCollectEquipment[0];
        // The strict less-than keeps the earliest item on ties: tiers 2, 1, 1 choose the first
        // tier-1 item in list order.
        foreach (CollectEquipmentInfo collectEquipmentInfo in listCollectEquipment)
        {
            if (collectEquipmentInfo.tier < lowTierEquipment.tier)
                lowTierEquipment = collectEquipmentInfo;
        }

        return lowTierEquipment.id;
    }
    #endregion
	#endregion

	/// <summary>
	/// Location of the ball table under Unity's temporary cache folder.
	/// </summary>
	private string BallInfoFilePath
	{
		get { return Path.Combine(Application.temporaryCachePath, ballinfo_filename); }
	}
	
	/// <summary>
	/// Returns the stored list itself; since loads clear and refill the same object, a held
	/// reference sees the new contents after a reload.
	/// </summary>
	public List<BallInfo> BallInfos
	{
		get
		{
			return m_listBallInfos;
		}
	}
}
