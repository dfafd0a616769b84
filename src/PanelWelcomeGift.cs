/*
 * Popup panel that fills three labels with the login cash, chip and ticket amounts read from
 * AccountManager.
 */
using UnityEngine;

public class PanelWelcomeGift : UIPopupPanel 
{
    public UILabel labelCash;
    public UILabel labelChip;
    public UILabel labelTicket;

    /// <summary>
    /// isFirstCall is ignored, so the labels are rewritten with current values on every call.
    /// </summary>
    protected override void OnIn (bool isFirstCall)
    {
        labelCash.text = AccountManager.Instance.LoginCash.ToString();
        labelChip.text = AccountManager.Instance.LoginChip.ToString();
        labelTicket.text = AccountManager.Instance.LoginTicket.ToString();
        
    }
}
