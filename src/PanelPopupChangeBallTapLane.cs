/*
 * Fills a grid with lane slots, built from the shop's lane products and skipping hidden lanes the
 * player does not own. The slots are rebuilt on enable when the language, equipped lane or owned
 * lane count changed. While active, Update refreshes slot states after such a change. Otherwise it
 * compares each slot with the player's collected lane data and replays slots whose data changed.
 */
using System;
using UnityEngine;
using MelmeRen;
using System.Collections.Generic;

public class PanelPopupChangeBallTapLane : MonoBehaviourObject
{
    public UIGrid uiGrid;
    public GameObject originalObject;

    int m_lastLaneId = 0;
    int m_lastLaneCount = 0;
    string m_lastLangage = string.Empty;

    List<PanelPopupChangeLaneSlot> m_listLaneSlots = new List<PanelPopupChangeLaneSlot>();

    void Start()
    {
        originalObject.SetActive(false);
        m_lastLaneId = EquipmentManager.Instance.CurrentLaneId;
        m_lastLaneCount = EquipmentManager.Instance.LaneCount;
    }

    /// <summary>
    /// This is the same rebuild rule as the ball tab: a change of language, equipped lane or owned
    /// lane count since the last build.
    /// </summary>
    void OnEnable()
    {
        var currentLaneId = EquipmentManager.Instance.CurrentLaneId;
        var laneCount = EquipmentManager.Instance.LaneCount;
        if (m_lastLangage != Localization.instance.currentLanguage || currentLaneId != m_lastLaneId || m_lastLaneCount != laneCount)
        {
            ClearSlots();
            MakeShopLaneSlot();
            m_lastLangage = Localization.instance.currentLanguage;
            m_lastLaneId = currentLaneId;
            m_lastLaneCount = laneCount;
        }
    }

    void Update()
    {
        var currentLaneId = EquipmentManager.Instance.CurrentLaneId;
        var laneCount = EquipmentManager.Instance.LaneCount;

        // A change of equipped lane or lane count refreshes every slot's state. Otherwise each
        // slot is checked against its collected lane data and replayed when IsNeedUpdate reports a
        // difference, without rebuilding the grid.
        if (currentLaneId != m_lastLaneId || m_lastLaneCount != laneCount)
        {
            foreach (var slot in m_listLaneSlots)
            {
                slot.UpdateState();
            }
        }
        else
        {
            // 레인액션 변경
            foreach (var slot in m_listLaneSlots)
            {
                // Slots without lane data, and lanes with no collected entry, are skipped.
                if (slot.LaneInfo == null)
                    continue;

                CollectEquipmentInfo collectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(slot.LaneInfo.id);

                if (collectEquipmentInfo == null)
                    continue;

                // The cast assumes the collected entry for a lane id is a LaneInfo. Any other type
                // throws InvalidCastException.
                LaneInfo laneInfo = (LaneInfo)collectEquipmentInfo;

                if (slot.IsNeedUpdate(laneInfo))
                {
                    slot.Play(laneInfo);
                }
            }
        }
        m_lastLaneId = currentLaneId;
        m_lastLaneCount = laneCount;
    }

    void ClearSlots()
    {
        foreach (var slot in m_listLaneSlots)
        {
            DestroyImmediate(slot.gameObject);
        }
        m_listLaneSlots.Clear();
    }

    void MakeShopLaneSlot()
    {
        ClearSlots();

        CollectEquipmentShopProductInfo[] arrLaneShopProductInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Lane);

        // foreach casts each element to LaneShopProductInfo, so an element of another type throws.
        // displayType is a flag here: a false value hides the lane unless the player owns it.
        foreach (LaneShopProductInfo info in arrLaneShopProductInfo)
        {
            if (info.displayType == false && EquipmentManager.Instance.IsMyCollectEquipment(info.id) == false)
            {
                continue;
            }

            GameObject go = MakeSlot(info);
            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);
        }

        uiGrid.sorted = true;
        uiGrid.Reposition();
    }

    /// <summary>
    /// Play runs before SetActive(true), and zero-padded viewId names such as "005" set the grid's
    /// sort order.
    /// </summary>
    GameObject MakeSlot(LaneShopProductInfo info)
    {
        GameObject go = GameObject.Instantiate(originalObject) as GameObject;
        PanelPopupChangeLaneSlot slot = go.GetComponent<PanelPopupChangeLaneSlot>();
        slot.Play(info);
        m_listLaneSlots.Add(slot);
        go.name = string.Format("{0:000}", info.viewId);
        go.SetActive(true);
        return go;
    }
}
