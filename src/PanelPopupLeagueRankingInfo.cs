/*
 * Shows a two-tab league popup, league rewards and rules, switched through SelectTap, which
 * opening the popup always calls with the league tab. The league tab fills one reward slot per
 * league from RankManager and shows the background only behind the player's own league.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelPopupLeagueRankingInfo : UIPopupPanel
{
    public GameObject btnClose;
    public GameObject btnTapLeague;
    public GameObject btnTapRule;

    public UnityEngine.GameObject[] objBack = new UnityEngine.GameObject[10];
    public UICheckbox checkboxLeague;
    public UICheckbox checkboxRule;

    public GameObject ObjLeague;
    public GameObject ObjRule;

    public PanelPopupLeagueRankingRewardSlot[] pPanelPopupLeagueRankingRewardSlot = new PanelPopupLeagueRankingRewardSlot[10];

    /// <summary>
    /// Tab currently shown; OnDisable resets it to false so that the SelectTap(true) in OnIn passes
    /// the early return and refills the league slots on every reopen.
    /// </summary>
    bool m_bLeague = false;

    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
        UIEventListener.Get(btnTapLeague).onClick = OnClickFunction;
        UIEventListener.Get(btnTapRule).onClick = OnClickFunction;
    }

    void Start()
    {
    }

    void OnDisable()
    {
        m_bLeague = false;
    }

    protected override void OnIn(bool isFirstCall)
    {
        SelectTap(true);
    }

    void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == btnTapLeague)
        {
            SelectTap(true);
        }
        else if (go == btnTapRule)
        {
            SelectTap(false);
        }
        else if (go == btnClose)
        {
            OutNow();
        }
    }

    void SelectTap(bool bLeague)
    {
        // Reselecting the tab already shown does nothing, so clicking the active tab does not run
        // SetLevel again.
        if (m_bLeague == bLeague)
            return;

        checkboxLeague.isChecked = bLeague;
        checkboxRule.isChecked = !bLeague;

        ObjLeague.SetActive(bLeague);
        ObjRule.SetActive(!bLeague);

        if (bLeague)
        {
            SetLevel();
        }

        m_bLeague = bLeague;
    }

    void SetLevel()
    {
        // Stays 0 when the player has no league ranking info, so in that case a background shows
        // only if some league has nID 0.
        int mainLeagueID = 0;
        CRankingInfo LeagueInfo = RankManager.Instance.MyInfo(RankingType.League);
        if (LeagueInfo != null)
        {
            mainLeagueID = LeagueInfo.i32MainLeagueID;
        }

        Dictionary<int, MyLeagueInfo> infos = RankManager.Instance.GetMyLeagueInfoz();
        if (infos != null)
        {
            int nSlot = 0;
            // Entries fill slots in the dictionary's enumeration order, one slot per entry, so the
            // entry count must stay within the lengths of both arrays.
            foreach (KeyValuePair<int, MyLeagueInfo> pair in infos)
            {
                pPanelPopupLeagueRankingRewardSlot[nSlot].Play(pair.Value);
                objBack[nSlot].SetActive(false);
                if( mainLeagueID == pair.Value.nID)
                {
                    objBack[nSlot].SetActive(true);
                }
                ++nSlot;
            }
        }
    }
}
