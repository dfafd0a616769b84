/*
 * Loads two encrypted XML tables from the resource cache into dictionaries. The first maps a
 * define ID to an achievement type. The second builds full achievement records, each of which
 * looks up its type through the first map, so the define table must be loaded first. After the
 * records are built, the achievement progress manager is asked to refresh the text of its
 * in-progress entries. Callers can then fetch one record by ID (null if absent) or all records
 * sorted by their sort value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementInfoManager {
    //===============================================================================
    //	인스턴스
    //===============================================================================
    static AchievementInfoManager	s_instance;
    /// <summary>
    /// The instance is created on first access with empty dictionaries, so every lookup finds
    /// nothing until Load has been called.
    /// </summary>
    public static AchievementInfoManager Instance
    {
        get
        {
            if(s_instance == null){
                s_instance	= new AchievementInfoManager();
            }
            return s_instance;
        }
    }

    const string achievementdefinfo_filename	= "New_RefAchievementDef.xts";
    const string achievementinfo_filename		= "New_RefAchievement.xts";
	
	Dictionary<string, CommonDefine.AchievementType> m_dictAchievementDefInfo	= new Dictionary<string, CommonDefine.AchievementType>();
	Dictionary<string, AchievementInfo> m_dictAchievementInfo	= new Dictionary<string, AchievementInfo>();
	
	/// <summary>
	/// Order matters: LoadAchievement resolves each DefineID through m_dictAchievementDefInfo, so
	/// if the define table were loaded second, every record with a DefineID would throw
	/// KeyNotFoundException.
	/// </summary>
	public void Load(){
		// 업적 Def 정보 로딩
		LoadAchievementDef();
		// 업적 정의 로딩
		LoadAchievement();
	}
	
	void LoadAchievementDef(){
        // Clearing first makes a second Load replace the table instead of adding duplicate keys,
        // which Add would reject.
        m_dictAchievementDefInfo.Clear();
		
		byte[] cacheXtsData = ResourceManager.Instance.GetCacheData( achievementdefinfo_filename );
        string tempXmlString = Utility.ToString(BraveRix.Galnevex_Xts.Decrypt(cacheXtsData));
        TinyXmlReader xmlReader = new TinyXmlReader(tempXmlString);

        // The outer loop skips everything until an opening Node tag; the inner Read("Node") then
        // walks that node's child tags until the node closes.
        while(xmlReader.Read())
        {
            if(xmlReader.tagName != "Node") continue;
			if(!xmlReader.isOpeningTag) continue;
			
			string defineId = string.Empty;
			CommonDefine.AchievementType achievementType = CommonDefine.AchievementType.Invalid;
			
			while(xmlReader.Read("Node"))
			{
				if(xmlReader.tagName == "ID"){
					if(!xmlReader.isOpeningTag) continue;
					defineId = System.Convert.ToString(xmlReader.content);
				}
				if(xmlReader.tagName == "TypeID"){
					if(!xmlReader.isOpeningTag) continue;
					achievementType = (CommonDefine.AchievementType)System.Convert.ToInt32(xmlReader.content);
				}
			}
			
			// Dictionary.Add throws ArgumentException if two nodes share an ID; a node without
			// TypeID is stored as Invalid.
			m_dictAchievementDefInfo.Add(defineId, achievementType);
        }
	}
	
	void LoadAchievement(){
        m_dictAchievementInfo.Clear();
		
		byte[] cacheXtsData = ResourceManager.Instance.GetCacheData( achievementinfo_filename );
        string tempXmlString = Utility.ToString(BraveRix.Galnevex_Xts.Decrypt(cacheXtsData));
        TinyXmlReader xmlReader = new TinyXmlReader(tempXmlString);

        while(xmlReader.Read())
        {
            if(xmlReader.tagName != "Node") continue;
			if(!xmlReader.isOpeningTag) continue;

			// These defaults apply to any tag missing from a node: the popup and reward flags
			// default to true, and the rest default to zero, empty or Invalid.
			string achievementId		= string.Empty;
			string defineId				= string.Empty;
			CommonDefine.AchievementType achievementType	= CommonDefine.AchievementType.Invalid;
			int targetCount				= 0;
			CommonDefine.RewardCostType rewardType = CommonDefine.RewardCostType.Invalid;
			int rewardItemId			= 0;
			int rewardCount				= 0;
			string title				= string.Empty;
			string description			= string.Empty;
			int sort					= 0;
			bool progressType			= false;
            string iconFilename			= string.Empty;
			bool isShowPopup			= true;
            bool canRecvReward          = true;
			
			while(xmlReader.Read("Node"))
			{
				if(xmlReader.tagName == "ID"){
					if(!xmlReader.isOpeningTag) continue;
					achievementId = System.Convert.ToString(xmlReader.content);
                    // The icon name defaults from the ID, e.g. ID 12 gives "icon12"; whichever of
                    // ID and IconFilename appears later in the node decides the final name.
                    iconFilename = string.Format("icon{0}", achievementId);
				}
				
				if(xmlReader.tagName == "DefineID"){
					if(!xmlReader.isOpeningTag) continue;
					defineId = System.Convert.ToString(xmlReader.content);
					// The indexer throws KeyNotFoundException if the DefineID is absent from the
					// define table loaded just before.
					achievementType = m_dictAchievementDefInfo[defineId];
				}
				
				if(xmlReader.tagName == "TargetValue"){
					if(!xmlReader.isOpeningTag) continue;
					targetCount = System.Convert.ToInt32(xmlReader.content);
				}
				
				if(xmlReader.tagName == "RewardType"){
					if(!xmlReader.isOpeningTag) continue;
					rewardType = (CommonDefine.RewardCostType)System.Convert.ToInt32(xmlReader.content);
				}
				
				if(xmlReader.tagName == "RewardItemID"){
					if(!xmlReader.isOpeningTag) continue;
					rewardItemId = System.Convert.ToInt32(xmlReader.content);
				}
				
				if(xmlReader.tagName == "RewardAmount"){
					if(!xmlReader.isOpeningTag) continue;
					rewardCount = System.Convert.ToInt32(xmlReader.content);
				}
				
				if(xmlReader.tagName == "Title"){
					if(!xmlReader.isOpeningTag) continue;
					title = System.Convert.ToString(xmlReader.content);
					// The Title and Description tags hold localization keys, and the record stores
					// the text those keys resolve to.
					title = DesignDataLocalization.Instance.Get(title);
				}
				
				if(xmlReader.tagName == "Description"){
					if(!xmlReader.isOpeningTag) continue;
					description = System.Convert.ToString(xmlReader.content);
					description = DesignDataLocalization.Instance.Get(description);
				}
				
				if(xmlReader.tagName == "Sort"){
					if(!xmlReader.isOpeningTag) continue;
					sort = System.Convert.ToInt32(xmlReader.content);
				}
				
				if(xmlReader.tagName == "ProgressType"){
					if(!xmlReader.isOpeningTag) continue;
					// Only a value of exactly 1 means true; 0 or 2 both give false.
					progressType = System.Convert.ToInt32(xmlReader.content) == 1 ? true : false;
				}

                if (xmlReader.tagName == "IconFilename")
                {
					if(!xmlReader.isOpeningTag) continue;
					iconFilename = System.Convert.ToString(xmlReader.content);
				}
				
				if(xmlReader.tagName == "PopupOnOff"){
					if(!xmlReader.isOpeningTag) continue;
					isShowPopup = System.Convert.ToInt16(xmlReader.content) == 1 ? true : false;
				}
                if (xmlReader.tagName == "CanRecvReward_OSType")
                {
					if(!xmlReader.isOpeningTag) continue;
                    // The content string is passed to CommonDefine.IsValidOsType, and the record
                    // stores the result.
                    canRecvReward = CommonDefine.IsValidOsType(System.Convert.ToString(xmlReader.content));
				}
			}
			
			// Add throws ArgumentException on a duplicate achievement ID, which stops the rest of
			// the load.
			m_dictAchievementInfo.Add(
				achievementId,
                new AchievementInfo(achievementId, achievementType, iconFilename, targetCount, rewardType, rewardItemId, rewardCount, title, description, sort, progressType, isShowPopup, canRecvReward)
				);
        }
		
		// 업적 진행 정보 갱신
		GALNEVEX.AchievementManager.Instance.RefreshProgressAchievementList();
    }
	
	/// <summary>
	/// Each call returns a new array, sorted by ascending sort value; Array.Sort is unstable, so
	/// records with equal sort values come back in no fixed order.
	/// </summary>
	public AchievementInfo[] GetAchievement(){
		AchievementInfo[] result	= new AchievementInfo[m_dictAchievementInfo.Values.Count];
		m_dictAchievementInfo.Values.CopyTo(result, 0);
        System.Array.Sort(result, new cViewIdComparer());
		return result;
	}
	
	/// <summary>
	/// Returns null instead of throwing when the ID is not loaded, and callers check for that.
	/// </summary>
	public AchievementInfo GetAchievement(string id){
		AchievementInfo info;
		if(!m_dictAchievementInfo.TryGetValue(id, out info)){
			return null;
		}
		return info;
	}
	
	public int AchievementCount {
		get {
			return m_dictAchievementInfo.Count;
		}
	}
    /// <summary>
    /// Compares only the sort field, so a null element in the array would throw.
    /// </summary>
    class cViewIdComparer : IComparer<AchievementInfo> {
        public int Compare(AchievementInfo x, AchievementInfo y) {
            return x.sort.CompareTo(y.sort);
        }
    }
}
