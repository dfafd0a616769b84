/*
 * Swaps the active stage object by asset ID across frames. SetStageAssetId queues an ID, and on
 * the next Update that asset is instantiated inactive. On the following Update the old stage is
 * destroyed, the new one is activated, and its BowlingStageObject is told it has loaded and which
 * lane to use. Requesting the ID that is already shown does nothing.
 */
using UnityEngine;
using static CommonDefine;

public class StageLoader : MonoBehaviour {

	GameObject m_currentAsset;
	string m_currentAssetId=string.Empty;

	GameObject m_loadAsset;
	string m_loadAssetId=string.Empty;

	/// <summary>
	/// Only the latest queued ID is kept; a second call before Update overwrites the first.
	/// </summary>
	string m_nextAssetId=string.Empty;

	public bool IsLoading
	{
		get
		{
			return !string.IsNullOrEmpty(m_loadAssetId);
		}
	}
	
	public string CurrentAssetId
	{
		get
		{
			return m_currentAssetId;
		}
	}
	
	public GameObject CurrentAsset
	{
		get
		{
			return m_currentAsset;
		}
	}
	
	public BowlingStageObject CurrentStageObject
	{
		get
		{
            if(m_currentAsset == null)
            {
                return null;
            }
			return m_currentAsset.GetComponent<BowlingStageObject>();
		}
	}
	
	static StageLoader s_instance;
	bool m_isAwake;
	
	public static StageLoader Instance
	{
		get
		{
			return s_instance;
		}
	}

	void Awake()
	{
		s_instance = this;
	}
	
	void Update()
	{
		UpdateLoad();
		UpdateNextLoad();
	}
	
	void UpdateLoad()
	{
		// A finished load is swapped in first, and then a queued ID may start loading in the same
		// frame.
		if(IsLoading && m_loadAsset != null)
		{
			LoadComplete();
			UpdateNextLoad();
		}				
	}
	
	void UpdateNextLoad()
	{
		if(!IsLoading && !string.IsNullOrEmpty(m_nextAssetId))
		{
			Load(m_nextAssetId);
			m_nextAssetId = string.Empty;
		}
	}

	void Load(string assetId)
	{            
        // The requested stage is already current, so the pending load is cleared and IsLoading
        // stays false.
        if (m_currentAssetId == assetId)
		{
			m_loadAssetId = string.Empty;
			return;
		}
		else
		{
			m_loadAssetId = assetId;
		}

        GameObject asset = null;
		if( GameManager.Instance.CurrentGameMode == GameMode.OffLineGame )
		{
			// Offline mode ignores assetId and uses the bundled default stage.
			asset = (GameObject)Resources.Load("OffLine/Stage/DefaultStage");
		}
        else
        {
            asset = DownloadAssetManager.Instance.GetAsset<GameObject>(assetId, "stage");
        }
		if(asset != null)
		{
			m_loadAsset = Instantiate(asset) as GameObject;
			// Kept inactive until LoadComplete, so the old stage is destroyed before the new one
			// appears.
			m_loadAsset.SetActive(false);
		}
	}

	void LoadComplete()
	{
		if(m_currentAsset != null)
		{
			DestroyImmediate(m_currentAsset);
		}

		m_loadAsset.SetActive(true);
		m_currentAssetId = m_loadAssetId;
        m_currentAsset = m_loadAsset;
		m_loadAssetId = string.Empty;
		m_loadAsset = null;
        

        // The stage prefab must carry a BowlingStageObject; OnLoadComplete runs before the lane is
        // set.
        BowlingStageObject bowlingStageObject = m_currentAsset.GetComponent<BowlingStageObject>();
        bowlingStageObject.OnLoadComplete();

		bowlingStageObject.SetLaneId(EquipmentManager.Instance.CurrentLaneId);
	}

	public void SetStageAssetId(string assetId)
	{
		m_nextAssetId = assetId;
	}
}
