/*
 * Switches the ball shop between standard, premium, special and owned tabs, each backed by its own
 * ball-list panel. It follows the same one-shot pattern as the pin and lane shop. A static tab
 * choice and view ID, set before the panel is enabled, pick the opening tab and the slot to scroll
 * to. The tab resets to Standard on disable, and the view ID returns to -1 after use. Every tab
 * shows the cash and chip currency bar, and each tab button routes through one click handler to
 * SetTap.
 */
using UnityEngine;

public class PanelShopBallMain : UIPopupPanel
{
    public enum Tap
    {
        Standard,
        Premium,
        Special,
        Owned,
    }
    /// <summary>
    /// Tab to open on the next enable; reset to Standard on disable.
    /// </summary>
    public static Tap _eOpenTapType = Tap.Standard;

    #region member variables
    public PanelShopBallTapBall     panelStandardTap;
    public PanelShopBallTapBall     panelPremiumTap;
    public PanelShopBallTapBall     panelSpecialTap;
    public PanelShopBallTapBall    panelOwnedTap;

    public UICheckbox btnStandard;
    public UICheckbox btnPremium;
    public UICheckbox btnSpecial;
    public UICheckbox btnOwned;
    #endregion
    

    #region MonoSingletonPun Methods & Property
    void Awake()
    {
        UIEventListener.Get(btnStandard.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnPremium.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnSpecial.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnOwned.gameObject).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        SetTap(_eOpenTapType);
        SetAutoMoveSlot(_eOpenTapType);
    }

    void OnDisable()
    {
        _eOpenTapType = Tap.Standard;
    }

    #endregion

    #region slot view auto scroll 
    /// <summary>
    /// Slot to scroll to on the next open; -1 means no scrolling.
    /// </summary>
    public static int _nViewID = -1;

    void SetAutoMoveSlot(Tap tap)
    {
        if (_nViewID > -1)
        {
            // Every tab forwards the ID to its own panel, and the ID is consumed right after.
            switch (tap)
            {
                case Tap.Standard:
                    panelStandardTap.SetAutoMoveSlot(_nViewID);
                    break;

                case Tap.Premium:
                    panelPremiumTap.SetAutoMoveSlot(_nViewID);
                    break;

                case Tap.Special:
                    panelSpecialTap.SetAutoMoveSlot(_nViewID);
                    break;

                case Tap.Owned:
                    panelOwnedTap.SetAutoMoveSlot(_nViewID);
                    break;

            }
            _nViewID = -1;
        }
    }
    #endregion

    #region Methods
    public void SetTap(Tap tap)
    {
        // Exactly one panel stays active; the others are hidden.
        panelStandardTap.SetActive(tap == Tap.Standard);
        panelPremiumTap.SetActive(tap == Tap.Premium);
        panelSpecialTap.SetActive(tap == Tap.Special);
        panelOwnedTap.SetActive(tap == Tap.Owned);

        // Checkbox states mirror the active panel, so only the chosen tab button appears selected.
        btnStandard.isChecked = tap == Tap.Standard;
        btnPremium.isChecked = tap == Tap.Premium;
        btnSpecial.isChecked = tap == Tap.Special;
        btnOwned.isChecked = tap == Tap.Owned;

        // The currency bar is the same for all four tabs.
        ShopUI.Instance.ShowTopCashChip();
    }
    #endregion

    #region Event Listener
    void OnClickFunction(GameObject go)
    {
        if (go == btnStandard.gameObject)
        {
            SetTap(Tap.Standard);
        }
        else if (go == btnPremium.gameObject)
        {
            SetTap(Tap.Premium);
        }
        else if (go == btnSpecial.gameObject)
        {
            SetTap(Tap.Special);
        }
        else if (go == btnOwned.gameObject)
        {
            SetTap(Tap.Owned);
        }
    }
    #endregion
}
