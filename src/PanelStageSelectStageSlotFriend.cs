/*
 * Shows up to three randomly chosen friends who are on a stage, each as a clone of a hidden
 * template slot placed under a grid. Play clears the clones from the last call, then draws
 * distinct users at random from a copy of the stage's user list. Each clone gets its friend data
 * and the stage id, is kept in m_listSlot for the next clear, and the grid is laid out once after
 * all clones exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelStageSelectStageSlotFriend : MonoBehaviourObject
{
    public const int friendSlotMaxCount = 3;
    public UIGrid uiGrid;
    public GameObject originalSlot;
    private int m_stageID;

    /// <summary>
    /// Clones made by MakeSlot, kept so the next Play can destroy them before building new ones.
    /// </summary>
    private List<GameObject> m_listSlot = new List<GameObject>();
    public void Play(int stageID)
    {
        SetActive(true);
        // Clears before m_stageID changes; clones made for a previous stage do not survive.
        ClearSlot();
        m_stageID = stageID;
        originalSlot.SetActive(false);
        // A copy, so RemoveAt below does not change the list the manager returned.
        List<string> froomUsers = new List<string>(FriendManager.Instance.GetStageUser(stageID));
        for (int slotIndex = 0; slotIndex < friendSlotMaxCount; ++slotIndex)
        {
            // Fewer users than slots ends the loop early; with two users only two clones are made.
            if (froomUsers.Count == 0) break;
            int randIndex = Random.Range(0, froomUsers.Count);
            FriendInfo frealinfo = FriendManager.Instance.GetFriendInfo(froomUsers[randIndex]);
            // A user with no friend info still uses up one of the three draws, so fewer slots can
            // appear.
            if (frealinfo != null)
            {
                MakeSlot(frealinfo);
            }
            // Removing the drawn user keeps later draws distinct.
            froomUsers.RemoveAt(randIndex);
        }

        // Called once after every clone is parented, so the grid lays them out together.
        uiGrid.Reposition();
    }
    public void Stop()
    {
        SetActive(false);
    }

    void ClearSlot()
    {
        foreach (GameObject go in m_listSlot)
        {
            DestroyImmediate(go);
        }

        m_listSlot.Clear();
    }
    void MakeSlot(FriendInfo info)
    {
        GameObject slotGO = (GameObject)Instantiate(originalSlot);
        slotGO.SetActive(true);

        PanelStageSelectStageSlotFriendSlot slot = slotGO.GetComponent<PanelStageSelectStageSlotFriendSlot>();
        slot.Play(info, m_stageID);

        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slotGO.transform);
        m_listSlot.Add(slotGO);
    }
}
