/*
 * Shows last week's jackpot results from JackpotKingUI.Instance.cHistory: the prize, the play
 * count and the best score, plus a ranking list. Each opening destroys the previous slots and
 * clones up to 50 slots from the hidden template into a sorted grid. One extra end slot summarises
 * the rankers beyond 50.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupJackpotKingLastWeekResult : UIPopupPanel
{
    public UILabel m_labelLastRound;
    public UILabel m_labelLastPoint;
    public UILabel m_labelLastChip;
    public UILabel m_labelEndRank;
    public UIScrollBar m_UIScrollBar;
    public GameObject btnClose;
	public GameObject ObjOrgRankSlot;
    public GameObject ObjEndRankSlot;
	public UIGrid uiOrgRankSloGrid;

	List<GameObject> m_listSlot = new List<GameObject>();


    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }
	
    void OnClickFunction(GameObject go)
    {
        if ( go == btnClose )
        {
            OutNow();
        }
    }

    void Start()
    {
    }

    protected override void OnIn(bool isFirstCall)
    {
		ObjOrgRankSlot.SetActive(false);
		// Returns the scroll to the top each time the popup opens.
		m_UIScrollBar.scrollValue = 0f;

        ClearSlots();
        SetSlots();

        m_labelLastChip.text    = JackpotKingUI.Instance.cHistory.i64RewardPrize.ToString();
        m_labelLastRound.text   = JackpotKingUI.Instance.cHistory.i16PlayCnt.ToString();
        m_labelLastPoint.text   = JackpotKingUI.Instance.cHistory.i16BestScore.ToString();
    }


	void SetLeague(MelmeRen.RankingType type)
	{
	}

	void ClearSlots()
	{
		foreach(GameObject go in m_listSlot)
		{
			DestroyImmediate(go);
		}
		
		m_listSlot.Clear();
	}

	void SetSlots()
	{
		int rankerCnt = JackpotKingUI.Instance.cHistory.listTopRankers.Count;
		// The loop stops at whichever is smaller, rankerCnt or 50.
		for( int i = 0; ( rankerCnt > i ) && ( i < 50 ); ++i )
		{
			GameObject go = MakeSlot(JackpotKingUI.Instance.cHistory.listTopRankers[i], i);
			m_listSlot.Add(go);
		}

		// 50위 이후 유저들
		if ( 50 < rankerCnt )
		{
			ObjEndRankSlot.SetActive( true );
			// Names are zero-padded to three digits so the sorted grid orders slots by rank. With
			// 73 rankers the end slot is named "073" and sorts after the last ranked slot, "049".
			ObjEndRankSlot.name = string.Format("{0:000}", rankerCnt);
			// The label gets the number of rankers that have no slot, for example 73 - 50 = 23.
			m_labelEndRank.text = Localization.instance.Get("PanelPopupJackpotKingLastWeekResult_EndSlot", rankerCnt - 50);
		}
		else
		{
			ObjEndRankSlot.SetActive(false);
		}

		uiOrgRankSloGrid.sorted = true;
		uiOrgRankSloGrid.Reposition(); 
	}

	GameObject MakeSlot(MelmeRen.CJackpotKingEntityBaseInfo info, int nSlotIndex)
	{		
        GameObject slotObj = (GameObject)Instantiate(ObjOrgRankSlot);
        PanelPopupJackpotKingLastWeekResultSlot slot = slotObj.GetComponent<PanelPopupJackpotKingLastWeekResultSlot>();

		slotObj.name = string.Format("{0:000}", nSlotIndex);

		Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, slotObj.transform);

		slot.Play(info);
		slotObj.SetActive(true);
		
		return slotObj;
	}
}
