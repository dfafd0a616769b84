using System;
using UnityEngine;
using MelmeRen;

/// <summary>
/// 랭크 패널 내 구간. 
/// </summary>
public class PanelRankInfo : MonoBehaviourObject
{
	public UISprite spriteTier;				//리그 정보
	public GameObject goNoRank;				//Unranked
	public UILabel labelRankNumber;			//리그 명

	public UILabel labelSeasonEndRemainTime;	//시즌 종료까지 남은 시간

	public GameObject btnMore;				//More 버튼
	public GameObject goPopupAlert;			//More 버튼 팝업 알림

	private bool m_bIsUpdate = false;		//랭크 정보 확인 루틴 on/off
	private TimeSpan m_lastRemainTime;		//마지막 시간 저장

	/// <summary>
	/// More starts hidden. Nothing in this class turns it back on.
	/// </summary>
	private void Awake()
    {
        UIEventListener.Get(btnMore).onClick = OnClickFunction;
		btnMore.SetActive (false);
    }

	/// <summary>
	/// Waits for league info. While it is null, a "no rank" placeholder is shown and Update polls
	/// until the info arrives.
	/// </summary>
	public void Play()
	{
		//업데이트 중지
		m_bIsUpdate = false;

		//챌린지 모드 정보 세율때까지 기다렸다가 시작하는 방식
		CRankingInfo myInfo = RankManager.Instance.MyInfo (RankingType.League);

		//정보가 없을때
		if(myInfo == null)
		{
			//웨잍 모드
			m_bIsUpdate = true;

			//안보이게
			spriteTier.gameObject.SetActive(false);

			//보이게
			labelRankNumber.gameObject.SetActive(true);
			goNoRank.SetActive (true);
			labelRankNumber.text = Localization.instance.Get("RankT_NoRank");
		}
		else
		{
			//시간 업데이트
			UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now);

			//랭크 갱신
			UpdateRank(AccountManager.Instance.Chip);

			//MORE 버튼 팝업 알림
			goPopupAlert.SetActive(PopupUI.Instance.SeasonPopupCount != 0);
		}
	}

	//챌린지 서버 배치정보에 따라 마크 지정
	private void SetMark(int nID)
	{
		//마크에 대한 리소스는 게임상에서 지원함으로 받은 리소스에서 값만 가져옴
		MyLeagueInfo league = RankManager.Instance.GetMyLeagueInfo (nID);

		//정보가 있는것만 세팅
		if (league != null) 
		{
			labelRankNumber.text = Localization.instance.Get("PanelPopupLeagueRank_Label" + league.strName);		//랭크이름
			spriteTier.spriteName = "A_LeagueIcon" + league.strName;								//챌린지 아이콘
		}
	}

	/// <summary>
	/// Redraws the countdown only while it is non-negative and shrinking, and only when the day or
	/// hour part changes. Example: 2d 5h to 2d 4h redraws, but 2d 5h 10m to 2d 5h 9m does not.
	/// </summary>
	void Update()
	{
		TimeSpan leftSeasonEndRemainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now;
		// The first UpdateSeasonEndRemainTime call sets m_lastRemainTime. Until then it is zero,
		// so this test never passes.
		if (leftSeasonEndRemainTime.TotalMilliseconds >= 0 && leftSeasonEndRemainTime < m_lastRemainTime)
		{
			if (leftSeasonEndRemainTime.Days != m_lastRemainTime.Days || leftSeasonEndRemainTime.Hours != m_lastRemainTime.Hours)
			{
				UpdateSeasonEndRemainTime(leftSeasonEndRemainTime);
			}
		}

		//랭크 정보를 받지 못하여, 풀리지 않을때
		if(m_bIsUpdate == true)
		{
			//챌린지 모드 정보 세율때까지 기다렸다가 시작하는 방식
			CRankingInfo myInfo = RankManager.Instance.MyInfo (RankingType.League);

			//정보가 들어오면,
			if( myInfo != null )
			{
				//시간 업데이트
				UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now);

				//랭크 갱신
				UpdateRank(AccountManager.Instance.Chip);

				//MORE 버튼 팝업 알림
				goPopupAlert.SetActive(PopupUI.Instance.SeasonPopupCount != 0);

				//웨잍모드 종료
				m_bIsUpdate = false;
			}
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if( go == btnMore )
		{
			//이동
			PopupUI.Instance.OpenTotalRanking();

			//해당 버튼의 알림 활성화 해제
			goPopupAlert.SetActive(false);
		}
	}

	//리그 정보에 따라 랭크 표시
	private void UpdateRank(long chip)
	{
		//챌린지 모드 정보
		CRankingInfo myInfo = RankManager.Instance.MyInfo (RankingType.League);

		// League ID 0 means unranked, so the tier sprite is swapped for the no-rank marker.
		if (myInfo.i32MainLeagueID == 0) {
			spriteTier.gameObject.SetActive (false);

			goNoRank.SetActive (true);
			labelRankNumber.text = Localization.instance.Get ("RankT_NoRank");
		} else {
			goNoRank.SetActive (false);
			spriteTier.gameObject.SetActive (true);

			SetMark (myInfo.i32MainLeagueID);
		}
	}

	//챌린지 종료시간 갱신
    private void UpdateSeasonEndRemainTime(TimeSpan remainTime)
    {
		m_lastRemainTime = remainTime;

		if(remainTime.TotalDays < 1.0d)
		{
			labelSeasonEndRemainTime.text = Localization.instance.Get(
				"PanelPopupChallengeRanking_Time2",
				remainTime.Hours,
				remainTime.Minutes);
		}
		else
		{
			labelSeasonEndRemainTime.text = Localization.instance.Get(
				"PanelPopupChallengeRanking_Time1",
				remainTime.Days,
				remainTime.Hours);
		}
    }
}
