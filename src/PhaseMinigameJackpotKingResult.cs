/*
 * Shows the jackpot-king result popup. OnEnter allows achievement banners but not popups and
 * refreshes the local player's info. It then plays the result panel. OnLeave closes the result
 * panel or ad panel if it is still active, and sets the minigame menu's static mode to
 * JackpotKing.
 */
using MelmeRen;


public class PhaseMinigameJackpotKingResult : PhaseBase
{
	private bool m_isLeave;
	private bool m_isPopupCheck;

	public PanelJackpotResult panelPopupJackpotKingResult { get { return PrefabManager.Instance.panelPopupJackpotKingResult; } }
	public PanelJackpotResultAd panelJackpotResultAd { get { return PrefabManager.Instance.panelJackpotResultAd; } }

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		// Ranking fields come from the Single ranking, and each falls back to zero when there is
		// no entry.
		CRankingInfo rankInfo = RankManager.Instance.MyInfo(RankingType.Single);

		byte tier = (byte)0;
		int ranking = 0;
		long totalScore = 0;
		int mainLeagueID = 0;
		int subLeagueID = 0;
		if (rankInfo != null)
		{
			tier = rankInfo.Tier;
			ranking = rankInfo.Ranking;
			totalScore = rankInfo.Score;
			mainLeagueID = rankInfo.i32MainLeagueID;
			subLeagueID = rankInfo.i32SubLeagueID;
		}


		m_isPopupCheck = false;

		BowlingPlayerManager.Instance.SetPlayerInfo(false,
			AccountManager.Instance.UID,
			AccountManager.Instance.PID,
			AccountManager.Instance.Level,
			AccountManager.Instance.Exp,
			AccountManager.Instance.Name,
			AccountManager.Instance.Chip,
			AccountManager.Instance.CountryCode,
			EquipmentManager.Instance.CurrentBallId,
			EquipmentManager.Instance.CurrentPinId,
			EquipmentManager.Instance.CurrentLaneId,
			AccountStatisticsManager.Instance.TotalWinCount,
			AccountStatisticsManager.Instance.TotalPlayCount,
			AccountStatisticsManager.Instance.CurrentWinStreak,
			AccountStatisticsManager.Instance.MaxWinStreak,
			AccountStatisticsManager.Instance.TotalWinningChip,
			AccountManager.Instance.IsFacebookLogin,
			AccountManager.Instance.FacebookID,
			tier, ranking, totalScore, AccountManager.Instance.IsNationalPlayer,
			mainLeagueID, subLeagueID);

		PlayResult();

		m_isLeave = false;
	}

	protected override void OnLeave()
	{
		// Each panel is closed only while it is active, so leaving works whichever panel is
		// showing.
		if (panelPopupJackpotKingResult._activeSelf == true)
		{
			panelPopupJackpotKingResult.OutNow();
		}

		if (panelJackpotResultAd._activeSelf == true)
		{
			panelJackpotResultAd.OutNow();
		}
		
		// Set on every leave, whether or not either panel was open.
		PanelMiniGamesMenu._eMiniGameMode = CommonDefine.MiniGameMode.JackpotKing;
	}

	#region Unity API
	private void Update()
	{
	}
	#endregion

	private void PlayResult()
	{
		UIPopupPanelManager.Play(panelPopupJackpotKingResult);
	}
}
