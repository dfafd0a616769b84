/*
 * Builds and maintains the scrolling list of ball slots for the shop tab chosen by eType. Slots
 * are cloned from a hidden template, filtered from ShopInfoManager's ball products, parented under
 * a name-sorted grid and tracked in m_listBallSlots. OnEnable rebuilds the list when the language,
 * current ball or ball count has changed, while Update only re-runs UpdateState on existing slots.
 * Both use the shared m_last fields. SetAutoMoveSlot scrolls the panel to the slot with a given
 * view id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CommonDefine;

public class PanelShopBallTapBall : MonoBehaviourObject {
	public PanelShopBallMain.Tap eType = PanelShopBallMain.Tap.Standard;
	public GameObject originalObject;
	public UIGrid uiGrid;
	
	List<PanelShopBallSlot> m_listBallSlots = new List<PanelShopBallSlot>();
	string m_lastLangage = string.Empty;
	int m_lastBallId;
	int m_lastBallCount;

	void Start()
	{
		// The template stays inactive so that only its clones appear in the grid.
		originalObject.SetActive(false);
		
		m_lastBallId = EquipmentManager.Instance.CurrentBallId;
		m_lastBallCount = EquipmentManager.Instance.BallCount;
    }
	
	void OnEnable()
	{
		int ballId = EquipmentManager.Instance.CurrentBallId;
		int ballCount = EquipmentManager.Instance.BallCount;

		// Unity runs the first OnEnable before Start, so on that call the comparisons use the
		// fields' initial values.
		if (m_lastLangage != Localization.instance.currentLanguage
			|| ballId != m_lastBallId
			|| m_lastBallCount != ballCount)
		{
			ClearSlots();
			
			MakeShopBallSlot();
			
			m_lastLangage = Localization.instance.currentLanguage;
			m_lastBallId = ballId;
			m_lastBallCount = ballCount;
		}
	}

	IEnumerator OnAutoMoveSlot(int nViewID )
	{
		// In a Unity coroutine, yielding a plain value resumes on the next frame.
		yield return 0.5f;
		
		int nSize = m_listBallSlots.Count;
		
		m_listBallSlots.Sort(SortList);
		
		int nCount = -1;
		for( int i = 0; i < nSize; i++ )
		{
			if( m_listBallSlots[i].ViewID == nViewID )
			{
				nCount = i;
				break;
			}
		}
		
		if( nCount >= 0 )
		{
			UIDraggablePanel pUIDraggablePanel = GetComponent<UIDraggablePanel>();
			
			// The scroll distance is the slot's sorted index times the cell height: index 3 with a
			// cellHeight of 120 moves the panel 360 units along y, and RestrictWithinBounds then
			// clamps it.
			pUIDraggablePanel.MoveRelative(new Vector3(0f, nCount * uiGrid.cellHeight, 0f ));
			pUIDraggablePanel.RestrictWithinBounds(true);
		}
	}
	
	private int SortList( PanelShopBallSlot a, PanelShopBallSlot b )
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
		int ballId = EquipmentManager.Instance.CurrentBallId;
		int ballCount = EquipmentManager.Instance.BallCount;

		if (ballId != m_lastBallId
			|| m_lastBallCount != ballCount)
		{
			foreach (var slot in m_listBallSlots)
			{
				slot.UpdateState();
			}
		}

		// These are stored every frame, so each change triggers a single refresh pass.
		m_lastBallId = ballId;
		m_lastBallCount = ballCount;
	}
	
	void ClearSlots()
	{
		foreach (var slot in m_listBallSlots)
		{
			// DestroyImmediate removes the old rows at once, so the grid reposition after a
			// rebuild does not lay them out again.
			GameObject.DestroyImmediate(slot.gameObject);
		}

		m_listBallSlots.Clear();
	}
	
	void MakeShopBallSlot()
	{
		ClearSlots();
		
		var listBallSlot = ShopInfoManager.Instance.GetBallProductInfo();
		
		foreach (var ballSlot in listBallSlot)
		{
			// Display type 0 products are shown only if owned. Standard needs type 1 priced in
			// chips, Premium needs type 1 priced in cash, Special needs type 2, and Owned keeps
			// only owned balls.
			if ((ballSlot.displayType == 0) && (EquipmentManager.Instance.IsMyBall(ballSlot.ballId) == false))
			{
				continue;
			}
			
			if (eType == PanelShopBallMain.Tap.Standard)
			{
				if ((ballSlot.displayType != 1) || (ballSlot.buyCostType != CostType.Chip))
				{
					continue;
				}
			}
			else if (eType == PanelShopBallMain.Tap.Premium)
			{
				if ((ballSlot.displayType != 1) || (ballSlot.buyCostType != CostType.Cash))
				{
					continue;
				}
			}
			else if (eType == PanelShopBallMain.Tap.Special)
			{
				if (ballSlot.displayType != 2)
				{
					continue;
				}
			}
			else if ((eType == PanelShopBallMain.Tap.Owned) && (EquipmentManager.Instance.IsMyBall(ballSlot.ballId) == false))
			{
				continue;
			}
			
			var obj = MakeSlot(ballSlot);
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);			
		}
		
		uiGrid.sorted = true;
		uiGrid.Reposition();
	}

	GameObject MakeSlot(BallShopProductInfo info)
	{
		GameObject obj = Instantiate(originalObject) as GameObject;
		PanelShopBallSlot slot = obj.GetComponent<PanelShopBallSlot>();
		slot.Play(info);
		m_listBallSlots.Add(slot);
		
		// Zero padding (viewId 7 becomes "007") makes the grid's name sort follow viewId order for
		// ids up to 999.
		obj.name = string.Format("{0:000}", info.viewId);
		obj.SetActive(true);
		return obj;
	}
}
