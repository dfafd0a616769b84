/*
 * Switches among four total-winning ranking views: global, local, friends and league. Every tab
 * button leads to SelectTap. SelectTap checks one tab's checkbox, shows only that tab's content
 * object, and starts its ranking panel with the matching RankingType; the local tab uses the
 * Country type. Each entry through OnIn resets the tab and opens League.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupLeagueRankTotalWinning : UIPopupPanel
{
    public enum TapType
    {
        None,
        Global,
        Local,
        Friends,
        League,
    };

    public GameObject goGlobalRank;
    public GameObject goLocalRank;
    public GameObject goFriendRank;
    public GameObject goLeagueRank;
    
    public GameObject btnTapGlobal;
    public GameObject btnTapLocal;
    public GameObject btnTapFriends;
    public GameObject btnTapLeague;

    public UICheckbox checkboxGlobal;
    public UICheckbox checkboxLocal;
    public UICheckbox checkboxFriends;
    public UICheckbox checkboxLeague;

    public PanelPopupTotalRanking   totalWinningGlobal;
    public PanelPopupFriendRanking  totalWinningFriend;
    public PanelPopupTotalRanking   totalWinningLocal;
    public PanelPopupTotalRanking   totalWinningLeague;



    private TapType         m_tap;
    private bool            m_isUnranked;

    private void Awake()
    {
        UIEventListener.Get(btnTapGlobal).onClick       = this.OnClickFunction;
        UIEventListener.Get(btnTapLocal).onClick        = this.OnClickFunction;
        UIEventListener.Get(btnTapFriends).onClick      = this.OnClickFunction;
        UIEventListener.Get(btnTapLeague).onClick       = this.OnClickFunction;
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
        // Leaving the popup stops coroutines running on this object.
        StopAllCoroutines();
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnTapGlobal)
        {
            SelectTap(TapType.Global);
        }
        else if(go == btnTapLocal)
        {
            SelectTap(TapType.Local);
        }
        else if(go == btnTapFriends)
        {
            SelectTap(TapType.Friends);
        }
        else if(go == btnTapLeague)
        {
            SelectTap(TapType.League);
        }
    }

    /// <summary>
    /// Does nothing here; the views start through OnIn.
    /// </summary>
    public void Play()
    {
    }

    protected override void OnIn(bool isFirstCall)
    {
        // Reset to None so SelectTap(League) is not skipped when League was the last tab.
        m_tap = TapType.None;
        SelectTap(TapType.League);
    }

    private void SelectTap(TapType tap)
    {
        // Coroutines stop before the same-tab check, so clicking the open tab stops them without
        // restarting its view.
        StopAllCoroutines();

        if (m_tap == tap)
        {
            return;
        }

        m_tap = tap;

        checkboxGlobal.isChecked =      (m_tap == TapType.Global);
        checkboxLocal.isChecked =       (m_tap == TapType.Local);
        checkboxFriends.isChecked =     (m_tap == TapType.Friends);
        checkboxLeague.isChecked =      (m_tap == TapType.League);

        goGlobalRank.SetActive(m_tap == TapType.Global);
        goLocalRank.SetActive(m_tap == TapType.Local);
        goFriendRank.SetActive(m_tap == TapType.Friends);
        goLeagueRank.SetActive(m_tap == TapType.League);

        // The global, local and league views share PanelPopupTotalRanking with different
        // RankingType values, while the friends view uses PanelPopupFriendRanking.
        switch(m_tap)
        {
            case TapType.Global:
                totalWinningGlobal.Play(RankingType.Global);
                break;
                
            case TapType.Local:
                totalWinningLocal.Play(RankingType.Country);
                break;
                
            case TapType.Friends:
                totalWinningFriend.Play(RankingType.Friend);
                break;

            case TapType.League:
                totalWinningLeague.Play(RankingType.League);
                break;
        }
    }
}
