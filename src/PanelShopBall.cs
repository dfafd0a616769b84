/*
 * Switches the shop between its ball, pin and lane tabs. Code outside this class can set the
 * static tab choice and view ID before the panel is enabled. OnEnable then opens that tab and, for
 * the pin and lane tabs, scrolls to the given slot. Both statics are one-shot. The tab resets to
 * Ball on disable, and the view ID returns to -1 after one use. Choosing a tab also switches the
 * top bar between chip and diamond currency.
 */
using UnityEngine;

public class PanelShopBall: UIPopupPanel
{
    public enum Tap
    {
        Ball,
        Pin,
        Lane,
        Char,
    }
    /// <summary>
    /// Tab to open on the next enable; reset to Ball on disable.
    /// </summary>
    public static Tap _eOpenTapType = Tap.Ball;

    #region member variables
    public PanelShopBallTapBall     panelShopBallTapBall;
    public PanelShopBallTapPin      panelShopBallTapPin;
    public PanelShopBallTapLane     panelShopBallTapLane;

    public UICheckbox btnBall;
    public UICheckbox btnPin;
    public UICheckbox btnLane;
    #endregion
    

    #region MonoSingletonPun Methods & Property
    void Awake()
    {
        UIEventListener.Get(btnBall.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnPin.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnLane.gameObject).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        SetTap(_eOpenTapType);
        SetAutoMoveSlot(_eOpenTapType);
    }

    void OnDisable()
    {
        _eOpenTapType = Tap.Ball;
    }

    #endregion

    #region slot view auto scroll 
    /// <summary>
    /// Slot to scroll to on the next open; -1 means none.
    /// </summary>
    public static int _nViewID = -1;

    void SetAutoMoveSlot(Tap tap)
    {
        if (_nViewID > -1)
        {
            // Only the Pin and Lane tabs forward the ID. For any other tab the ID is still
            // cleared, so it is not applied later.
            switch (tap)
            {
                case Tap.Pin:
                    panelShopBallTapPin.SetAutoMoveSlot(_nViewID);
                    break;
                
                case Tap.Lane:
                    panelShopBallTapLane.SetAutoMoveSlot(_nViewID);
                    break;
            }
            _nViewID = -1;
        }
    }
    #endregion

    #region Methods
    public void SetTap(Tap tap)
    {
        // The ball tab is shown by toggling its parent object; the pin and lane panels are toggled
        // directly.
        panelShopBallTapBall.transform.parent.gameObject.SetActive(tap == Tap.Ball);
        panelShopBallTapPin.SetActive(tap == Tap.Pin);
        panelShopBallTapLane.SetActive(tap == Tap.Lane);

        // Exactly one checkbox ends up checked, matching the visible tab.
        btnBall.isChecked = tap == Tap.Ball;
        btnPin.isChecked = tap == Tap.Pin;
        btnLane.isChecked = tap == Tap.Lane;
        
        // Ball tab shows cash and chips; every other tab shows diamonds.
        if (tap == Tap.Ball)
        {
            ShopUI.Instance.ShowTopCashChip();
        }
        else
        {
            ShopUI.Instance.ShowTopDiamond();
        }
    }
    #endregion

    #region Event Listener
    void OnClickFunction(GameObject go)
    {
        if (go == btnBall.gameObject)
        {
            SetTap(Tap.Ball);
        }
        else if (go == btnPin.gameObject)
        {
            SetTap(Tap.Pin);
        }
        else if (go == btnLane.gameObject)
        {
            SetTap(Tap.Lane);
        }
    }
    #endregion
}
