/*
 * Lists accepted, Facebook-connected friends in one of two modes, sending chips or requesting
 * chips. The mode is chosen by IsSendPopup before the popup opens. Each time the popup comes in,
 * UpdateFriendList destroys the previous slots and sets the button and title text for the mode. It
 * then builds a slot for every friend the gift box currently allows in that mode. Slots are kept
 * in a dictionary keyed by friend uid and laid out by a sorted grid. The invite button opens the
 * separate invite-friends popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupSendReqChipList : UIPopupPanel {

    public GameObject btnInvite = null;
    public UILabel m_LabelBtn;
    public UILabel m_LabelTitle;
    public UIGrid uiGrid = null;
    public GameObject originalSlot;

    private Dictionary<string, GameObject> m_DicSlot = new Dictionary<string, GameObject>();

    /// <summary>
    /// Read when slots are built and passed to each slot, so it must be set before OnIn runs.
    /// </summary>
    bool m_bIsSendPopup = false;

    public PanelPopupInviteFriendsList panelInviteFriendsList
    {
        get
        {
            return PrefabManager.Instance.panelInviteFriendsList;
        }
    }

    public bool IsSendPopup
    {
        set
        {
            m_bIsSendPopup = value;
        }
    }

	// Use this for initialization
	void Awake()
    {
        UIEventListener.Get(btnInvite).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // The template is hidden once; later openings reuse the already hidden template.
            originalSlot.SetActive(false);
        }
        UpdateFriendList();
    }    

    #region OnClick

    private void OnClickFunction(GameObject go)
    {
        if (btnInvite == go)
        {
            UIPopupPanelManager.PlayPopup(panelInviteFriendsList);
        }
    }

    #endregion


    protected override void OnUpdate()
    {
    }

    void UpdateFriendList()
    {
       // 지우기
        foreach (KeyValuePair<string, GameObject> tmpSlot in m_DicSlot)
        {
            // Immediate destruction lets the Reposition at the end of this method see only the new
            // slots.
            DestroyImmediate(tmpSlot.Value);
        }
        m_DicSlot.Clear();

        if (m_bIsSendPopup == true)
        {
            m_LabelBtn.text = Localization.instance.Get("PanelPopupSendReqChipList_SendBtn");
            m_LabelTitle.text = Localization.instance.Get("PanelPopupSendReqChipList_SendTitle");
            SetSendFriendList(); // 보내기 가능한 아이만 설정
        }
        else
        {
            m_LabelBtn.text = Localization.instance.Get("PanelPopupSendReqChipList_ReqBtn");
            m_LabelTitle.text = Localization.instance.Get("PanelPopupSendReqChipList_ReqTitle");
            SetReqFriendList();
        }
            
        uiGrid.sorted = true;
        uiGrid.Reposition();
    }

    void SetSendFriendList()
    {
        // Works on a copy of the manager's list, so the loop walks a fixed snapshot.
        List<FriendInfo> copiedFriendInfos = new List<FriendInfo>(FriendManager.Instance.FriendInfos);
        int count = copiedFriendInfos.Count;
        FriendInfo tmpInfo;
        for (int i = 0; i < count; ++i)
        {
            tmpInfo = copiedFriendInfos[i];
            if (true == tmpInfo.isAccept && true == tmpInfo.isFacebookLogin && true == GiftBoxManager.Instance.CanSendChip(tmpInfo.uid))
            {
                GameObject obj = MakeSlot(tmpInfo, i);
                // Keyed by uid. Dictionary.Add throws if the same uid appears twice in the friend
                // list.
                m_DicSlot.Add(tmpInfo.uid, obj);
            }
        }
    }

    void SetReqFriendList()
    {
        List<FriendInfo> copiedFriendInfos = new List<FriendInfo>(FriendManager.Instance.FriendInfos);
        int count = copiedFriendInfos.Count;
        FriendInfo tmpInfo;
        for (int i = 0; i < count; ++i)
        {
            tmpInfo = copiedFriendInfos[i];
            if (true == tmpInfo.isAccept && true == tmpInfo.isFacebookLogin && true == GiftBoxManager.Instance.CanReqChip(tmpInfo.uid))
            {
                GameObject obj = MakeSlot(tmpInfo, i);
                m_DicSlot.Add(tmpInfo.uid, obj);
            }
        }
    }


    private GameObject MakeSlot(FriendInfo info, int nSlotIndex)
    {
        GameObject obj = (GameObject)Instantiate(originalSlot);
        obj.SetActive(true);

        PanelPopupSendReqChipSlot slot = obj.GetComponent<PanelPopupSendReqChipSlot>();

        // The name is the friend's list index padded to three digits, so index 7 becomes "007" and
        // the sorted grid keeps friend-list order. Skipped friends leave gaps in the numbering but
        // not in the layout.
        obj.name = string.Format("{0:000}", nSlotIndex);

        slot.Play(info, m_bIsSendPopup);

        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);

        return obj;
    }
}
