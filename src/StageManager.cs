/*
 * Tracks the selected stage and how many times each stage has been played. SetStageIndex must be
 * called with a known ID before CurrentStageMaxFrame is read, and it also queues that stage's
 * asset on StageLoader. Play counts live in a static dictionary, and PlayGame increments the count
 * for the current stage.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageManager 
{
    int m_currentStageId;
    StageInfo m_currentStageInfo;
    static StageManager s_instance;

	/// <summary>
	/// Static, so the counts are shared by every StageManager instance.
	/// </summary>
	static Dictionary<int, int> m_dictStagePlayCnt = new Dictionary<int, int>();


    #region ctor
    public StageManager()
    {

    }
    #endregion

    #region StaticAccess

    static public StageManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new StageManager();
            }
            return s_instance;
        }
    }
    #endregion

    public int CurrentStageMaxFrame
	{
		get
		{
            return m_currentStageInfo.maxFrame;
		}
	}

    public int CurrentStageId
    {
        get
        {
            return m_currentStageId;
        }
    }

    public StageInfo CurrentStageInfo
    {
        get
        {
            return m_currentStageInfo;
        }
    }

    /// <summary>
    /// The ID must exist in StageInfoManager and StageLoader.Instance must be set; otherwise the
    /// assetID access throws a NullReferenceException.
    /// </summary>
    public void SetStageIndex(int id)
    {
        m_currentStageId = id;

        m_currentStageInfo = StageInfoManager.Instance.GetStageInfo(id);

        StageLoader.Instance.SetStageAssetId(m_currentStageInfo.assetID);
    }

	public void SetStagePlayCnt(int id, int cnt)
	{
		if(m_dictStagePlayCnt.ContainsKey(id))
		{
			m_dictStagePlayCnt[id] = cnt;
		}
		else
		{
			m_dictStagePlayCnt.Add(id, cnt);
		}
	}

    /// <summary>
    /// Resets to 0 only the stages in the current list; any other IDs keep their counts.
    /// </summary>
    public void ClearSingleStagePlayCnt()
    {
        StageInfo[] stageInfoList = StageInfoManager.Instance.GetStageInfos();

        foreach(StageInfo stageInfo in stageInfoList)
        {
            SetStagePlayCnt(stageInfo.id, 0);
        }
    }

	public void PlayGame()
	{
		if(m_dictStagePlayCnt.ContainsKey(m_currentStageId))
		{
			m_dictStagePlayCnt[m_currentStageId] += 1;
		}
		else
		{
			m_dictStagePlayCnt.Add(m_currentStageId, 1);
		}
	}

	/// <summary>
	/// Returns 0 for a stage that was never recorded.
	/// </summary>
	public int GetStagePlayCnt(int id)
	{
		int cnt = 0;

		m_dictStagePlayCnt.TryGetValue(id, out cnt);

		return cnt;
	}
}
