/*
 * Shows a popup listing the collect-equipment items that one item unlocks. SetData stores that
 * item and an unlock list. OnIn then rebuilds the slots, or closes at once when either is missing
 * or the list is empty. Each slot is cloned from a hidden template into the grid, filled by its
 * own Play, and kept in m_listSlots so that OnOut and the next rebuild can destroy it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupTierUnLock : UIPopupPanel {

	public UIDraggablePanel		dragPanel;
	public UIGrid				uiGrid;
	public GameObject			originalObject;
	public GameObject			btnOK;

	private CollectEquipmentInfo			m_info;
	private List<CollectEquipmentInfo>		m_listUnlockInfo;
	private List<PanelPopupTierUnLockSlot>	m_listSlots = new List<PanelPopupTierUnLockSlot>() ;

	void Awake() {

		// The template stays hidden; MakeSlot activates each clone one by one.
		originalObject.SetActive(false);

		UIEventListener.Get(btnOK).onClick	= OnClickFunction;
	}
	
	protected override void OnIn( bool isFirstCall ){

		if(m_info == null || m_listUnlockInfo == null || m_listUnlockInfo.Count == 0) {

			Out();
			return;
		}

		MakeUnlockTierSlot();
	}

	protected override void OnOut(){
		
		foreach(PanelPopupTierUnLockSlot slot in m_listSlots) {
			
			DestroyImmediate(slot.gameObject);
		}
		
		m_listSlots.Clear();
	}

	public void SetData(int id, List<CollectEquipmentInfo> infos) {

		m_info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
		m_listUnlockInfo = infos;
	}

	void MakeUnlockTierSlot(){
		
		foreach(PanelPopupTierUnLockSlot slot in m_listSlots) {
			
			DestroyImmediate(slot.gameObject);
		}

		m_listSlots.Clear();

		// The slots come from the manager's unlock query for m_info, not from the list given to
		// SetData, which only decides whether the popup opens.
		List<CollectEquipmentInfo> list = EquipmentInfoManager.Instance.GetUnlockCollectEquipment( m_info.id );

		foreach(CollectEquipmentInfo info in list) {

			MakeSlot( info.id );
		}
		
		// Each slot names itself after its zero-padded view id, so name sorting orders them by it,
		// e.g. "007" before "012".
		uiGrid.sorted	= true;
		uiGrid.Reposition();
		dragPanel.ResetPosition();
	}

	void MakeSlot( int id ){
		
		CollectEquipmentShopProductInfo productInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(id);

		// Items without a shop product entry get no slot.
		if(productInfo == null) {
			
			return;
		}

		GameObject		goSlot		= (GameObject)Instantiate(originalObject);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
		
		PanelPopupTierUnLockSlot	slot = goSlot.GetComponent<PanelPopupTierUnLockSlot>();
		
		slot.Play(id) ;
		
		m_listSlots.Add( slot ) ;
		goSlot.SetActive(true);
	}


	private void OnClickFunction( GameObject go ){

		if( go == btnOK ){

			Out();
		}
	}

}
