/*
 * A popup that lists one reward slot per weekly challenge stage, rebuilt every time it opens. Each
 * slot is cloned from a hidden template, parented under a table and named by its zero-padded id so
 * the sorted table keeps stage order. A slot counts as cleared when its position is below the
 * number of challenge states.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;
using BowlingPlugin.Common;

public class PanelPopupChallengeReward : UIPopupPanel
{
    public GameObject originalObject;
    public UITable uiTable;

    public GameObject m_btnClose;
    List<GameObject> m_listSlot = new List<GameObject>();

    void Awake()
    {
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            originalObject.SetActive(false);
        }

        MakeRewardSlot();
    }

    void ClearSlot()
    {
        foreach (GameObject go in m_listSlot)
        {
            DestroyImmediate(go);
        }

        m_listSlot.Clear();
    }

    void MakeRewardSlot()
    {
        ClearSlot();

        Dictionary<int, List<WeeklyRewardInfo>> dicWeeklyReward = WeeklyChallengeReward.Instance.DicWeeklyRewardInfo;
        int nClearCount = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count;
        int i = 0;

        foreach (KeyValuePair<int, List<WeeklyRewardInfo>> pair in dicWeeklyReward)
        {
            // Clear state is decided by position. With 3 entries in the challenge state
            // dictionary, the first three rewards in enumeration order are marked cleared.
            bool isClearStage = (i < nClearCount);
            // 같은 스테이지면 0번만 본다.
            GameObject go = MakeSlot(pair.Value[0], isClearStage);
            m_listSlot.Add(go);
            ++i;
        }

        uiTable.sorted = true;
        uiTable.Reposition();
    }

    GameObject MakeSlot(WeeklyRewardInfo info, bool bIsClear)
    {
        GameObject go = GameObject.Instantiate(originalObject) as GameObject;
        PanelPopupChallengeRankingRewardSlot slot = go.GetComponent<PanelPopupChallengeRankingRewardSlot>();
        go.SetActive(true);
        // Zero-padded names let the sorted table order slots by name: id 7 becomes "007" and sorts
        // before "012".
        go.name = string.Format("{0:000}", info.nID);
        Utility.SetParentSaveChildLocalTranform(uiTable.transform, go.transform);
        slot.Play(bIsClear, info.nID, info);
        
        return go;
    }

}
