/*
 * Shows the last game's score, the stored best for the current stage type against the overall
 * ranking score, and a new-record marker.
 */
using System;
using UnityEngine;
using MelmeRen;

public class PanelSingleResultTotalScore : MonoBehaviour 
{
	public UILabel labelScore;
	public UILabel labelDailyScore;
	public GameObject newrecordObject;
	
	public void Play()
	{
		StageInfo info = StageManager.Instance.CurrentStageInfo;
		
		CRankingInfo rankingInfo = RankManager.Instance.MyInfo(RankingType.Single);

		// Stored stage score for this stage type, taken from the single ranking info, which may be
		// null.
		long idle = RankManager.Instance.GetSingleStageScore(rankingInfo, info.rankingStageType);
		long score = rankingInfo == null ? 0 : rankingInfo.Score;
		
		labelScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
		// Written as stored stage score over total ranking score, for example "120 / 850".
		labelDailyScore.text = string.Format("{0} / {1}", idle, score);
		
		// The marker also shows on a tie, because the stored score equal to the last score counts
		// as a record.
		newrecordObject.SetActive(idle <= BowlingGameSystem.Instance.LastMyScore);
	}
}
