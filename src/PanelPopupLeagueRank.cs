/*
 * Hosts two ranking views behind tab buttons, a total-winning view and a single view, and shows
 * one at a time. Both buttons lead to one click handler, which calls SelectTap; SelectTap toggles
 * the content objects and checkboxes and starts the chosen panel. The tab open when the popup
 * leaves is saved and reopened on the next entry, unless SetEnterTap replaces it before then.
 */
using UnityEngine;

public class PanelPopupLeagueRank : UIPopupPanel
{
    public enum TapType
    {
        None,
        TotalWinning,
        Single, 
    };

    public GameObject goTotalWinning;
    public GameObject goSingle;
    public GameObject btnTapTotalWinning;
    public GameObject btnTapSingle;

    public UICheckbox checkTotalWinning;
    public UICheckbox checkSingle;

    public PanelPopupLeagueRankTotalWinning panelTotalWinning;
    public PanelPopupLeagueRankSingle panelSingle;

    private TapType m_tap;
    /// <summary>
    /// Tab that the next OnIn opens; OnOut and SetEnterTap overwrite it.
    /// </summary>
    private TapType m_enterTap = TapType.TotalWinning;

    private void Awake()
    {
        UIEventListener.Get(btnTapTotalWinning).onClick             = this.OnClickFunction;
        UIEventListener.Get(btnTapSingle).onClick                   = this.OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // Reset to None so the same-tab check in SelectTap cannot skip the refresh when the saved
        // tab equals the one shown last.
        m_tap = TapType.None;
        SelectTap(m_enterTap);
    }

    protected override void OnOut()
    {
        m_enterTap = m_tap;
    }

    public void SetEnterTap(TapType tap)
    {
        m_enterTap = tap;
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnTapTotalWinning)
        {
            SelectTap(TapType.TotalWinning);
        }
        else if(go == btnTapSingle)
        {
            SelectTap(TapType.Single);
        }
    }

    private void SelectTap(TapType tap)
    {
        if (m_tap == tap)
        {
            return;
        }

        m_tap = tap;
        goTotalWinning.SetActive(m_tap == TapType.TotalWinning);
        goSingle.SetActive(m_tap == TapType.Single);
        checkTotalWinning.isChecked =   (m_tap == TapType.TotalWinning);
        checkSingle.isChecked =         (m_tap == TapType.Single);

        switch(m_tap)
        {
            case TapType.TotalWinning:
                panelTotalWinning.Play();
                break;

            case TapType.Single:
                panelSingle.Play();
                break;
        }

    }


}
