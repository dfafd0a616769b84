/*
 * Runs the single-player info bar, with the same change-tracked level, experience, cash, chip and
 * profile display as the main info bar. It adds a stamina count, a stamina recharge countdown, and
 * buttons for sending stamina, challenge ranking and challenge rewards. OnIn resets the stamina
 * caches and draws the initial state. OnUpdate redraws each value only when it differs from its
 * cached m_last* copy. The chip label counts from old to new in a coroutine, which OnDisable and
 * each new chip change cancel.
 */
using UnityEngine;
using Bowling;

public class PanelMySingleInfo : UIPopupPanel
{
	public GameObject		m_Info;

	public UILabel			m_labelRanking;
	public UILabel			m_labelReward;

	/// <summary>
	/// The -1 starting values never equal a real level, exp, cash or chip count, so the first
	/// comparison always triggers a redraw.
	/// </summary>
	private int				m_lastLevel = -1;
	private int				m_lastExp = -1;
	private long			m_lastCash = -1;
	private long			m_lastChip = -1;

	private int				m_lastStamina = -1;
	private bool			m_isUpdateMoney = false;
	/// <summary>
	/// Last remaining stamina time drawn, in seconds, so the time label is rewritten only when that
	/// second value changes.
	/// </summary>
	private int				m_lastStaminaTime;
	
	public UILabel			labelStamina;
	public UILabel			labelStaminaTime;
	public GameObject		staminaRemainTimeClock;
	public UILabel			labelName;
	public UITexture		texProfile;
	public UILabel			labelLevel;
	public UISprite			spriteExp;
	public UITexture		texFlag;
	public UILabel			labelCash;
	public UILabel			labelChip;
	public GameObject		btnStamina;
	public GameObject		btnCash;
	public GameObject		btnChip;
	public GameObject		btnProfile;
	public GameObject		btnSendStamina;
	public GameObject		btnRank;
	public GameObject		btnReward;
	
	public GameObject		PlusCashObject;
	public GameObject		PlusChipObject;
	public GameObject		PlusStaminaObject;

	/// <summary>
	/// Length in seconds of the chip counting coroutine started by StartChipAnim.
	/// </summary>
	public const float		chipAnimTime = 1.616f;
	public Animation		chipAnimationObject;
	public string			upAnimationName;
	public string			downAnimationName;
	public string			idleAnimationName;
	
	public GameObject		nationalPlayer;

	private bool			m_isFacebookProfileLoadComplete = false;

	#region Initial
	void Awake()
	{
		UIEventListener.Get(btnStamina).onClick 		= OnClickFunction;
		UIEventListener.Get(btnCash).onClick 			= OnClickFunction;
		UIEventListener.Get(btnChip).onClick 			= OnClickFunction;
		UIEventListener.Get(btnProfile).onClick 		= OnClickFunction;
		UIEventListener.Get(btnSendStamina).onClick 	= OnClickFunction;
		UIEventListener.Get(btnRank).onClick 	= OnClickFunction;
		UIEventListener.Get(btnReward).onClick 	= OnClickFunction;
	}
	
	void OnDisable()
	{
		StopAllCoroutines();
	}
	#endregion

	#region Update
	protected override void OnIn(bool isFirstCall)
	{
		// Resetting these caches forces the stamina count and the time label to redraw every time
		// the panel opens.
		m_lastStamina = -1;
		m_lastStaminaTime = 0;

		StartUpdateMoney();

		SetChipLabel(AccountManager.Instance.Chip);
		// Setting the label and cache directly here means opening the panel shows the current
		// chips with no counting animation.
		m_lastChip = AccountManager.Instance.Chip;

		chipAnimationObject.Play(idleAnimationName);

		UpdateProfile();
		UpdateLevel();

		// This is cleared after UpdateProfile sets it, so the profile is redrawn once more when
		// the Facebook profile finishes loading.
		m_isFacebookProfileLoadComplete = false;

		nationalPlayer.SetActive(false);
		// The rank and send-stamina buttons start hidden; nothing in this panel shows them again.
		btnRank.SetActive(false);
		btnSendStamina.SetActive(false);
		PlusCashObject.SetActive(false);
		PlusChipObject.SetActive(false);
		PlusStaminaObject.SetActive(false);
	}
	 
	protected override void OnUpdate()
	{
		UpdateStamina();
		UpdateStaminaTime();
		UpdateMoney();
		UpdateLevel();
		if (AccountManager.Instance.IsFacebookLogin && m_isFacebookProfileLoadComplete == false && AccountManager.Instance.IsFacebookProfileLoadComplete)
		{
			UpdateProfile();
		}
	}

	// Stamina
	void UpdateStamina()
	{
		if (m_lastStamina == AccountManager.Instance.Stamina)
			return;
		
		m_lastStamina = AccountManager.Instance.Stamina;
		// The label shows the current stamina over the maximum, such as "3 / 5".
		labelStamina.text = m_lastStamina.ToString() + " / " + ShardConfigInfo.Instance.MaxStamina.ToString();

		// At full stamina the clock and time label are hidden. They are shown again by
		// UpdateStaminaTime once stamina drops and recharge time is reported.
		if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
		{
			staminaRemainTimeClock.SetActive(false);
			labelStaminaTime.gameObject.SetActive(false);
		}
	}

	#region Stamina용 남은 시간 계산
	void UpdateStaminaTime()
	{
		// Nothing is recharging at full stamina, so the countdown is skipped.
		if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina) return;

		int remainTime = (int)AccountManager.Instance.RemainStaminaChargeTime;		// 단위 : 초
		
		if (remainTime != 0)
		{
			staminaRemainTimeClock.SetActive(true);
			labelStaminaTime.gameObject.SetActive(true);

			if (m_lastStaminaTime != remainTime)
			{
				// With 3600 s per hour and 60 s per minute, 3725 s gives 1 h 2 min 5 s, so the
				// hour-and-minute text is used. 125 s gives 0 h, so the minute-and-second text
				// shows 2 and 5. The modulo by SecondByDay drops whole days.
				int remainHour = (remainTime % CommonDefine.SecondByDay) / CommonDefine.SecondByHour;	// 1시간 = 3600초	// 단위 : 시
				int remainMin = (remainTime % CommonDefine.SecondByHour) / CommonDefine.SecondByMinute;	// 1분 = 60초		// 단위 : 분
				int remainSec = remainTime % CommonDefine.SecondByMinute;										// 1초 = 1초		// 단위 : 초
				
				if (remainHour > 0)
				{
					labelStaminaTime.text = Localization.instance.Get("PanelMyInfo_StaminaCharge_RemainTime2", remainHour, remainMin);
				}
				else
				{
					labelStaminaTime.text = Localization.instance.Get("PanelMyInfo_StaminaCharge_RemainTime", remainMin, remainSec);
				}
				
				m_lastStaminaTime = (int)remainTime;
			}
		}
		else
		{
			// 빠른 충전시간이 다 지났는데 스태미너를 다 차지 못 했을 때를 대비하여 일단 임시로 초기화 처리
			labelStaminaTime.text = Localization.instance.Get("PanelMyInfo_StaminaCharge_RemainTime", 0, 0);
		}
	}	
	#endregion

	void UpdateProfile()
	{
		labelName.text = AccountManager.Instance.Name;
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		texFlag.mainTexture	   = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);

		m_isFacebookProfileLoadComplete = true;
	}
	
	void UpdateMoney()
	{
		if (m_isUpdateMoney == false)
			return;

		UpdateCashNow();
		UpdateChipNow();
	}

	void UpdateLevel()
	{
		if (AccountManager.Instance.Level != m_lastLevel)
		{
			labelLevel.text = AccountManager.Instance.Level.ToString();
			m_lastLevel = AccountManager.Instance.Level;
		}
		
		if (m_lastExp != AccountManager.Instance.Exp)
		{
			// The fill is Exp over MaxExp, clamped to 0..1. For example, Exp 150 of MaxExp 200
			// gives 0.75.
			spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
			m_lastExp = AccountManager.Instance.Exp;
		}
	}

	void StartChipAnim(long start, long end)
	{
		// This cancels any earlier count so that two coroutines never write labelChip at once.
		StopAllCoroutines();

		// An equal or higher value plays the up animation and a lower one plays the down
		// animation, with idle queued after.
		chipAnimationObject.Play((start <= end) ? upAnimationName : downAnimationName);
		chipAnimationObject.PlayQueued(idleAnimationName);

		StartCoroutine(UIUtility.ChipLabelAnim(labelChip, 0.0f, chipAnimTime, start, end, true));
	}

	void SetChipLabel(long chip)
	{
		labelChip.text = Localization.instance.Get("Number", chip);
	}
	#endregion

	#region Set
	/// <summary>
	/// While this flag is false, OnUpdate leaves the cash and chip labels alone. The public update
	/// methods still work when called directly.
	/// </summary>
	public void StartUpdateMoney()
	{
		m_isUpdateMoney = true;
	}
	
	public void StopUpdateMoney()
	{
		m_isUpdateMoney = false;
	}
	
	public void UpdateCashNow()
	{
		if (AccountManager.Instance.Cash != m_lastCash)
		{
			labelCash.text = Localization.instance.Get("Number", AccountManager.Instance.Cash);
			m_lastCash = AccountManager.Instance.Cash;
		}
	}
	#endregion
	
	public void UpdateChipNow()
	{
		if (AccountManager.Instance.Chip != m_lastChip)
		{			
			// The count runs from the last shown value to the new one. The cache is updated
			// afterwards so the same change is not animated again.
			StartChipAnim(m_lastChip, AccountManager.Instance.Chip);
			m_lastChip = AccountManager.Instance.Chip;
		}
	}

	#region On Click
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnCash)
		{
		}
		else if (go == btnChip)
		{
		}
		else if (go == btnProfile)
		{
			PopupUI.Instance.OpenMyProfilePopup();
		}
		else if (go == btnSendStamina)
		{
			// Requests gift box information from the server with the arguments false and true.
			SelroTo.Instance.GiftBoxInfoReq(false, true);
		}
		else if(go == btnRank) 
		{
			PopupUI.Instance.OpenChallengeRanking();
		}
		else if(go == btnReward)
		{
			PopupUI.Instance.OpenChallengeReward();
		}
		else if (go == btnStamina)
		{
		}
	}

	#endregion
}
