/*
 * Shows a single badge with the combined count of slot-machine and roulette plays, plus a
 * free-slot countdown label. Start always draws the badge. OnEnable redraws it only if the count
 * changed and redraws the timer. Update refreshes the timer text every 30 seconds until the free
 * play becomes available. Resuming the app recomputes the timer from server time.
 */
using UnityEngine;

public class PanelMinigameBadge : MonoBehaviourObject
{
	public GameObject	goBadges;
	public UILabel		labelBadges;
	public UILabel		labelFreeSlotTime;

	private float		m_fUpdateFreeSlotMachineTime = 0.0f;
	/// <summary>
	/// Holds the last drawn count after CommonDefine.MaxBageView has been applied, so later
	/// comparisons are made on capped values.
	/// </summary>
	private int m_counts;

	void Start()
	{
		int possibleCount = MinigmaePossibleCount();
		// Unity calls OnEnable before Start. Since m_counts starts at 0, a count of 0 would be
		// skipped by UpdateBadge, so Start draws the badge unconditionally to set its initial
		// state.
		PlayBadge(possibleCount);
	}

	void OnApplicationPause(bool isPause)
	{
		if (isPause == false)
			SetFreeSlotMachineTime();
	}

	void OnEnable()
	{
		int possibleCount = MinigmaePossibleCount();
		UpdateBadge(possibleCount);
		SetFreeSlotMachineTime();
	}

	void Update()
	{
		UpdateFreeSlotMachineTime();
	}

	void UpdateBadge(int count)
	{
		if (m_counts == count)
			return;

		PlayBadge(count);
	}

	void SetFreeSlotMachineTime()
	{
		m_fUpdateFreeSlotMachineTime = 0.0f;

		if (AccountManager.Instance.CanPlayFreeSlotMachine)
		{
			labelFreeSlotTime.text = Localization.instance.Get("PanelMinigameBadge_FreeSlotMachine1");
		}
		else
		{
			System.TimeSpan	remainTime = AccountManager.Instance.RemainFreeSlotMachineTime - SelroTo.Instance.ServerTime;
			UpdateFreeSlotMachineTimeText(remainTime);
		}
	}

	void UpdateFreeSlotMachineTime()
	{
		if (AccountManager.Instance.CanPlayFreeSlotMachine == false)
		{
			m_fUpdateFreeSlotMachineTime += Time.deltaTime;

			if (m_fUpdateFreeSlotMachineTime >= 30.0f)
			{
				m_fUpdateFreeSlotMachineTime = 0.0f;
				System.TimeSpan	remainTime = AccountManager.Instance.RemainFreeSlotMachineTime - SelroTo.Instance.ServerTime;
				UpdateFreeSlotMachineTimeText(remainTime);
			}
		}
	}

	void UpdateFreeSlotMachineTimeText(System.TimeSpan Time)
	{
		if (Time.TotalSeconds > 0)
		{
			int Hour = (int)Time.TotalHours;
			labelFreeSlotTime.text = Localization.instance.Get("PanelMinigameBadge_FreeSlotMachine0", Hour, Time.Minutes);
		}
		else
		{
			labelFreeSlotTime.text = Localization.instance.Get("PanelMinigameBadge_FreeSlotMachine1");
			// Setting the account flag here ends the countdown, because UpdateFreeSlotMachineTime
			// only runs while the flag is false.
			AccountManager.Instance.CanPlayFreeSlotMachine = true;
		}
	}

	void PlayBadge(int count)
	{
		m_counts = count;
		goBadges.SetActive(count > 0);
		labelBadges.text = count.ToString();
	}

	//-----------------------
	int MinigmaePossibleCount()
	{
		int possibleCount = 0;
		int freeSlotMachineCount = AccountManager.Instance.MinigamePlayPossibleCount;
		int rouletteCount = AccountManager.Instance.MinigameRoulettePossibleCount;

		// For example, 3 slot plays and 2 roulette plays make 5, which is then passed through
		// CommonDefine.MaxBageView before being displayed.
		possibleCount = freeSlotMachineCount + rouletteCount;

		possibleCount = CommonDefine.MaxBageView(possibleCount);

		return possibleCount;
	}
}
