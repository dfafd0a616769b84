/*
 * Shows the mission-clear popup: the current reward on top, and a progress graph with one slot per
 * mission reward placed along a line between two markers. Each opening destroys the previous slots
 * and builds new ones, ringing the slot whose sequence equals the current progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupMissionClear : UIPopupPanel
{
    public GameObject goProgressGraph;
    public UISprite spriteProgressBar;
    public GameObject rewardSlot;
    public Transform transProgressStart;
    public Transform transProgressEnd;
    public PanelPopupMissionClearReward clearReward;
    public GameObject btnGetReward;

    private int m_currentProgress;
    private int m_rewardCount;

    private List<GameObject> m_listRewardSlot = new List<GameObject>();

    void Awake()
    {
        // The slot object is only a template for Instantiate and stays hidden; each clone is
        // activated when it is made.
        rewardSlot.SetActive(false);
        UIEventListener.Get(btnGetReward).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        UpdateClearReward();
        ClearRewardSlot();

        m_currentProgress = MissionManager.Instance.CurrentProgress;

        MissionRewardInfo[] infoList = MissionManager.Instance.MissionRewardInfos();
        m_rewardCount = infoList.Length;
        // Progress and sequences count from 1, so the bar runs from 0 at the first reward to 1 at
        // the last, e.g. progress 3 of 5 rewards gives 0.5.
        spriteProgressBar.fillAmount = Mathf.Clamp01((float)(m_currentProgress - 1) / (m_rewardCount - 1));

        foreach (MissionRewardInfo info in infoList)
        {
            MakeRewardSlot(info);
        }
    }

    void UpdateClearReward()
    {
        clearReward.Play(MissionManager.Instance.CurrentRewardInfo());
    }

    void ClearRewardSlot()
    {
        foreach (GameObject go in m_listRewardSlot)
        {
            // DestroyImmediate removes the old slots at once, before the new ones are created in
            // the same OnIn.
            DestroyImmediate(go);
        }

        m_listRewardSlot.Clear();
    }

    void MakeRewardSlot(MissionRewardInfo info)
    {
        GameObject goSlot = (GameObject)Instantiate(rewardSlot);
        goSlot.SetActive(true);
        PanelPopupMissionClearRewardSlot script = goSlot.GetComponent<PanelPopupMissionClearRewardSlot>();

        // Uses the same ratio as the bar, so each slot sits at its reward's point on it, e.g.
        // sequence 1 at transProgressStart and the last sequence at transProgressEnd.
        float ratio = (float)(info.sequence - 1)  / (m_rewardCount - 1);

        goSlot.transform.localPosition = ((transProgressEnd.localPosition - transProgressStart.localPosition) * ratio) + transProgressStart.localPosition;
        Utility.SetParentSaveChildLocalTranform(goProgressGraph.transform, goSlot.transform);

        script.Play(info, m_currentProgress == info.sequence);
        m_listRewardSlot.Add(goSlot);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnGetReward)
        {
            Out();
        }
    }
}
