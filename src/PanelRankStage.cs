using System;
using UnityEngine;
using MelmeRen;

public class PanelRankStage : UIPopupPanel
{

	public UILabel				labelSeasonEndRemainTime;		//시즌 종료 표시 문구 """2015. 12. 21 시즌 종료"""
	public UISprite				spriteTier;				//스프라이트
	public UILabel				labelRank;				//지금 순위
	public GameObject			goNoRank;				//Non-Rank 에만 쓰임.

	public Transform            transSpot1;				//위치1 로비
	public Transform            transSpot2;				//위치2 인게임

	public GameObject			btnRank;				//RANK 버튼
	public GameObject			goPopupAlertTotalWinning;		//TOTAL WINNING 의 팝업창 알림

	private TimeSpan m_lastSeasonEndRemainTime;				//마지막으로 받은 시즌 남은 시간

	private void Awake()
	{
		UIEventListener.Get( btnRank ).onClick = OnClickFunction;
		btnRank.SetActive (false);
	}

	/// <summary>
	/// With friends mode, or with no league info yet, the panel closes at once and the countdown is
	/// not set.
	/// </summary>
	void OnEnable()
	{
		//인게임 일때
		if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends )
		{
			//MORE 버튼 끔
			btnRank.SetActive (false);

			Out ();
			return;
		}

		//챌린지 모드 정보
		CRankingInfo myInfo = RankManager.Instance.MyInfo (RankingType.League);

		//정보를 받을수 없는 경우
		if(myInfo == null)
		{
			//MORE 버튼 끔
			btnRank.SetActive (false);

			Out ();
			return;
		}

		//보임제어
		spriteTier.gameObject.SetActive(true);
		// The alert is shown only outside single mode and only while season popups are pending.
		goPopupAlertTotalWinning.SetActive (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single && PopupUI.Instance.SeasonPopupCount != 0);

		//시즌 종료까지 남은 시간 갱신
		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now);
	}

	/// <summary>
	/// Same change filter as PanelRankInfo. A negative remaining time is ignored, so a season end
	/// that moved earlier does not show a negative countdown.
	/// </summary>
	private void UpdateSeasonEnd()
	{
		TimeSpan leftSeasonEndRemainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now;

		//남은 시간 : 마이너스값은 다른 이슈가 나타남. 리셋시간이 이전으로 변경됨.
		if (leftSeasonEndRemainTime.TotalMilliseconds >= 0 && leftSeasonEndRemainTime < m_lastSeasonEndRemainTime)
		{
			//시간이 변했을때만 갱신. 불필요한 갱신을 줄임.
			if (leftSeasonEndRemainTime.Days != m_lastSeasonEndRemainTime.Days || leftSeasonEndRemainTime.Hours != m_lastSeasonEndRemainTime.Hours)
			{
				UpdateSeasonEndRemainTime(leftSeasonEndRemainTime);
			}
		}
	}

	//남은 시간 갱신
	private void UpdateSeasonEndRemainTime(TimeSpan remainTime)
	{
		// Stored before formatting so that UpdateSeasonEnd can compare the next reading against
		// it.
		m_lastSeasonEndRemainTime = remainTime;		//나중에 계산하기 위해 기억해 둠

		//하루 이하 인경우
		if (remainTime.TotalDays < 1.0d)
		{
			labelSeasonEndRemainTime.text = Localization.instance.Get(
				"PanelMainMenu_Time2",
				remainTime.Hours,
				remainTime.Minutes);
		}
		else
		{
			labelSeasonEndRemainTime.text = Localization.instance.Get(
				"PanelMainMenu_Time1",
				remainTime.Days,
				remainTime.Hours);
		}
	}

	void OnClickFunction( GameObject go )
	{
		if( go == btnRank )
		{
			//이동
			PopupUI.Instance.OpenTotalRanking ();

			//팝업창 알림 끔
			goPopupAlertTotalWinning.SetActive(false);
		}
	}

	/// <summary>
	/// Spot2 is used in friends (in-game) mode and spot1 everywhere else.
	/// </summary>
	void SetTierIconPosition()
	{
		//인게임 일때
		if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends )
		{
			//해당 수치로 조정
			btnRank.transform.position = transSpot2.position;
			goNoRank.transform.position = transSpot2.position;
		}
		else
		{
			//해당 수치로 조정
			btnRank.transform.position = transSpot1.position;
			goNoRank.transform.position = transSpot1.position;
		}
	}
}
