/*
 * Back button panel that runs every registered callback when its button is clicked, or when the
 * back key is pressed while the panel has focus and input defence is off.
 */
using UnityEngine;

public class PanelShopBackBtn : UIPopupPanel
{
    #region member variables
    public GameObject btnBack;

    public delegate void BackBtnClickDelegate();
    /// <summary>
    /// Multicast chain; null when no callback is registered.
    /// </summary>
    BackBtnClickDelegate m_backBtnDelegate = null;

    #endregion

    #region MonoSingletonPun Methods & Property
    void Awake()
    {
        UIEventListener.Get(btnBack).onClick += OnClickFunction;
    }
    #endregion

    #region Methods
    protected override void OnOut()
    {
        // Leaving the panel drops all registered callbacks, so callers must register again on the
        // next entry.
        m_backBtnDelegate = null;
    }

    protected override void OnUpdate()
    {
        if (UIPopupPanelManager.IsActiveInputDefence == false &&
            InputHelper.IsPressedBackButton == true &&
            IsFocus == true)
        {
            Back();
        }
    }

    /// <summary>
    /// With no callbacks this does nothing.
    /// </summary>
    void Back()
    {
        if(m_backBtnDelegate != null)
            m_backBtnDelegate();
    }
    #endregion

    #region Event Listener
    void OnClickFunction(GameObject go)
    {
        if (go == btnBack)
        {
            Back();
        }
    }
    #endregion

    #region Public Methods
    public void AddBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
    {
        m_backBtnDelegate += clickDelegate;
    }

    public void DeleteBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
    {
        m_backBtnDelegate -= clickDelegate;
    }
    #endregion Public Methods
}
