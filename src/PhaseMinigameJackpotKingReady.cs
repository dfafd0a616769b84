/*
 * Prepares a jackpot-king game while the stage loads. OnEnter shows the loading object and clears
 * the player manager. It then registers the local player with account, equipment, statistics and
 * league ranking data, readies the rail and minigame managers, and starts the player manager with
 * the configured entry fee. Update waits until the ready flag is set and the stage loader has
 * finished. It then hides the loading object and switches to the game phase.
 */
using MelmeRen;


using UnityEngine;

public class PhaseMinigameJackpotKingReady : PhaseBase
{
	public GameObject m_ObjLoading;

	private bool m_bReady = false;
	private bool m_isLeaveLane;

	private SelroTo.LaneState m_lastLaneState = SelroTo.LaneState.None;

	public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }

	protected override void OnInit()
	{
		m_bReady = false;
	}

	protected override void OnEnter()
	{
		m_ObjLoading.gameObject.SetActive(true);

		m_lastLaneState = SelroTo.LaneState.None;

		BowlingPlayerManager.Instance.Clear();

		HurdleManager.Instance.SetBowlingRail(bowlingRail);
		QuestionBoxManager.Instance.ReadyGame();

		CRankingInfo rankInfo = RankManager.Instance.MyInfo(RankingType.League);

		// These default to zero when no League ranking entry exists, so SetPlayerInfo always
		// receives values.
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


		bowlingRail.ReadyGame();


		// The entry fee from shard config is cast to int for the player manager.
		BowlingPlayerManager.Instance.PlayGame(true, (int)ShardConfigInfo.Instance.JackpotKingEntryFee);

		m_bReady = true;
	}

	protected override void OnLeave()
	{
		m_bReady = false;
	}

	#region Unity API
	private void Update()
	{

		// Clearing m_bReady after the phase change makes this run only once per entry.
		if (true == m_bReady && false == StageLoader.Instance.IsLoading)
		{
			m_ObjLoading.gameObject.SetActive(false);

			PlayGame();
			m_bReady = false;
		}
	}
	#endregion

	#region PlayGame
	private void PlayGame()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameJackpotKing);
	}
	#endregion
}
