/*
 * Gift list popup with two tabs, free chips and gift box, switched by buttons that share one click
 * handler. Opening always lands on the gift box tab, which sets its title and replays the info
 * box. The free chip tab fills a description with the configured expiry hours. The invite button
 * opens the friend invite popup when logged in to Facebook and otherwise starts a login. Slot
 * removal is passed straight to the info box.
 */
using UnityEngine;
using System.Collections.Generic;

public class  PanelPopupGiftList : UIPopupPanel
{
	public UILabel m_LabelFreeChipDesc = null;
	public UILabel m_LabelTitle = null;
	public GameObject goFreeChip = null;
	public GameObject goGiftBox = null;
	public UICheckbox checkboxFreeChip = null;
	public UICheckbox checkboxGiftBox = null;
	public GameObject	m_btnFreeChip = null;
	public GameObject	m_btnGiftBox = null;
	public GameObject 	m_btnClose = null;
	public GameObject 	m_btnInvite = null;
	public PanelInfoBox m_PanelInfoBox = null;
	
	private TapType m_tap = TapType.None;
	private Dictionary<int, GameObject> m_listSlots = new Dictionary<int, GameObject>();
	
	public PanelPopupInviteFriendsList panelInviteFriendsList { get { return PrefabManager.Instance.panelInviteFriendsList; } }
	
	enum TapType
	{
		None		= 0,
		FreeChip	= 1,
		GiftBox		= 2,
	}
	
	// Use this for initialization
	void Awake () {
		UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
		UIEventListener.Get(m_btnFreeChip).onClick = OnClickFunction;
		UIEventListener.Get(m_btnGiftBox).onClick = OnClickFunction;
		UIEventListener.Get(m_btnInvite).onClick = OnClickFunction;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		// Resetting to None first defeats the same-tab early return in SelectTap, so every open
		// refreshes the gift box tab and replays the info box even if that tab was the last one
		// shown.
		m_tap = TapType.None;
		SelectTap(TapType.GiftBox);
	}

	void OnClickFunction(GameObject go)
	{
		if(m_btnClose == go)
		{
			OutNow();
		}
		else if(m_btnFreeChip == go)
		{
			SelectTap(TapType.FreeChip);
		}
		else if(m_btnGiftBox == go)
		{
			SelectTap(TapType.GiftBox);
		}
		else if(m_btnInvite == go)
		{
			if(AccountManager.Instance.IsFacebookLogin)
			{
				UIPopupPanelManager.PlayPopup(panelInviteFriendsList);
			}
			else
			{
				FacebookManager.Instance.Login(OnFacebookLoginComplete);
			}
		}
	}
	
	void OnFacebookLoginComplete(bool success)
	{
		if(success)
		{
		}
	}
	
	void SelectTap(TapType tap)
	{
		// Tapping the tab that is already active does nothing, so the info box is not replayed.
		if(m_tap == tap) return;
		
		m_tap = tap;
		
		checkboxFreeChip.isChecked = m_tap == TapType.FreeChip;
		checkboxGiftBox.isChecked = m_tap == TapType.GiftBox;
		
		goFreeChip.SetActive(m_tap == TapType.FreeChip);
		goGiftBox.SetActive(m_tap == TapType.GiftBox);
		
		switch(m_tap)
		{
		case TapType.FreeChip:
			m_LabelFreeChipDesc.text = Localization.instance.Get("PanelPopupGiftList_FreeDesc", ShardConfigInfo.Instance.GiftChipExpireHours);
			m_LabelTitle.text = Localization.instance.Get("PanelPopupGiftList_Free");
			break;
		case TapType.GiftBox:
			m_LabelTitle.text = Localization.instance.Get("PanelPopupGiftList_InBox");
			m_PanelInfoBox.Play();
			break;
		}
	}
	
	public void RemoveSlot( int nSlotIndex)
	{
		m_PanelInfoBox.RemoveSlot(nSlotIndex);
	}
}
