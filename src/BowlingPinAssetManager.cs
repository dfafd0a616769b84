/*
 * Loads pin models by asset id and pin position, caching source prefabs and handing out fresh
 * instances. LoadPinAssetInfo builds a table from each collectable pin's asset id to a
 * BowlingPinAssetInfo, whose pinAssetNumber maps pin positions to model numbers. LoadPinAsset uses
 * this table to pick a model, loaded from Resources in offline mode and from DownloadAssetManager
 * otherwise. Init fills the table once; Reset reloads it only once, after Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class BowlingPinAssetInfo : MonoBehaviour
{
	/// <summary>
	/// Entry i holds the model number for pin position i + 1.
	/// </summary>
	public int[] pinAssetNumber = new int[10];
}

public class BowlingPinAssetManager
{
	private static BowlingPinAssetManager s_instance;

	/// <summary>
	/// bAwake stays true until Init runs, and bReset stays true until the first Reset after that.
	/// </summary>
	private bool bAwake = true;
	private bool bReset = true;

	public static BowlingPinAssetManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new BowlingPinAssetManager();
			}
			return s_instance;
		}
	}

	private Dictionary<string, BowlingPinAssetInfo> m_dictPinAssetInfo = new Dictionary<string, BowlingPinAssetInfo>();
	private Dictionary<string, Dictionary<int, GameObject>> m_dictPinAsset = new Dictionary<string, Dictionary<int, GameObject>>();

	public void Init()
	{
		if (bAwake)
		{
			LoadPinAssetInfo();
			bAwake = false;
		}
	}

	public void Reset()
	{
		if (!bAwake)
		{
			if (bReset)
			{
				LoadPinAssetInfo();
				bReset = false;
			}
		}
	}

	public GameObject LoadPinAsset(string pinAssetId, int pinNumber)
	{
		if (!m_dictPinAsset.ContainsKey(pinAssetId))
		{
			m_dictPinAsset.Add(pinAssetId, new Dictionary<int, GameObject>());
		}

		GameObject pinAsset = null;
		BowlingPinAssetInfo assetInfo = GetAssetInfo(pinAssetId);
		// pinNumber is 1-based. Example: with ten entries, 12 becomes 11 and is clamped to 9, and
		// 0 becomes -1 and is clamped to 0.
		pinNumber = Mathf.Clamp(pinNumber - 1, 0, assetInfo.pinAssetNumber.Length - 1);
		int assetNumber = assetInfo.pinAssetNumber[pinNumber];
		// The cache is keyed by asset id and then model number, so each source loads once.
		if (!m_dictPinAsset[pinAssetId].TryGetValue(assetNumber, out pinAsset))
		{
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
			{
				pinAsset = (GameObject)Resources.Load("OffLine/Pin/DefaultPin");
			}
			else
			{
				pinAsset = DownloadAssetManager.Instance.GetAsset<GameObject>(
				"Pin",
				AssetBundleDefine.PinAssetBundleName(pinAssetId, assetNumber)
				);
			}
			// 캐싱 핀 에셋 비활성화
			pinAsset.SetActive(false);

			m_dictPinAsset[pinAssetId].Add(assetNumber, pinAsset);
		}

		// The clone copies the inactive state, and BowlingPin.SetPin activates the one in use.
		return (GameObject)GameObject.Instantiate(pinAsset);
	}

	public void ClearAsset()
	{
		// Only cached sources are destroyed here; instances held by pins are removed by
		// BowlingPins.UnloadPinAsset.
		foreach (Dictionary<int, GameObject> t in m_dictPinAsset.Values)
		{
			foreach (GameObject t1 in t.Values)
			{
				GameObject.Destroy(t1);
			}
		}
		m_dictPinAsset.Clear();
	}

	void LoadPinAssetInfo()
	{
		m_dictPinAssetInfo.Clear();
		List<CollectEquipmentInfo> listPinInfo = EquipmentInfoManager.Instance.CollectEquipmentInfos(CollectEquipmentInfo.Type.Pin);
		foreach (PinInfo t in listPinInfo)
		{
			// Several pin entries may share one asset id, but only the first is loaded.
			if (m_dictPinAssetInfo.ContainsKey(t.assetId))
			{
				continue;
			}

			GameObject pinAssetInfo = null;
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
			{
				pinAssetInfo = (GameObject)Resources.Load("OffLine/Pin/DefaultPin_info");
			}
			else
			{
				pinAssetInfo = DownloadAssetManager.Instance.GetAsset<GameObject>(
					"Pin",
					AssetBundleDefine.PinAssetInfoAssetBundleName(t.assetId)
				);
			}

			BowlingPinAssetInfo assetInfo = pinAssetInfo.GetComponent<BowlingPinAssetInfo>();
			m_dictPinAssetInfo.Add(t.assetId, assetInfo);
		}
	}

	BowlingPinAssetInfo GetAssetInfo(string assetId)
	{
		// Throws KeyNotFoundException for an id missing from the table, so Init must run before
		// LoadPinAsset.
		return m_dictPinAssetInfo[assetId];
	}
}
