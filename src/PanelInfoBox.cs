/*
 * Builds a scrollable list of gift-box slots from GiftBoxManager's dictionary. Play hides the
 * template object and rebuilds every slot by cloning it, and RemoveSlot destroys one slot. Both
 * paths then refresh the count gauge and re-sort the grid, and RemoveSlot also springs the list
 * back to its saved start position.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelInfoBox : MonoBehaviourObject {
	public GameObject m_goDraggable;

	public UISprite 	m_SpriteItemCount;
	public UILabel 	m_LabelItemCount;

	public GameObject 	originalObject;
	public UIGrid 		uiGrid;

	private Vector3 	m_vtDraggablePos;

	/// <summary>
	/// Keys are slot indices 0..n-1 given in the dictionary's enumeration order; RemoveSlot leaves
	/// gaps in them.
	/// </summary>
	private Dictionary<int, GameObject> m_listSlots = new Dictionary<int, GameObject>();

	private void Awake() {
	}

	private void Start() {
		// This saved start position is where RemoveSlot springs the list back to.
		m_vtDraggablePos = m_goDraggable.transform.localPosition;
	}

	private void Update() {
	}

	public void Play() {
		originalObject.SetActive(false);

		MakeShopSlot();
	}

	public void RemoveSlot(int nSlotIndex) {
		if(m_listSlots.ContainsKey(nSlotIndex)) {
			// DestroyImmediate removes the object right away, so the Reposition call below no
			// longer lays it out.
			DestroyImmediate(m_listSlots[nSlotIndex]);
			m_listSlots.Remove(nSlotIndex);
		}

		SetItemCount();

		uiGrid.sorted = true;
		uiGrid.Reposition();

		SpringPanel.Begin(m_goDraggable, m_vtDraggablePos, 8f);
	}
	private void ClearSlots() {
		foreach(KeyValuePair<int, GameObject> pair in m_listSlots) {
			DestroyImmediate(pair.Value);
		}

		m_listSlots.Clear();
	}

	// 기프트 박스 노드에서 정보 받아와서 UI 슬롯 갱신
	private void MakeShopSlot() {
		ClearSlots();

		Dictionary<long, CGiftBoxInfo> Dicgiftboxinfo = GiftBoxManager.Instance.DicMyGiftBox;

		int nSlotIndex = 0;

		foreach(KeyValuePair<long, CGiftBoxInfo> pair in Dicgiftboxinfo) {

			GameObject goInst = MakeSlot(nSlotIndex, pair.Value);
			m_listSlots.Add(nSlotIndex, goInst);
												
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goInst.transform);

			nSlotIndex++;
		}

		SetItemCount();

		uiGrid.sorted = true;
		uiGrid.Reposition();
	}

	private void SetItemCount() {
		int nCount = GiftBoxManager.Instance.DicMyGiftBox.Count;
		// The gauge is filled to count divided by the configured maximum; for example, 12 boxes
		// out of 40 gives 0.3.
		m_SpriteItemCount.fillAmount	= ((float)nCount / (float)ShardConfigInfo.Instance.GftBoxMaxCount);
		m_LabelItemCount.text			= Localization.instance.Get("PanelPopupGiftList_GiftCount", nCount, ShardConfigInfo.Instance.GftBoxMaxCount);
	}

	// UI 슬롯 만들기
	private GameObject MakeSlot(int nSlotIndex, CGiftBoxInfo info) {

		GameObject goInst = (GameObject)Instantiate(originalObject);

		PanelGiftSlot panelSlot = goInst.GetComponent<PanelGiftSlot>();
		panelSlot.SetPanelPopupGiftList(this);
		panelSlot.Play(nSlotIndex, info);

		// Names are zero-padded to three digits (for example "007"), so the grid's name sort keeps
		// index order for up to 1000 slots.
		goInst.name = string.Format("{0:000}", nSlotIndex);
		goInst.SetActive(true);
		
		return goInst;
	}
}
