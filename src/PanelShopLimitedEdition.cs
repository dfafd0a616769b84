using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Popup that lists the currently available special products. On every open it destroys the old
/// slots and rebuilds them from a template; on close it stops pending web downloads and destroys
/// the slots. Slots are named by view id so that the grid sorts them in that order and DeleteSlot
/// can find them by name.
/// </summary>
public class PanelShopLimitedEdition : UIPopupPanel
{
    public GameObject originalObject;
    public UIGrid uiGrid;

    private List<GameObject> m_listSlots = new List<GameObject>();

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // The template stays hidden; only its clones are shown.
            originalObject.SetActive(false);
        }

        Clear();

        MakeSlot(); 
    }

    protected override void OnOut()
    {
        // Stops the icon downloads that slots may have started, so their callbacks do not target
        // destroyed slots.
        WWWManager.Instance.StopAllLoadWWW();
        Clear();
    }

    void Clear()
    {
        foreach (GameObject obj in m_listSlots)
        {
            GameObject.DestroyImmediate(obj);
        }
        m_listSlots.Clear();
    }

    void MakeSlot()
    {
        CashShopInfo[] arrCashShopInfos = ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.Special);
        foreach (CashShopInfo info in arrCashShopInfos)
        {
            MakeSlot(info);
        }

        uiGrid.sorted = true;
        uiGrid.Reposition();
    }

    void MakeSlot(CashShopInfo info)
    {
        // Products outside their sale window or marked as not displayed get no slot.
        if(!ShopInfoManager.Instance.IsInProductRemainTime(info.id))
        {
            return;
        }

        if(!info.isDisplay)
        {
            return;
        }

        GameObject slot = (GameObject)GameObject.Instantiate(originalObject);
        PanelShopLimitedEditionSlot limitedEditionScript = slot.GetComponent<PanelShopLimitedEditionSlot>();
        // The slot is filled before it is activated, so its Update already has product data on the
        // first frame.
        limitedEditionScript.Play(info, this);
        // 삭제 된 것을 위한 이름 바꿈
        slot.name = string.Format("{0:000}", info.viewID);
        slot.SetActive(true);
        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slot.transform);
        m_listSlots.Add(slot);
    }

    /// <summary>
    /// Removes the first slot with the given name and re-lays out the grid. An unknown name does
    /// nothing.
    /// </summary>
    public void DeleteSlot(string slotName)
    {
        GameObject deleteTarget = null;

        foreach(GameObject obj in m_listSlots)
        {
            if(obj.name == slotName)
            {
                deleteTarget = obj;
                break;
            }
        }

        if(deleteTarget != null)
        {
            m_listSlots.Remove(deleteTarget);
            GameObject.DestroyImmediate(deleteTarget);

            uiGrid.sorted = true;
            uiGrid.Reposition();
        }
    }
}
