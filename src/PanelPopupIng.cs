/*
 * Busy popup with a localized status message; each Open method sets the label first and then plays
 * this popup through the popup manager.
 */
using UnityEngine;

public class PanelPopupIng : UIPopupPanel {
	public UILabel labelMsg = null;
	
	//----------------------------------------------------
	//----------------------------------------------------
	public void OpenPurchasing() {
		labelMsg.text = Localization.instance.Get("PopupIng_Purchasing");
		UIPopupPanelManager.PlayPopup(this);
	}
	
	public void OpenRefreshActorData() {
		labelMsg.text = Localization.instance.Get("PopupIng_RefreshActorData");
		UIPopupPanelManager.PlayPopup(this);
	}
}
