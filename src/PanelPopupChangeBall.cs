/*
 * A popup with Ball, Pin and Lane tabs that shows the player's chip, cash and diamond balances.
 * SetTap activates one tab's panel, checks its checkbox and picks which currency bar is visible.
 * OnUpdate compares the account balances with the last shown values and rewrites the labels only
 * when they differ.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupChangeBall : UIPopupPanel
{
    public enum Tap
    {
        Ball,
        Pin,
        Lane
    }

    public GameObject moneyCashChip;
    public GameObject moneyDiamond;

    public PanelPopupChangeBallTapBall panelPopupChangeBallTapBall;
    public PanelPopupChangeBallTapPin panelPopupChangeBallTapPin;
    public PanelPopupChangeBallTapLane panelPopupChangeBallTapLane;

    public UILabel labelChip;
    public UILabel labelCash;
    public UILabel labelDiamond;

    public UICheckbox btnBall;
    public UICheckbox btnPin;
    public UICheckbox btnLane;

    /// <summary>
    /// Last balances written to the labels. Each update compares against these, so labels are
    /// rebuilt only after the account values change.
    /// </summary>
    long m_lastChip = 0;
    long m_lastCash = 0;
    int m_lastDiamond = 0;

    void Awake()
    {
        UIEventListener.Get(btnBall.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnPin.gameObject).onClick = OnClickFunction;
        UIEventListener.Get(btnLane.gameObject).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // The Ball tab is selected only on the first open. Later openings keep whichever tab was
        // last chosen.
        if (isFirstCall)
        {
            SetTap(Tap.Ball);
        }

        UpdateChipCash();
        UpdateDiamond();
    }

    protected override void OnUpdate()
    {
        if (m_lastChip != AccountManager.Instance.Chip || m_lastCash != AccountManager.Instance.Cash)
        {
            UpdateChipCash();
        }

        if (m_lastDiamond != AccountManager.Instance.Diamond)
        {
            UpdateDiamond();
        }
    }

    public void SetTap(Tap tap)
    {
        // The Ball tab toggles the parent object of its panel, while the Pin and Lane tabs toggle
        // their own panels.
        panelPopupChangeBallTapBall.transform.parent.gameObject.SetActive(tap == Tap.Ball);
        panelPopupChangeBallTapPin.SetActive(tap == Tap.Pin);
        panelPopupChangeBallTapLane.SetActive(tap == Tap.Lane);

        btnBall.isChecked = tap == Tap.Ball;
        btnPin.isChecked = tap == Tap.Pin;
        btnLane.isChecked = tap == Tap.Lane;

        // Chip and cash balances show only on the Ball tab. Diamonds show on the Pin and Lane
        // tabs.
        moneyCashChip.SetActive(tap == Tap.Ball);
        moneyDiamond.SetActive(tap != Tap.Ball);
    }

    void UpdateChipCash()
    {
        labelChip.text = Localization.instance.Get("Number", AccountManager.Instance.Chip);
        labelCash.text = Localization.instance.Get("Number", AccountManager.Instance.Cash);

        m_lastChip = AccountManager.Instance.Chip;
        m_lastCash = AccountManager.Instance.Cash;
    }

    void UpdateDiamond()
    {
        labelDiamond.text = Localization.instance.Get("Number", AccountManager.Instance.Diamond);
        m_lastDiamond = AccountManager.Instance.Diamond;
    }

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
}
