/*
 * Builds and maintains the pin shop's slot list. Pin products whose displayType is true are cloned
 * from a hidden template under a name-sorted grid and tracked in m_listPinSlots. OnEnable rebuilds
 * the list when the language, current pin or pin count has changed since it was last recorded.
 * Update calls UpdateState on all slots after such a change. On other frames it fetches each
 * slot's collected pin info and re-plays the slots whose IsNeedUpdate reports a difference.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelShopBallTapPin : MonoBehaviourObject {
	public GameObject originalObject;
	public UIGrid uiGrid;
	
	List<PanelShopPinSlot> m_listPinSlots = new List<PanelShopPinSlot>();
	string m_lastLangage = string.Empty;
	int m_lastPinId;
	int m_lastPinCount;

	void Start()
	{
		// Only clones of this template should be visible, so the source object is disabled.
		originalObject.SetActive(false);
		
		m_lastPinId = EquipmentManager.Instance.CurrentPinId;
		m_lastPinCount = EquipmentManager.Instance.PinCount;
    }
	
	void OnEnable()
	{
		int pinId = EquipmentManager.Instance.CurrentPinId;
		int pinCount = EquipmentManager.Instance.PinCount;

		// Because Unity calls OnEnable before Start the first time, this check then uses the
		// fields' defaults.
		if (m_lastLangage != Localization.instance.currentLanguage
			|| pinId != m_lastPinId
			|| m_lastPinCount != pinCount)
		{
			ClearSlots();
			
			MakeShopPinSlot();
			
			m_lastLangage = Localization.instance.currentLanguage;
			m_lastPinId = pinId;
			m_lastPinCount = pinCount;
		}
	}

	IEnumerator OnAutoMoveSlot(int nViewID )
	{
		yield return 0.5f;
		
		int nSize = m_listPinSlots.Count;
		
		// Slots are ordered by ascending ViewID before their index is used as the row position.
		m_listPinSlots.Sort(SortList);
		
		int nCount = -1;
		for( int i = 0; i < nSize; i++ )
		{
			if( m_listPinSlots[i].ViewID == nViewID )
			{
				nCount = i;
				break;
			}
		}
		
		if( nCount >= 0 )
		{
			UIDraggablePanel pUIDraggablePanel = GetComponent<UIDraggablePanel>();
			
			// Moves by index times cellHeight: index 4 with cellHeight 80 gives 320 units on y,
			// and the result is then clamped to the panel bounds.
			pUIDraggablePanel.MoveRelative(new Vector3(0f, nCount * uiGrid.cellHeight, 0f ));
			pUIDraggablePanel.RestrictWithinBounds(true);
		}
	}
	
	private int SortList( PanelShopPinSlot a, PanelShopPinSlot b )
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
		int pinId = EquipmentManager.Instance.CurrentPinId;
		int pinCount = EquipmentManager.Instance.PinCount;

		// Pin id or count changes refresh every slot's state. The else branch handles changes
		// inside individual pin infos.
		if (pinId != m_lastPinId
			|| m_lastPinCount != pinCount)
		{
			foreach (var slot in m_listPinSlots)
			{
				slot.UpdateState();
			}
		}
		else
		{
			foreach (var slot in m_listPinSlots)
			{
				var pinInfo = slot.PinInfo;
				if (pinInfo == null)
				{
					continue;
				}
				
				var collectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(pinInfo.id);
				if (collectEquipmentInfo == null)
				{
					continue;
				}
				
				// The info becomes null when the stored entry is not a PinInfo.
				PinInfo info = collectEquipmentInfo as PinInfo;

				if (slot.IsNeedUpdate(info))
				{
					slot.Play(info);
				}
			}
		}


		m_lastPinId = pinId;
		m_lastPinCount = pinCount;
	}


	void ClearSlots()
	{
		foreach (var slot in m_listPinSlots)
		{
			GameObject.DestroyImmediate(slot.gameObject);
		}

		m_listPinSlots.Clear();
	}
	
	void MakeShopPinSlot()
	{
		ClearSlots();
		
		var listPinSlot = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
	
		// The implicit cast in this foreach throws InvalidCastException for any element that is
		// not a PinShopProductInfo.
		foreach (PinShopProductInfo pinSlot in listPinSlot)
		{
			if (!pinSlot.displayType)
			{
				continue;
			}
            
            var obj = MakeSlot(pinSlot);
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
        }
		
		uiGrid.sorted = true;
		uiGrid.Reposition();
	}

	GameObject MakeSlot(PinShopProductInfo info)
	{
		GameObject obj = Instantiate(originalObject) as GameObject;
		PanelShopPinSlot slot = obj.GetComponent<PanelShopPinSlot>();
		slot.Play(info);
		m_listPinSlots.Add(slot);
		
		// The three-digit padded viewId name (5 becomes "005") sets the row's order under the
		// sorted grid.
		obj.name = string.Format("{0:000}", info.viewId);
		obj.SetActive(true);
		return obj;
	}

}
