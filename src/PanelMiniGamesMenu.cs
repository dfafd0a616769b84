/*
 * Runs the minigame menu. It shows badges with the slot-machine and roulette play counts, a
 * countdown to the next free slot play, and a countdown to the next jackpot play. OnIn draws
 * everything fresh and then routes to a minigame according to the static _eMiniGameMode, which
 * OnDisable resets. OnUpdate redraws a badge only when its count changes. It refreshes the
 * free-slot text every 30 seconds and the jackpot text every frame until that timer runs out.
 * Resuming the app redraws both timers from server time.
 */
using UnityEngine;

public class PanelMiniGamesMenu : UIPopupPanel
{
	public GameObject	btnSlotmachine;
	public GameObject	btnRoulette;
	public GameObject	btnJackpotKing;
	public UILabel		labelFreeSlotTime;
	public UILabel		labelJackpotRePlayTime;
	
	public GameObject[]	goBadges;
	public UILabel[]	labelBadges;
	
	/// <summary>
	/// Seconds gathered from Time.deltaTime since the last free-slot text refresh. It is reset to
	/// zero by each refresh.
	/// </summary>
	private float		m_fUpdateFreeSlotMachineTime = 0.0f;
	/// <summary>
	/// This is public static so that it can be set before the panel opens. OnIn reads it to pick a
	/// minigame, and OnDisable returns it to None.
	/// </summary>
	public static CommonDefine.MiniGameMode 	_eMiniGameMode = CommonDefine.MiniGameMode.None;
	private bool m_bEnableJackpot = false;
	/// <summary>
	/// Raw badge counts, indexed by the integer value of MiniGameMode. The array has four slots, so
	/// every mode passed to the badge methods must cast to 0–3, and goBadges and labelBadges must
	/// be laid out by the same index.
	/// </summary>
	private int[]						m_counts;

	void Awake ()
	{
		m_counts = new int[4];
		UIEventListener.Get( btnSlotmachine ).onClick = OnClickFunction;
		UIEventListener.Get( btnRoulette ).onClick = OnClickFunction;
		UIEventListener.Get( btnJackpotKing ).onClick = OnClickFunction;
	}

	void OnDisable()
	{	
		// Clearing the mode here means a later opening only routes to a specific game if the mode
		// is set again first.
		_eMiniGameMode = CommonDefine.MiniGameMode.None;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		PlayBadge(CommonDefine.MiniGameMode.SlotMachine, AccountManager.Instance.MinigamePlayPossibleCount);
		PlayBadge(CommonDefine.MiniGameMode.Roulette, AccountManager.Instance.MinigameRoulettePossibleCount);
		SetFreeSlotMachineTime();
		InitJackpotReplayTime();	
		// Compares against the enum's zero value. In that case the menu goes to the slot-machine
		// phase; Roulette and JackpotKing go to their own screens.
		if (_eMiniGameMode == 0)
		{
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Minigame );
		}
		else if (_eMiniGameMode == CommonDefine.MiniGameMode.Roulette)
		{
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.MinigameRullet );	
		}
		else if (_eMiniGameMode == CommonDefine.MiniGameMode.JackpotKing)
		{
			
			 JackpotKingUI.Instance.OpenJackpotKing();	
		}
	}
	//---------------------
	protected override void OnUpdate()
	{	
		UpdateBadge(CommonDefine.MiniGameMode.SlotMachine, AccountManager.Instance.MinigamePlayPossibleCount);
		UpdateBadge(CommonDefine.MiniGameMode.Roulette, AccountManager.Instance.MinigameRoulettePossibleCount);

		UpdateFreeSlotMachineTime();
		UpdateJackpotReplayTime();
	}

	void OnApplicationPause(bool isPause)
	{
		if (isPause == false)
		{
			SetFreeSlotMachineTime();
			InitJackpotReplayTime();	
		}
	}

	void UpdateBadge(CommonDefine.MiniGameMode mode, int count)
	{
		int index = (int)mode;

		// The count is unchanged, so the badge is left as it is. This skips redrawing it every
		// frame.
		if (m_counts[index] == count)
			return;
		
		PlayBadge(mode, count);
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
			// Remaining time is the next free-play time minus the current server time. It can be
			// zero or negative once the time has passed.
			System.TimeSpan	remainTime = AccountManager.Instance.RemainFreeSlotMachineTime - SelroTo.Instance.ServerTime;
			UpdateFreeSlotMachineTimeText(remainTime);
		}
	}

	void UpdateFreeSlotMachineTime()
	{
		if (AccountManager.Instance.CanPlayFreeSlotMachine == false)
		{
			m_fUpdateFreeSlotMachineTime += Time.deltaTime;

			// The text shows only hours and minutes, so it is recomputed from server time every 30
			// seconds of accumulated frame time rather than every frame.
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
			// Whole hours come from the truncated TotalHours, so days fold into the hour figure.
			// For example, 1 day 2 h 5 min gives Hour 26 and Minutes 5.
			int Hour = (int)Time.TotalHours;
			labelFreeSlotTime.text = Localization.instance.Get("PanelMinigameBadge_FreeSlotMachine0", Hour, Time.Minutes);
		}
		else
		{
			labelFreeSlotTime.text = Localization.instance.Get("PanelMinigameBadge_FreeSlotMachine1");
			// Marking the free play as available stops the 30-second countdown in
			// UpdateFreeSlotMachineTime on the next frames.
			AccountManager.Instance.CanPlayFreeSlotMachine = true;
		}
	}

	void InitJackpotReplayTime()
	{
		// Clearing the flag lets UpdateJackpotReplayTime resume its per-frame countdown after
		// opening or resuming.
		m_bEnableJackpot = false;
		System.TimeSpan	remainTime = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
		UpdateJackpotReplayTimeText(remainTime);
	}
	
	void UpdateJackpotReplayTime()
	{
		// The jackpot text includes seconds, so it is recomputed every frame until the timer ends.
		if (m_bEnableJackpot == false)
		{
			System.TimeSpan	remainTime = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - SelroTo.Instance.ServerTime;
			UpdateJackpotReplayTimeText(remainTime);
		}
	}
	void UpdateJackpotReplayTimeText(System.TimeSpan Time)
	{
		if (Time.TotalSeconds > 0)
		{
			// The hours are passed as truncated whole TotalHours, like the free-slot label.
			labelJackpotRePlayTime.text = Localization.instance.Get("PanelMinigameBadge_JackpotKing0", (int)Time.TotalHours, Time.Minutes, Time.Seconds);
		}
		else
		{
			labelJackpotRePlayTime.text = Localization.instance.Get("PanelMinigameBadge_JackpotKing1");
			// This stops further per-frame jackpot countdown updates until InitJackpotReplayTime
			// runs again.
			m_bEnableJackpot = true;
		}
	}
	
	//---------------------
	void PlayBadge(CommonDefine.MiniGameMode mode, int count)
	{
		int index = (int)mode;
		// The raw count is stored before CommonDefine.MaxBageView is applied. This lets
		// UpdateBadge compare raw counts, and the badge shows whenever the raw count is above
		// zero.
		m_counts[index] = count;
		goBadges[index].SetActive(count > 0);
		count = CommonDefine.MaxBageView( count );
		labelBadges[index].text = count.ToString();
	}

	//---------------------
	void OnClickFunction( GameObject go )
	{
		if (go == btnSlotmachine)
		{
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Minigame );
				
		}
		else if (go == btnRoulette)
		{
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.MinigameRullet );
		}
		else if (go == btnJackpotKing)
		{
			JackpotKingUI.Instance.OpenJackpotKing();	
		}
	}
}
