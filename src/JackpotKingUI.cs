/*
 * Holds the Jackpot King season state on one scene instance and opens or closes that mode's
 * panels. OpenJackpotKing picks a path from two flags. An ended season shows a no-jackpot popup. A
 * pending start fetches season info from the server behind a touch-blocking overlay and opens the
 * panels in the reply. Otherwise the panels open at once. Server notifications hooked in Start set
 * those flags, so a new season forces a fresh fetch on the next open. Separate requests refresh
 * the top ranking and join a game, and the join reply moves play into the ready phase.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MelmeRen;

public class JackpotKingUI : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake; the last instance to wake replaces any earlier one.
	/// </summary>
	private static JackpotKingUI s_instance;

	[SerializeField]
	private bool m_bStartSeason = true;

	/// <summary>
	/// Checked before m_bStartSeason in OpenJackpotKing, so an ended season blocks both the fetch
	/// and the panels.
	/// </summary>
	private bool m_bEndSeason = false;

	protected GameObject btnClose;
	private DateTime m_RefreshJackpotKingPlayTime;
	

	private DateTime m_dtSeasonStartDate;
	private DateTime m_dtSeasonEndDate;
	
	/// <summary>
	/// m_cTopRankInfo and m_cHistory are never reassigned; replies are copied into them field by
	/// field, so a reference taken from cTopRankInfo or cHistory stays current.
	/// </summary>
	private CJackpotKingTopRankInfo m_cTopRankInfo = new CJackpotKingTopRankInfo();
	private CJackpotKingSeasonHistory m_cHistory = new CJackpotKingSeasonHistory();
	private short m_i16MyBestScore;
	private short m_i16MyPlayCnt;
	/// <summary>
	/// False from a ranking request until its reply has been copied, so callers can poll whether
	/// the refreshed ranking has arrived.
	/// </summary>
	private bool m_bIsUpdateTopRankInfo = false;
	
	public static JackpotKingUI Instance { get { return s_instance; } }
	public PanelJackpotKing panelJackpotKing { get { return PrefabManager.Instance.panelJackpotKing; } }
	public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
	public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }
	
	public PanelPopupTotalWinning panelSlotMachineTotalWinning { get { return PrefabManager.Instance.panelSlotMachineTotalWinning; } }

	public bool bStartSeason
	{
		get { return m_bStartSeason; }
		set { m_bStartSeason = value; }
	}

	public bool bEndSeason
	{
		get { return m_bEndSeason; }
		set { m_bEndSeason = value; }
	}

	public DateTime RefreshJackpotKingPlayTime
	{
		get { return m_RefreshJackpotKingPlayTime; }
		set { m_RefreshJackpotKingPlayTime = value; }
	}

	public DateTime dtSeasonStartDate { get { return m_dtSeasonStartDate; } }
	public DateTime dtSeasonEndDate { get { return m_dtSeasonEndDate; } }
	public CJackpotKingTopRankInfo cTopRankInfo { get { return m_cTopRankInfo; } }
	public CJackpotKingSeasonHistory cHistory { get { return m_cHistory; } }
	public short i16MyBestScore { get { return m_i16MyBestScore; } }
	public short i16MyPlayCnt { get { return m_i16MyPlayCnt; } }
	public bool bIsUpdateTopRankInfo { get { return m_bIsUpdateTopRankInfo; } }

	void Awake()
	{
		s_instance = this;

		// Overrides the serialized value, so the first open always asks the server for season info
		// unless an end notification arrives before it.
		m_bStartSeason = true;
	}
	
	// Use this for initialization
	void Start()
	{
		// Assigned rather than added, so any handler set earlier on these SelroTo fields is
		// replaced.
		SelroTo.Instance.NotifyJackpotKingEntityRecordAck = NotifyJackpotKingEntityRecordDelegate;
		SelroTo.Instance.NotifyStartJackpotKingSeasonAck = NotifyStartJackpotKingSeasonAck;
		SelroTo.Instance.NotifyEndJackpotKingSeasonAck = NotifyEndJackpotKingSeasonAck;
	}

	public void OpenJackpotKing()
	{
		// The close button is looked up on each open and its click handler is assigned, not added,
		// so repeated opens keep a single handler.
		btnClose =  panelJackpotKing.btnClose;

        UIEventListener.Get(btnClose).onClick = OnClickFunction;

        //시즌 종료
		if(m_bEndSeason == true)
		{
			PopupUI.Instance.OpenNoJackpot(null);
		}
		//시즌 시작
		else if(m_bStartSeason == true)
        {
            // The overlay is removed by CloseTouchDefence in the season-info reply.
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10f);

            SelroTo.Instance.RequestJackpotKingSeasonInfoReq(RequestJackpotKingSeasonInfoAck);
        }
        else
        {
            OpenJackpotKingUI();
        }
	}

    private void OpenJackpotKingUI()
    {
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MinigameJackpotKing);
        
        // CloseAll runs first so these three panels replace whatever was showing; this method is
        // also the last step of the season-info reply.
        UIPopupPanelManager.CloseAll();
        UIPopupPanelManager.Play(panelJackpotKing, panelMyInfo, panelBtnBack);
        
        // Paired with the removal in CloseJackpotKingUI, which keeps one back-button registration
        // per open and close.
        panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);
    }

    private void CloseJackpotKingUI()
    {
        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
        
        PlayWithFriendManager.Instance.CancelFriendBattle();
        PlayWithFriendsUI.Instance.CloseGameMatch();
        
        panelJackpotKing.Out();
        panelBtnBack.Out();
        panelMyInfo.Out();
    }

    #region 버튼 이벤트
    /// <summary>
    /// Shared by the back panel and the close button: it tears down the panels, then returns to the
    /// main menu with the minigame state selected.
    /// </summary>
    void BackBtnClick()
    {
        CloseJackpotKingUI();

        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
		PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
    }
	
	void OnClickFunction(GameObject go)
    {
        if(go == btnClose)
        {
            BackBtnClick();
        }
    }
    #endregion
	
	/// <summary>
	/// 잭팟킹 게임 종료 후 개인 기록 수신
	/// </summary>
	/// <param name="i16BestScore"></param>
	/// <param name="i16PlayCnt"></param>
	void NotifyJackpotKingEntityRecordDelegate(short i16BestScore, short i16PlayCnt)
	{
		m_i16MyBestScore = i16BestScore;
        m_i16MyPlayCnt = i16PlayCnt;

        // The stored record is always updated; the panel only redraws when it is showing.
        if (panelJackpotKing._activeSelf)
        {
            panelJackpotKing.SetJackpotInfo(false);
        }
	}
	
	#region 시즌 정보
	public void RequestJackpotKingSeasonInfoAck(DateTime dtStartDate, DateTime dtEndDate, 
		CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, short i16BestScore, short i16PlayCnt)
	{
		// Cleared first so later opens skip the fetch until a season-start notification sets it
		// again.
		m_bStartSeason = false;
		
		UIPopupPanelManager.Instance.CloseTouchDefence();
		
		m_dtSeasonStartDate = dtStartDate;
		m_dtSeasonEndDate = dtEndDate;
		m_i16MyBestScore = i16BestScore;
        m_i16MyPlayCnt = i16PlayCnt;
		
		SetTopRankInfo(cTopRankInfo);
		SetHistoryInfo(cHistory);

        OpenJackpotKingUI();
    }
	
	/// <summary>
    /// 이전 시즌의 1등 정보와 현재 기록 중인 시즌의 상금 설정
    /// </summary>
    /// <param name="cHistory"></param>
    void SetHistoryInfo(CJackpotKingSeasonHistory cHistory)
    {
        m_cHistory.i32TotalTopRankerCnt = cHistory.i32TotalTopRankerCnt;
        
        m_cHistory.i16BestScore = cHistory.i16BestScore;
        m_cHistory.i16PlayCnt = cHistory.i16PlayCnt;
        m_cHistory.i64RewardPrize = cHistory.i64RewardPrize;
        
        // The list is cleared and rebuilt with new entries each time, so a reply with no rankers
        // leaves it empty and earlier rankers never pile up.
        m_cHistory.listTopRankers.Clear();
		// cHistory and its listTopRankers are dereferenced, so neither may be null.
		for (int i32Idx = 0, i32Count = cHistory.listTopRankers.Count;
                  i32Idx < i32Count; ++i32Idx)
		{
			m_cHistory.listTopRankers.Add(new CJackpotKingEntityBaseInfo());
			m_cHistory.listTopRankers[i32Idx].i32PID = cHistory.listTopRankers[i32Idx].i32PID;
			m_cHistory.listTopRankers[i32Idx].strUID = cHistory.listTopRankers[i32Idx].strUID;
			m_cHistory.listTopRankers[i32Idx].strFacebookUID = cHistory.listTopRankers[i32Idx].strFacebookUID;
			m_cHistory.listTopRankers[i32Idx].strName = cHistory.listTopRankers[i32Idx].strName;
			m_cHistory.listTopRankers[i32Idx].i16Level = cHistory.listTopRankers[i32Idx].i16Level;
			m_cHistory.listTopRankers[i32Idx].strCountryCode = cHistory.listTopRankers[i32Idx].strCountryCode;
			m_cHistory.listTopRankers[i32Idx].i32GameDBID = cHistory.listTopRankers[i32Idx].i32GameDBID;
        }
    }

    /// <summary>
    /// Copies every field, including the nested top ranker, into m_cTopRankInfo; the source, its
    /// cTopRanker and m_cTopRankInfo.cTopRanker are all dereferenced and must be non-null. Also
    /// called from the ranking-refresh reply.
    /// </summary>
    public void SetTopRankInfo(CJackpotKingTopRankInfo cTopRankInfo)
    {
        m_cTopRankInfo.i16BestScore = cTopRankInfo.i16BestScore;
        m_cTopRankInfo.i16PlayCnt = cTopRankInfo.i16PlayCnt;
        m_cTopRankInfo.i32TotalTopRankerCnt = cTopRankInfo.i32TotalTopRankerCnt;
        m_cTopRankInfo.i64TotalPrize = cTopRankInfo.i64TotalPrize;

        m_cTopRankInfo.cTopRanker.i32PID = cTopRankInfo.cTopRanker.i32PID;
        m_cTopRankInfo.cTopRanker.strUID = cTopRankInfo.cTopRanker.strUID;
        m_cTopRankInfo.cTopRanker.strFacebookUID = cTopRankInfo.cTopRanker.strFacebookUID;
        m_cTopRankInfo.cTopRanker.strName = cTopRankInfo.cTopRanker.strName;
        m_cTopRankInfo.cTopRanker.i16Level = cTopRankInfo.cTopRanker.i16Level;
        m_cTopRankInfo.cTopRanker.strCountryCode = cTopRankInfo.cTopRanker.strCountryCode;
        m_cTopRankInfo.cTopRanker.i32GameDBID = cTopRankInfo.cTopRanker.i32GameDBID;
    }
	#endregion

    #region 랭킹 정보 갱신
    /// <summary>
    /// Clears bIsUpdateTopRankInfo, then asks the server. The one-argument
    /// RequestJackpotKingSeasonInfoAck overload is chosen by the callback type, and it sets the
    /// flag back once the ranking is copied.
    /// </summary>
    public void RequestJackpotKingTopRankingReq()
    {
        m_bIsUpdateTopRankInfo = false;
        
        SelroTo.Instance.RequestJackpotKingTopRankingReq(RequestJackpotKingSeasonInfoAck);
    }

    private void RequestJackpotKingSeasonInfoAck(CJackpotKingTopRankInfo cTopRankInfo)
    {
        m_bIsUpdateTopRankInfo = true;
        
        SetTopRankInfo(cTopRankInfo);
    }
    #endregion

    /// <summary>
    /// The two notifications keep the flags opposite: a start re-enables the fetch, and an end
    /// makes OpenJackpotKing show the no-jackpot popup.
    /// </summary>
    void NotifyStartJackpotKingSeasonAck()
    {
        m_bStartSeason = true;
        m_bEndSeason = false;
    }
    
    void NotifyEndJackpotKingSeasonAck()
    {
        m_bEndSeason = true;
        m_bStartSeason = false;
    }

	public void JoinJackpotKingGameReq(bool bIsAD)
	{
		SelroTo.Instance.JoinJackpotKingGameReq(bIsAD, JoinJackpotKingGameAck);
	}

	/// <summary>
	/// Order matters: CurStageID is set before SetStageIndex reads it back. The phase change comes
	/// last, after the hurdle game, refresh time and mode are in place.
	/// </summary>
	void JoinJackpotKingGameAck(int i32ErrorCode,
		int i32StageID, Dictionary<byte, int> DicTrickShotPresetID,
		DateTime dtRefreshPlayTime)
	{
		HurdleManager.Instance.StartGame(DicTrickShotPresetID);
		
		m_RefreshJackpotKingPlayTime = dtRefreshPlayTime;

		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MinigameJackpotKing);
		GameManager.Instance.CurStageID = i32StageID;

		StageManager.Instance.SetStageIndex(GameManager.Instance.CurStageID);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameJackpotKingReady);
	}
}
