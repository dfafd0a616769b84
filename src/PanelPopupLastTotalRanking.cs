/*
 * Shows the previous season's ranking for one ranking type, set through SetRankingType before the
 * popup opens. OnIn shows the icon for that type and hides the slot template. UpdateRank then
 * fills the player's own slot from RankManager's history plus account fields, and rebuilds the
 * list from GetLastRankingList. For League rankings, a mark area shows either a no-rank object or
 * the league label and sprite, both looked up by the league's name.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupLastTotalRanking : UIPopupPanel
{
	public UIScrollBar m_UIScrollBar;
	public UITexture texFlag;

	public GameObject   goNoRank;

	public GameObject m_ObjMark;
	public UISprite m_SpriteMark;
	public UILabel m_LabelMark;

	public GameObject btnClose;

    public GameObject ObjLeagueIcon;
    public GameObject ObjFriendIcon;
    public GameObject ObjGlobalIcon;
    public GameObject ObjNationalIcon;

	public GameObject ObjOrgRankSlot;
	public UIGrid uiOrgRankSloGrid;

    public PanelPopupTotalRankingSlot m_RankMySlot;


	List<GameObject> m_listRankSlot = new List<GameObject>();
	System.TimeSpan m_lastSeasonEndRemainTime;
    MelmeRen.RankingType m_rankType;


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

    public void SetRankingType( MelmeRen.RankingType type )
    {
		m_rankType = type;
    }
    
    protected override void OnIn(bool isFirstCall)
    {
		SetLeague(m_rankType);
		ObjOrgRankSlot.SetActive(false);
		UpdateRank();
    }

	void SetLeague(MelmeRen.RankingType type)
	{
		m_UIScrollBar.scrollValue = 0f;

		// All four icons are hidden first so only the matching one stays visible; a type that
		// matches none leaves all four hidden.
		ObjLeagueIcon.SetActive(false);
		ObjFriendIcon.SetActive(false);
        ObjGlobalIcon.SetActive(false);
        ObjNationalIcon.SetActive(false);

		if(MelmeRen.RankingType.Friend == type)
		{
			ObjFriendIcon.SetActive(true);
		}
        else if ( MelmeRen.RankingType.Global == type )
        {
            ObjGlobalIcon.SetActive(true);
        }
        else if (MelmeRen.RankingType.Country == type)
        {
            ObjNationalIcon.SetActive(true);

            // texFlag may be unassigned, so it is checked before the player's country flag is
            // loaded.
            if (null != texFlag)
            {
                texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
            }
        }
		else if (type == MelmeRen.RankingType.League)
		{
            ObjLeagueIcon.SetActive(true);
		}
	}

	void ClearRankSlots()
	{
		foreach(GameObject go in m_listRankSlot)
		{
			DestroyImmediate(go);
		}
        
        m_listRankSlot.Clear();
	}

	void MakeRankSlot()
	{
		SetRankSlots();
    }

	void SetRankSlots()
	{
		List<MelmeRen.CRankingUserHistory> listRanking = RankManager.Instance.GetLastRankingList(m_rankType);

		// A null list still reaches Reposition, which leaves an empty grid.
		if(null != listRanking)
		{
			int nSlotCount = listRanking.Count;

			for(int i = 0 ; i < nSlotCount ; i++)
			{
				GameObject go = MakeSlot(listRanking[i], i);
				m_listRankSlot.Add(go);
			}
		}

		uiOrgRankSloGrid.sorted = true;
		uiOrgRankSloGrid.Reposition();
	}

	GameObject MakeSlot(MelmeRen.CRankingUserHistory info, int nSlotIndex)
	{		
		GameObject slotObj = (GameObject)Instantiate(ObjOrgRankSlot);
		PanelPopupTotalRankingSlot slot = slotObj.GetComponent<PanelPopupTotalRankingSlot>();

		// Zero-padded names such as "007" keep the sorted grid in list order for indexes up to
		// 999.
		slotObj.name = string.Format("{0:000}", nSlotIndex);

		Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, slotObj.transform);

		slot.PlayLastRankInfo(info);
		slotObj.SetActive(true);
		
		return slotObj;
	}


	void UpdateRank()
	{
		ClearRankSlots();

		// The own slot is shown whether or not there is history.
		m_RankMySlot.gameObject.SetActive(true);

		MelmeRen.CRankingUserHistory stRankUserInfo = RankManager.Instance.MyHistoryInfo(m_rankType);
		if(null != stRankUserInfo)
		{
			// The history supplies the score, rank, level and wins, while the IDs, country and
			// nickname come from the current account.
			MelmeRen.CRankingUserData stUserData = new MelmeRen.CRankingUserData();
            stUserData.UserUID      = AccountManager.Instance.UID;
            stUserData.UserPID      = AccountManager.Instance.PID;
            stUserData.Score        = stRankUserInfo.Score;
            stUserData.Ranking      = stRankUserInfo.Ranking;
            stUserData.Level        = stRankUserInfo.i16Level;
            stUserData.TotalWin     = stRankUserInfo.i32TotalWin;
            stUserData.CountryCode  = AccountManager.Instance.CountryCode;
            stUserData.Nick         = AccountManager.Instance.Name;

			m_RankMySlot.Play(stUserData);

			// 내리그 못하는 리그는 등급 표시
			if (m_rankType == MelmeRen.RankingType.League)
			{
				m_ObjMark.SetActive( true );
			
				// A league ID of 0 shows goNoRank instead of the label and sprite.
				if ( 0 == stRankUserInfo.i32LeagueID )
				{
					goNoRank.SetActive( true );
					m_LabelMark.gameObject.SetActive( false );
					m_SpriteMark.gameObject.SetActive( false );
				}
				else
				{
					goNoRank.SetActive( false );
					SetMark(stRankUserInfo.i32LeagueID);
				}
			}
			else
			{
				m_ObjMark.SetActive(false);
			}
        }
        else
        {
            // Without history, the League mark area stays visible but its label and sprite are
            // hidden.
            if (MelmeRen.RankingType.League == m_rankType)
            {
                m_ObjMark.SetActive(true);
                m_LabelMark.gameObject.SetActive(false);
                m_SpriteMark.gameObject.SetActive(false);
            }
            else
            {
                m_ObjMark.SetActive(false);
            }

			// The own slot is still played, with null as its data.
			m_RankMySlot.Play(null);
		}

		// The ranking list is rebuilt after the own slot, replacing the slots that ClearRankSlots
		// removed at the start.
		MakeRankSlot();
	}	

	void SetMark(int nID)
	{
		MyLeagueInfo stMyLeagueInfo = RankManager.Instance.GetMyLeagueInfo(nID);
		
		if(null != stMyLeagueInfo)
		{
			m_LabelMark.gameObject.SetActive(true);
			m_SpriteMark.gameObject.SetActive(true);
			// Both keys append the league's strName, so a strName of "Gold" gives
			// "PanelPopupLeagueRank_LabelGold" and the sprite "A_LeagueIconGold".
			m_LabelMark.text = Localization.instance.Get("PanelPopupLeagueRank_Label" + stMyLeagueInfo.strName);
			m_SpriteMark.spriteName = "A_LeagueIcon" + stMyLeagueInfo.strName;
		}
		else
		{
			// A league ID that GetMyLeagueInfo does not find hides the label and sprite.
			m_LabelMark.gameObject.SetActive(false);
			m_SpriteMark.gameObject.SetActive(false);
		}
	}
}
