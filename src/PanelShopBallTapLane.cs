/*
 * Builds and maintains the lane shop's slot list. Lane products of type Lane whose displayType is
 * true are cloned from a hidden template into a name-sorted grid and tracked in m_listLaneSlots.
 * OnEnable rebuilds the list when the language, current lane or lane count has changed. Update
 * refreshes slot state on lane or count changes. Otherwise, each frame it re-plays any slot whose
 * collected lane info differs, as decided by IsNeedUpdate. SetAutoMoveSlot scrolls to a view id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CommonDefine;

public class PanelShopBallTapLane : MonoBehaviourObject {
	public GameObject originalObject;
	public UIGrid uiGrid;
	
	List<PanelShopLaneSlot> m_listLaneSlots = new List<PanelShopLaneSlot>();
	string m_lastLangage = string.Empty;
	int m_lastLaneId;
	int m_lastLaneCount;

	void Start()
	{
		// Keeps the template hidden so that only the clones appear as rows.
		originalObject.SetActive(false);
		
		m_lastLaneId = EquipmentManager.Instance.CurrentLaneId;
		m_lastLaneCount = EquipmentManager.Instance.LaneCount;
    }

	void OnEnable()
	{
		int laneId = EquipmentManager.Instance.CurrentLaneId;
		int laneCount = EquipmentManager.Instance.LaneCount;

		// The first OnEnable happens before Start, so it compares against the default field
		// values.
		if (m_lastLangage != Localization.instance.currentLanguage
			|| laneId != m_lastLaneId
			|| m_lastLaneCount != laneCount)
		{
			ClearSlots();
			
			MakeShopLaneSlot();
			
			m_lastLangage = Localization.instance.currentLanguage;
			m_lastLaneId = laneId;
			m_lastLaneCount = laneCount;
		}
	}

	IEnumerator OnAutoMoveSlot(int nViewID )
	{
		yield return 0.5f;
		
		int nSize = m_listLaneSlots.Count;
		
		// Sorting ascending by ViewID makes the list index match the row order produced by the
		// zero-padded names.
		m_listLaneSlots.Sort(SortList);
		
		int nCount = -1;
		for( int i = 0; i < nSize; i++ )
		{
			if( m_listLaneSlots[i].ViewID == nViewID )
			{
				nCount = i;
				break;
			}
		}
		
		if( nCount >= 0 )
		{
			UIDraggablePanel pUIDraggablePanel = GetComponent<UIDraggablePanel>();
			
			// A slot at index 2 with a cellHeight of 100 scrolls the panel by 200 units on y
			// before it is clamped within bounds.
			pUIDraggablePanel.MoveRelative(new Vector3(0f, nCount * uiGrid.cellHeight, 0f ));
			pUIDraggablePanel.RestrictWithinBounds(true);
		}
	}
	
	private int SortList( PanelShopLaneSlot a, PanelShopLaneSlot b )
	{			
		if(a.ViewID >= b.ViewID)
			return 1;
		else
			return -1;	
	}
	
	public void SetAutoMoveSlot(int nViewID )
	{
		StartCoroutine(OnAutoMoveSlot(nViewID));
	}

	void Update()
	{
		int laneId = EquipmentManager.Instance.CurrentLaneId;
		int laneCount = EquipmentManager.Instance.LaneCount;

		if (laneId != m_lastLaneId
			|| m_lastLaneCount != laneCount)
		{
			foreach (var slot in m_listLaneSlots)
			{
				slot.UpdateState();
			}
		}
		else
		{
			foreach (var slot in m_listLaneSlots)
			{
				var laneInfo = slot.LaneInfo;
				if (laneInfo == null)
				{
					continue;
				}
				
				var collectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(laneInfo.id);
				if (collectEquipmentInfo == null)
				{
					continue;
				}
				
				// The as cast yields null if the stored info is not a LaneInfo, and IsNeedUpdate
				// receives that value.
				LaneInfo info = collectEquipmentInfo as LaneInfo;

				if (slot.IsNeedUpdate(info))
				{
					slot.Play(info);
				}
			}
		}


		m_lastLaneId = laneId;
		m_lastLaneCount = laneCount;
	}


	void ClearSlots()
	{
		foreach (var slot in m_listLaneSlots)
		{
			// Immediate destruction keeps the removed rows out of the following grid Reposition.
			GameObject.DestroyImmediate(slot.gameObject);
		}

		m_listLaneSlots.Clear();
	}
	
	void MakeShopLaneSlot()
	{
		ClearSlots();
		
		var listLaneSlot = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Lane);
	
		// The foreach casts each element to LaneShopProductInfo and throws InvalidCastException
		// for any element of another type.
		foreach (LaneShopProductInfo laneSlot in listLaneSlot)
		{
			if (!laneSlot.displayType)
			{
				continue;
			}
            
            var obj = MakeSlot(laneSlot);
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
        }
		
		uiGrid.sorted = true;
		uiGrid.Reposition();
	}

	GameObject MakeSlot(LaneShopProductInfo info)
	{
		GameObject obj = Instantiate(originalObject) as GameObject;
		PanelShopLaneSlot slot = obj.GetComponent<PanelShopLaneSlot>();
		slot.Play(info);
		m_listLaneSlots.Add(slot);
		
		// With uiGrid.sorted, this zero-padded name (viewId 42 becomes "042") sets the row's place
		// in the grid.
		obj.name = string.Format("{0:000}", info.viewId);
		obj.SetActive(true);
		return obj;
	}

}
