/*
 * Builds and maintains a grid of pin slots from the shop's pin products, with one cloned slot per
 * product that is displayable or already owned. OnEnable rebuilds the grid only when the language,
 * equipped pin id or pin count differ from the values stored at the last build. Update refreshes
 * existing slots every frame: all of them when the equipped pin or pin count changed, otherwise
 * only slots whose owned pin data no longer matches their snapshot. The m_last fields are the
 * state these paths share.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupChangeBallTapPin : MonoBehaviourObject 
{
	public UIGrid uiGrid;
	/// <summary>
	/// Hidden template that MakeSlot clones for each slot.
	/// </summary>
	public GameObject originalObject;

	private int							m_lastPinId;
	private int							m_lastPinCount;
	private string                      m_lastLangage = string.Empty;
    private List<PanelPopupChangePinSlot>    m_listPinSlots = new List<PanelPopupChangePinSlot>();

    void Start()
	{
		originalObject.SetActive(false);

		m_lastPinId = EquipmentManager.Instance.CurrentPinId;
		m_lastPinCount = EquipmentManager.Instance.PinCount;
    }

    /// <summary>
    /// Unity calls OnEnable before Start, so on first activation the empty m_lastLangage normally
    /// differs from the current language and the grid gets built here.
    /// </summary>
    void OnEnable()
    {
        int pinId = EquipmentManager.Instance.CurrentPinId;
        int pinCount = EquipmentManager.Instance.PinCount;
        if (m_lastLangage != Localization.instance.currentLanguage || pinId != m_lastPinId || m_lastPinCount != pinCount)
        {
            ClearSlots();
            MakeShopPinSlot();

            m_lastLangage = Localization.instance.currentLanguage;
            m_lastPinId = pinId;
            m_lastPinCount = pinCount;
        }
    }

    void Update()
	{
		int pinId = EquipmentManager.Instance.CurrentPinId;
		int pinCount = EquipmentManager.Instance.PinCount;

		// A change of equipped pin or pin count can alter every slot's buttons, so all slots
		// redraw; otherwise each slot is compared with the player's stored pin data and replayed
		// only when IsNeedUpdate reports a difference.
		if(pinId != m_lastPinId || m_lastPinCount != pinCount)
		{
            foreach (PanelPopupChangePinSlot changePinSlot in m_listPinSlots)
            {
                changePinSlot.UpdateState();
            }
        }
		else
		{
            foreach (PanelPopupChangePinSlot changePinSlot in m_listPinSlots)
            {
                PinInfo info = changePinSlot.PinInfo;
                if (info == null)
                    continue;

                CollectEquipmentInfo equipInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
                if (equipInfo == null)
                    continue;

                PinInfo equipPinInfo = (PinInfo)equipInfo;
                if (changePinSlot.IsNeedUpdate(equipPinInfo))
                {
                    changePinSlot.Play(equipPinInfo);
                }
            }
        }

		m_lastPinId = pinId;
		m_lastPinCount = pinCount;
	} 

	void ClearSlots()
	{
        foreach (PanelPopupChangePinSlot slot in m_listPinSlots)
        {
            // DestroyImmediate removes the old slots at once, so they are gone before new ones are
            // parented and the grid repositions in the same frame.
            DestroyImmediate(slot.gameObject);
        }
        m_listPinSlots.Clear();
    }
	
	void MakeShopPinSlot()
	{
        ClearSlots();
        CollectEquipmentShopProductInfo[] shopPinInfos = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
        foreach (PinShopProductInfo info in shopPinInfos)
        {
            // Hidden products are still listed when the player owns them.
            if (info.displayType == false && EquipmentManager.Instance.IsMyCollectEquipment(info.id) == false)
                continue;

            GameObject child = MakeSlot(info);
            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, child.transform);
        }
		
		uiGrid.sorted = true;
		uiGrid.Reposition();
	}
	
	GameObject MakeSlot(PinShopProductInfo info)
	{
		GameObject child = (GameObject)Instantiate(originalObject);

		PanelPopupChangePinSlot script = child.GetComponent<PanelPopupChangePinSlot>();
		script.Play(info);
        m_listPinSlots.Add(script);

		// Zero-pads viewId to three digits, e.g. 7 becomes "007", so the grid's name sort enabled
		// in MakeShopPinSlot orders slots by viewId.
		child.name = string.Format("{0:000}", info.viewId);
		child.SetActive(true);
				
		return child;
	}
}
