/*
 * Drives the jackpot-king popup. OnIn starts the season and replay countdowns, draws the ranking
 * slots and total prize, and then starts a loop that re-requests the top ranking every 10 seconds.
 * OnUpdate refreshes the season text every 30 seconds and the replay text every frame until each
 * deadline passes. Later refreshes animate total-prize changes and show a congratulations popup
 * when the player newly becomes top ranker. The Play button joins a game only once the replay time
 * has been reached.
 */
using UnityEngine;
using System;
using System.Collections;
using Network;
using MelmeRen;

public class PanelJackpotKing : UIPopupPanel {
	/// <summary>
	/// Start and end times passed to UIUtility.ChipLabelAnim for the total-prize label animation.
	/// </summary>
	private const float	chipAnimStartTime = 1.42f;
	private const float	chipAnimEndTime = 2.1f;

	public UILabel		m_labelSlotTitle;
	public UILabel		m_labelTotalChip;
	public UILabel		m_labelChip;
	public UILabel		labelSeasonResetTime;
	public UILabel		labelRePlayTime;
	public GameObject	goRePlay;
	public GameObject	goNextChance;

	public PanelJackpotKingSlot	m_FirstRankSlot;
	public PanelJackpotKingSlot	m_MyRankSlot;

	public GameObject	btnPlay;
	public GameObject	btnClose;
	public GameObject	btnJackpotKingInfo;
	public GameObject	btnJackpotKingLastWeekResult;

	// 로우바운스볼 못하는이유 제시 UI가 없어서...
	public AudioClip	cannotJoinAudioClip;

	/// <summary>
	/// Seconds left until the next season-text refresh. Starting at 0 makes the first OnUpdate
	/// refresh it immediately.
	/// </summary>
	private float	m_fUpdateSeasonResetTime = 0f;

	/// <summary>
	/// Top-rank status at the previous refresh; a change from false to true triggers the
	/// congratulations popup.
	/// </summary>
	private bool	m_bOldTopRank;
	private bool	m_bCurTopRank;
	/// <summary>
	/// Allows only one total-prize animation at a time. It is cleared when an animation starts and
	/// set again by EndTotlalChipLabelAnim.
	/// </summary>
	private bool	m_bIsUpdateTotalChip = false;
	/// <summary>
	/// Value the next animation starts from. The first call sets it to 0, so the first later
	/// refresh animates from 0 up to the current prize.
	/// </summary>
	private long	m_nOldTotalChip;
	/// <summary>
	/// Set once the season end or the replay time has passed; it stops further countdown updates
	/// for that timer.
	/// </summary>
	private bool	m_bEnableSeasonJackpot;
	private bool	m_bEnableReplayJackpot;

	private void Awake() {
		UIEventListener.Get(btnPlay).onClick		= OnClickFunction;
		UIEventListener.Get(btnJackpotKingInfo).onClick = OnClickFunction;
		UIEventListener.Get(btnJackpotKingLastWeekResult).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall) {
		InitJackpotSeasonResetTime();
		InitJackpotReplayTime();

		m_bIsUpdateTotalChip = true;

		m_labelChip.text = Localization.instance.Get("Number", ShardConfigInfo.Instance.JackpotKingEntryFee);

		SetJackpotInfo(isFirstCall);
		StartCoroutine(UpdateJackpotInfo());
	}

	protected override void OnUpdate() {
		UpdateJackpotSeasonResetTime();
		UpdateJackpotReplayTime();
	}

	IEnumerator UpdateJackpotInfo() {

		// OnIn has just filled the info, so the first request waits 10 s.
		yield return new WaitForSeconds(10f);

		// This loop never exits by itself; it ends only when the coroutine is stopped.
		while (true) {
			JackpotKingUI.Instance.RequestJackpotKingTopRankingReq();

			while(JackpotKingUI.Instance.bIsUpdateTopRankInfo == false) {
				yield return null;
			}

			SetJackpotInfo();
			
			yield return new WaitForSeconds(10f);
		}
	}

	public void SetJackpotInfo(bool isFirstCall = false) {
		
		// The player counts as top ranker with at least one play and a best score at or above the
		// top score; a tie also counts.
		if (JackpotKingUI.Instance.i16MyPlayCnt > 0
			&& JackpotKingUI.Instance.i16MyBestScore >= JackpotKingUI.Instance.cTopRankInfo.i16BestScore) {
			m_bCurTopRank = true;
		} else {
			m_bCurTopRank = false;
		}

		// The first call only records a baseline and shows the prize as plain text, with no popup
		// and no animation.
		if (isFirstCall) {
			m_bOldTopRank = m_bCurTopRank;
			m_nOldTotalChip = 0;
			m_labelTotalChip.text = Localization.instance.Get("Number", JackpotKingUI.Instance.cTopRankInfo.i64TotalPrize);
		} else {
			// Only a change into top rank opens the popup; a change out of it just updates the
			// baseline.
			if (m_bOldTopRank != m_bCurTopRank) {
				if (m_bCurTopRank) {
					PopupUI.Instance.OpenCongratulations(Localization.instance.Get("PanelJackpotKing_Congratulations"), null);
				}

				m_bOldTopRank = m_bCurTopRank;
			}

			UpdateTotalChip(JackpotKingUI.Instance.cTopRankInfo.i64TotalPrize);
		}

		int	iTotalPlayerCnt = JackpotKingUI.Instance.cTopRankInfo.i32TotalTopRankerCnt;
		
		// A top ranker sees only the first-rank slot, titled by whether there is more than one top
		// ranker. Otherwise both slots show if anyone is ranked, and neither shows if no one is.
		if (m_bCurTopRank) {
			m_FirstRankSlot.gameObject.SetActive(true);
			m_MyRankSlot.gameObject.SetActive(false);
			
			m_FirstRankSlot.Play(true, true, iTotalPlayerCnt);

			if (iTotalPlayerCnt > 1) {
				m_labelSlotTitle.text = Localization.instance.Get("PanelJackpotKing_SlotTitle3");
			} else {
				m_labelSlotTitle.text = Localization.instance.Get("PanelJackpotKing_SlotTitle2");
			}
		} else {
			if (iTotalPlayerCnt > 0) {
				m_MyRankSlot.gameObject.SetActive(true);
				m_FirstRankSlot.gameObject.SetActive(true);

				m_FirstRankSlot.Play(false, true, iTotalPlayerCnt);
				m_MyRankSlot.Play(true, false, 0);

				m_labelSlotTitle.text = Localization.instance.Get("PanelJackpotKing_SlotTitle1");
			} else {
				m_MyRankSlot.gameObject.SetActive(false);
				m_FirstRankSlot.gameObject.SetActive(false);
			}
		}
	}

	private void PlayJackpot() {
		// The checks run in order: an ended season shows the no-jackpot popup, too few chips opens
		// the shop, and only then can a replay join. A fee equal to the chip balance is allowed.
		if (JackpotKingUI.Instance.bEndSeason) {
			PopupUI.Instance.OpenNoJackpot(null);
		} else if (ShardConfigInfo.Instance.JackpotKingEntryFee > AccountManager.Instance.Chip) {
			ShopUI.Instance.OpenChipShop();

			if(null != cannotJoinAudioClip){
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
			}

		} else if (goRePlay.activeSelf) {
			m_bOldTopRank = m_bCurTopRank;
			PanelJackpotResult._bEnableAD = true;

			JackpotKingUI.Instance.JoinJackpotKingGameReq(false);
		}
	}

	private void OnClickFunction(GameObject go) {
		if(go == btnPlay) {
			if (goRePlay.activeSelf) {
				PlayJackpot();
			}
		}
		else if (go == btnJackpotKingInfo) {
			PopupUI.Instance.OpenJackpoKingInfo();
		}
		else if(go == btnJackpotKingLastWeekResult) {
			PopupUI.Instance.OpenJackpotKingLastWeekResult();
		}
	}

	private void InitJackpotSeasonResetTime() {
		m_bEnableSeasonJackpot = false;
		m_fUpdateSeasonResetTime = 0f;

		TimeSpan	span = JackpotKingUI.Instance.dtSeasonEndDate - SelroTo.Instance.ServerTime;
		UpdateJackpotSeasonResetTimeText(span);
	}

	private void UpdateJackpotSeasonResetTime() {
		if (!m_bEnableSeasonJackpot) {
			m_fUpdateSeasonResetTime -= Time.deltaTime;
			if (m_fUpdateSeasonResetTime <= 0f) {
				m_fUpdateSeasonResetTime = 30f;

				TimeSpan span = JackpotKingUI.Instance.dtSeasonEndDate - SelroTo.Instance.ServerTime;
				UpdateJackpotSeasonResetTimeText(span);
			}
		}
	}

	/// <summary>
	/// Inside these Text methods, Time is the TimeSpan parameter, not Unity's Time class.
	/// </summary>
	private void UpdateJackpotSeasonResetTimeText(TimeSpan Time) {
		if (Time.TotalSeconds > 0) {
			string	strKey = string.Empty;
			// Under one day the hour key is used, also under one hour.
			if (Time.TotalDays >= 1) {
				// For example, 1 day 5 h 30 m uses the Day key with arguments 1, 5 and 30.
				strKey = "PanelJackpotKing_SeasonResetTime_Day";
			} else {
				strKey = "PanelJackpotKing_SeasonResetTime_Hour";
			}
			labelSeasonResetTime.text = Localization.instance.Get(strKey, Time.Days, Time.Hours, Time.Minutes);
		} else {
			labelSeasonResetTime.text = Localization.instance.Get("PanelJackpotKing_SeasonResetTime_Hour", 0, 0, 0);
			// A remaining time of zero or less marks the season as ended, which makes PlayJackpot
			// open the no-jackpot popup and stops the 30-second refresh.
			JackpotKingUI.Instance.bEndSeason = true;
			m_bEnableSeasonJackpot = true;
		}
	}

	private void InitJackpotReplayTime() {
		m_bEnableReplayJackpot = false;

		TimeSpan span = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
		UpdateJackpotReplayTimeText(span);
	}

	private void UpdateJackpotReplayTime() {
		if (!m_bEnableReplayJackpot) {
			// Unlike the season timer, this countdown is recomputed every frame so its seconds
			// stay current.
			TimeSpan span = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
			UpdateJackpotReplayTimeText(span);
		}
	}

	private void UpdateJackpotReplayTimeText(TimeSpan Time) {
		if (Time.TotalSeconds > 0) {

			goRePlay.SetActive(false);
			goNextChance.SetActive(true);

			// Hours are passed as truncated TotalHours, so spans over a day show as hours; for
			// example, 1 day 2 h 5 m 9 s becomes 26, 5 and 9.
			labelRePlayTime.text = Localization.instance.Get("PanelJackpotKing_ReplayTime", (int)Time.TotalHours, Time.Minutes, Time.Seconds);
		} else {
			goRePlay.SetActive(true);
			goNextChance.SetActive(false);

			labelRePlayTime.text = Localization.instance.Get("PanelJackpotKing_Play");
			// Once the replay is available, updates stop until the next OnIn calls
			// InitJackpotReplayTime again.
			m_bEnableReplayJackpot = true;
		}
	}

	private void UpdateTotalChip(long nCurTotalChip) {
		// A change that arrives while an animation runs is skipped. Because m_nOldTotalChip is not
		// updated then, the next refresh still detects the change.
		if (nCurTotalChip != m_nOldTotalChip && m_bIsUpdateTotalChip) {
			m_bIsUpdateTotalChip = false;

			StartCoroutine(UIUtility.ChipLabelAnim(m_labelTotalChip, chipAnimStartTime, chipAnimEndTime, m_nOldTotalChip, nCurTotalChip, true, EndTotlalChipLabelAnim));
			// The start value is updated as soon as the animation begins, so the next comparison
			// uses this new target.
			m_nOldTotalChip = nCurTotalChip;
		}
	}

	private void EndTotlalChipLabelAnim() {
		m_bIsUpdateTotalChip = true;
	}
}
