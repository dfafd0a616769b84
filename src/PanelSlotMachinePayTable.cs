/*
 * Builds the pay table rows each time the popup opens and destroys them when it closes. Only icons
 * whose ticket type is Ticket8 get a row. The first bigSlotCount of those copy the big template
 * and the rest copy the small one, after which the table sorts and lays them out.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelSlotMachinePayTable : UIPopupPanel
{
    public GameObject bigSlot;
    public GameObject smallSlot;
    public UITable uiTable;
    public int bigSlotCount = 2;

    private List<GameObject> m_listSlot = new List<GameObject>();

    protected override void OnIn(bool isFirstCall)
    {
        if(isFirstCall == true)
        {
            // The templates stay in the scene but hidden; the rows are active copies of them.
            bigSlot.SetActive(false);
            smallSlot.SetActive(false);
        }

        MakeSlot();
    }

    protected override void OnOut()
    {
        ClearSlot();
    }

    private void ClearSlot()
    {
        foreach( GameObject slot in m_listSlot )
            GameObject.DestroyImmediate(slot);
        m_listSlot.Clear();
    }

    private void MakeSlot()
    {
        ClearSlot();

        int[] iconIds = SlotMachineInfoManager.Instance.IconIds;
        int bigSlotCount = 0;
        foreach( int id in iconIds)
        {
            CommonDefine.SlotMachineTicketType type = SlotMachineInfoManager.Instance.GetIconTicketType(id);
            if (type == CommonDefine.SlotMachineTicketType.Ticket8)
            {
                MakeSlot(id, bigSlotCount < this.bigSlotCount);
                bigSlotCount++;
            }
        }
        uiTable.sorted = true;
        uiTable.Reposition();
    }

    private void MakeSlot(int id, bool isBig)
    {
        GameObject prefab = isBig == true ? bigSlot : smallSlot;
        GameObject goSlot = (GameObject)GameObject.Instantiate(prefab);
        PanelSlotMachinePayTableSlot slot = goSlot.GetComponent<PanelSlotMachinePayTableSlot>();
        slot.Play(id);
        // Zero-padded names, such as 007 for id 7, let the sorted table order the rows by id.
        goSlot.name = string.Format("{0:000}", id);

        Utility.SetParentSaveChildLocalTranform(uiTable.transform, goSlot.transform);
        goSlot.SetActive(true);

        m_listSlot.Add(goSlot);
    }
}
