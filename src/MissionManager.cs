/*
 * Loads the mission table and the reward table from encrypted cached XML files, keyed by mission
 * ID and by reward sequence. It also tracks the current mission and a reward counter that resets
 * daily. Load must run before any lookup. Each loader clears its dictionary, decrypts the cached
 * bytes, turns them into a string and reads each Node's child tags. SetCurrentMission selects a
 * mission, and NotifyMissionProgress passes progress on to it, notifies the registered delegate
 * and, on completion, advances the counter. NextRewardInfo and CurrentRewardInfo use that counter
 * as the reward sequence key.
 */
using UnityEngine;
using System;
using TinyXml;
using System.Collections.Generic;
using BraveRix;

public class MissionRewardInfo
{
    public int              sequence;
    public CommonDefine.RewardCostType rewardType;
    public int              itemId;
    public long             amount;

    public MissionRewardInfo(int sequence, CommonDefine.RewardCostType rewardType, int itemId, long amount)
    {
        this.sequence = sequence;
        this.rewardType = rewardType;
        this.itemId = itemId;
        this.amount = amount;
    }
}

/// <summary>
/// 미션 매니저
/// </summary>
public class MissionManager : MonoBehaviour
{
    /// <summary>
    /// 매션 정보 파일명
    /// </summary>
    private const string    	missioninfo_filename = "New_RefMission.xts";
	
    /// <summary>
    /// 미션 보상 정보 파일명
    /// </summary>
    private const string    	missionrewardinfo_filename = "New_RefMission_Reward.xts";

    /// <summary>
    /// 진행 정보 갱신 시간
    /// </summary>
    private float           m_progressRefreshTime;

    /// <summary>
    /// 현재 진행도
    /// </summary>
    private int             m_currentProgress;

    /// <summary>
    /// 현재 진행 중인 미션 객체
    /// </summary>
    private MissionInfo     m_currentMission;

    /// <summary>
    /// 클리어 여부
    /// </summary>
    private bool            m_isClearCurrentMission;

    /// <summary>
    /// 미션 정보
    /// </summary>
    private Dictionary<int, MissionInfo>     m_dictInfo = new Dictionary<int, MissionInfo>();

    /// <summary>
    /// 미션 보상 정보
    /// </summary>
	private Dictionary<int, MissionRewardInfo>       m_dictRewardInfo = new Dictionary<int, MissionRewardInfo>();

    /// <summary>
    /// 진행 상태 통지 델리게이트
    /// </summary>
    private VoidDelegate    m_notifyProgressDelegate;


    /// <summary>
    /// 싱글톤 객체
    /// </summary>
    private static MissionManager s_instance;
    public static MissionManager Instance{ get { return s_instance; } }


    /// <summary>
    /// Callback with no arguments, raised each time mission progress is reported.
    /// </summary>
    public delegate void VoidDelegate();

    /// <summary>
    /// The last instance to run Awake becomes the one that Instance returns.
    /// </summary>
    void Awake()
    {
        s_instance = this;
    }

    void Update()
    {
        // 진행 정보 갱신 시간
        if( m_progressRefreshTime <= TimeHelper.realtimeSinceStartup )
        {
            m_currentProgress = 0;
            SetProgressRefreshTime(TimeHelper.SEC_PER_DAY);
        }
    }

    public void Load()
    {
		LoadMissionInfo();
		LoadMissionRewardInfo();
    }
	
    /// <summary>
    /// 매션 정보 로드
    /// </summary>
    private void LoadMissionInfo()
    {
        m_dictInfo.Clear();
		
		byte[] cacheBuffer = ResourceManager.Instance.GetCacheData(missioninfo_filename);
		
		byte[] buffer = BraveRix.Galnevex_Xts.Decrypt(cacheBuffer);
		
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(buffer));

        while( reader.Read() )
        {
            // Each Node becomes one mission. Tags missing from a node keep their defaults, such as
            // ID 0 or an empty value.
            if( reader.tagName == "Node" && reader.isOpeningTag == true )
            {
                int id = 0;
                int type = 0;
                string value = string.Empty;
                bool winFlag = false;
                string descKey = string.Empty;
                bool isProgress = false;

                while( reader.Read("Node") )
                {
                    if( reader.tagName == "ID" && reader.isOpeningTag == true )
                    {
                        id = System.Convert.ToInt32(reader.content);
                    }
                    if( reader.tagName == "MissionType" && reader.isOpeningTag == true )
                    {
                        type = System.Convert.ToInt32(reader.content);
                    }
                    if( reader.tagName == "Value" && reader.isOpeningTag == true )
                    {
                        value = System.Convert.ToString(reader.content);
                    }
                    if( reader.tagName == "IsWin" && reader.isOpeningTag == true )
                    {
                        // Only the value 1 counts as true. Any other number gives false.
                        winFlag = System.Convert.ToInt32(reader.content) == 1 ? true : false;
                    }
                    if( reader.tagName == "DescriptionKey" && reader.isOpeningTag == true )
                    {
                        descKey = System.Convert.ToString(reader.content);
                    }
                    if( reader.tagName == "IsProgress" && reader.isOpeningTag == true )
                    {
                        isProgress = System.Convert.ToInt32(reader.content) == 1 ? true : false;
                    }
                }
                // A repeated ID makes Dictionary.Add throw, which ends the load.
                m_dictInfo.Add(id, new MissionInfo(id, type, value, winFlag, descKey, isProgress));
            }
        }
    }
	
	/// <summary>
	/// 미션 보상 정보 로드
	/// </summary>
	private void LoadMissionRewardInfo()
	{
		m_dictRewardInfo.Clear();
		
		byte[] cacheBuffer = ResourceManager.Instance.GetCacheData(missionrewardinfo_filename);
		
		byte[] buffer = BraveRix.Galnevex_Xts.Decrypt(cacheBuffer);
		
		TinyXmlReader reader = new TinyXmlReader(Utility.ToString(buffer));
		
		while( reader.Read() )
		{
			if( reader.tagName == "Node" && reader.isOpeningTag == true )
			{
				int sequence = 0;
				CommonDefine.RewardCostType rewardType = CommonDefine.RewardCostType.Invalid;
				int itemId = 0;
				long amount = 0;
				
				while( reader.Read("Node") )
				{
					if( reader.tagName == "Sequence" && reader.isOpeningTag == true )
					{
						sequence = System.Convert.ToInt32(reader.content);
					}
					if( reader.tagName == "RewardType" && reader.isOpeningTag == true )
					{
						rewardType = (CommonDefine.RewardCostType)System.Convert.ToInt32(reader.content);
					}
					if( reader.tagName == "ItemID" && reader.isOpeningTag == true )
					{
                        itemId = System.Convert.ToInt32(reader.content);
					}
					if( reader.tagName == "Amount" && reader.isOpeningTag == true )
					{
						amount = System.Convert.ToInt64(reader.content);
					}
				}
				// Rewards are keyed by Sequence, so a repeated sequence throws here as well.
				m_dictRewardInfo.Add(sequence, new MissionRewardInfo(sequence, rewardType, itemId, amount));
			}
		}
	}
	
    /// <summary>
    /// 미션 정보 가져오기
    /// </summary>
    public MissionInfo GetMissionInfo(int nID)
    {
        MissionInfo info = new MissionInfo();

        // Returns null for an unknown id. TryGetValue overwrites the newly created object either
        // way.
        if( m_dictInfo.TryGetValue(nID, out info) )
            return info;

        return null;
    }

    /// <summary>
    /// 미션 보상 정보
    /// </summary>
    public MissionRewardInfo[] MissionRewardInfos()
    {
        List<MissionRewardInfo> list = new List<MissionRewardInfo>();
        // The order follows the dictionary's enumeration, which is not guaranteed to be sorted by
        // sequence.
        foreach( MissionRewardInfo info in m_dictRewardInfo.Values )
        {
            list.Add(info);
        }
        return list.ToArray();
    }

    /// <summary>
    /// 다음 보상 정보
    /// </summary>
    public MissionRewardInfo NextRewardInfo()
    {
        MissionRewardInfo info;
        // The next reward has the sequence one past the counter. For example, progress 2 looks up
        // sequence 3. The result is null if there is no such sequence.
        m_dictRewardInfo.TryGetValue(m_currentProgress + 1, out info);
        return info;
    }

    /// <summary>
    /// 현재 보상 정보
    /// </summary>
    public MissionRewardInfo CurrentRewardInfo()
    {
        MissionRewardInfo info;
        m_dictRewardInfo.TryGetValue(m_currentProgress, out info);
        return info;
    }

    /// <summary>
    /// 클리어 진행 상태 변경
    /// </summary>
    public void SetClearProgress(int progress)
    {
        m_currentProgress = progress;
    }

    /// <summary>
    /// 진행 상태 갱신 시간 갱신
    /// </summary>
    public void SetProgressRefreshTime(float time)
    {
        // The time is relative, in seconds from now. For example, passing SEC_PER_DAY schedules
        // the next reset in Update one day later.
        m_progressRefreshTime = TimeHelper.realtimeSinceStartup + time;
    }

    /// <summary>
    /// 현재 미션 ID에 따른 미션 정보 설정
    /// </summary>
    public void SetCurrentMission(int id)
    {
        // An unknown id leaves the current mission null. A mission that is found has its progress
        // reset so each run starts from zero.
        m_dictInfo.TryGetValue(id, out m_currentMission);

        if( m_currentMission != null )
            m_currentMission.Reset();
    }

    /// <summary>
    /// 미션 클리어 상태 초기화
    /// </summary>
    public void ReSetClearState()
    {
        m_isClearCurrentMission = false;
        m_currentMission = null;
    }

    /// <summary>
    /// 미션 상태 변경 통지
    /// </summary>
    public void NotifyMissionProgress(int progress, bool isComplete)
    {
        // A current mission must be set first through SetCurrentMission.
        m_currentMission.NotifyProgress(progress);

        // The delegate runs after the mission has been updated, so listeners see the new progress
        // and clear state.
        if( m_notifyProgressDelegate != null )
            m_notifyProgressDelegate();

        if( isComplete == true )
        {
            // Only a completed mission advances the reward counter, which moves CurrentRewardInfo
            // and NextRewardInfo to the next sequence.
            ++m_currentProgress;
            m_isClearCurrentMission = true;
        }
    }

    public MissionInfo CurrentMissionInfo { get { return m_currentMission; } }

    public int CurrentProgress { get { return m_currentProgress; } }

    public bool IsClearCurrentMission { get { return m_isClearCurrentMission; } }

    public VoidDelegate NotifyProgressDelegate { set { m_notifyProgressDelegate = value; } }
}
