/*
 * Shows the current ball, lane and pin equipment as icons. UpdateInfo is the entry point callers
 * use, and it refreshes all three slots in turn. For each slot it reads the current item from
 * EquipmentManager. When an item is set, it loads the item's icon texture from the downloaded
 * asset bundles. When the slot is empty, it shows the matching empty placeholder instead.
 */
using UnityEngine;

public class PanelMainScreenCharEquipInfo : MonoBehaviour
{
	public GameObject	ObjEmptyBall;
	public GameObject	ObjEmptyPin;
	public GameObject	ObjEmptyLane;
	public UILabel		labelName;
	public UILabel		labelLevel;
	public UITexture	texBall;
	public UITexture	texPin;
	public UITexture	texLane;
	
	private GameObject	m_mainCharObj;
	
	void Awake()
	{
	}
	
	void Update()
	{
	}
	
	void OnDisable()
	{
	}

	void OnClickFunction(GameObject go)
	{
	}

	/// <summary>
	/// Each slot is handled on its own, so a missing item in one slot leaves the other two icons
	/// unaffected.
	/// </summary>
	public void UpdateInfo()
	{
		UpdateBallInfo();
		UpdateLaneInfo();
		UpdatePinInfo();
	}

	void UpdateBallInfo()
	{
		// Exactly one of the placeholder and the icon texture is active after this branch. The
		// icon asset is looked up under the "Ball" group by the bundle name built from the item's
		// assetId.
		if (EquipmentManager.Instance.CurrentBallInfo != null)
		{
			ObjEmptyBall.SetActive(false);
			texBall.gameObject.SetActive(true);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(EquipmentManager.Instance.CurrentBallInfo.assetId));
		}
		else
		{
			ObjEmptyBall.SetActive(true);
			texBall.gameObject.SetActive(false);
		}
	}

	void UpdateLaneInfo()
	{
		if (EquipmentManager.Instance.CurrentLaneInfo != null)
		{
			ObjEmptyLane.SetActive(false);
			texLane.gameObject.SetActive(true);
			texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(EquipmentManager.Instance.CurrentLaneInfo.assetId));
		}
		else
		{
			ObjEmptyLane.SetActive(true);
			texLane.gameObject.SetActive(false);
		}
	}

	void UpdatePinInfo()
	{
		if (EquipmentManager.Instance.CurrentPinInfo != null)
		{
			ObjEmptyPin.SetActive(false);
			texPin.gameObject.SetActive(true);
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(EquipmentManager.Instance.CurrentPinInfo.assetId));
		}
		else
		{
			ObjEmptyPin.SetActive(true);
			texPin.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Assigns the layer to this transform and then to every descendant, depth first, by recursing
	/// into each child.
	/// </summary>
	void ChangeLayersRecursively(Transform trans, int iLayer)
	{
		trans.gameObject.layer = iLayer;
		foreach (Transform child in trans)
		{
			ChangeLayersRecursively(child, iLayer);
		}
	}
}
