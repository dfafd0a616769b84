/*
 * Keeps the player info bar in step with AccountManager. It shows name, profile picture, flag,
 * level, experience fill, cash and chips, plus an opponent panel during play-with-friends games.
 * Each frame, OnUpdate compares current account values with cached m_last* values and redraws only
 * what changed. A chip change plays an up or down animation and counts the label from the old
 * value to the new one in a coroutine. Money updates can be paused with StopUpdateMoney and
 * resumed with StartUpdateMoney.
 */
using UnityEngine;
using Bowling;

public class PanelMyInfo : UIPopupPanel
{
	/// <summary>
	/// The -1 starting values never match a real level or exp, so the first UpdateLevel call always
	/// draws them.
	/// </summary>
	private int	m_lastLevel = -1;
	private int m_lastExp = -1;
	private long m_lastCash = -1;
	private long m_lastChip = -1;
	private int m_lastStamina = -1;
	private bool m_isUpdateMoney = false;
	private int m_lastStaminaTime = 0;
	
	public UILabel			labelName;
	public UITexture		texProfile;
	public UILabel			labelLevel;
	public UISprite			spriteExp;
	public UITexture		texFlag;
	public UILabel			labelCash;
	public UILabel			labelChip;
	public GameObject		btnCash;
	public GameObject		btnChip;
	public GameObject		btnProfile;
	
	public GameObject		PlusCashObject;
	public GameObject		PlusChipObject;
	
	/// <summary>
	/// Length in seconds of the chip counting coroutine started by StartChipAnim.
	/// </summary>
	public const float		chipAnimTime = 1.616f;
	public Animation		chipAnimationObject;
	public string			upAnimationName;
	public string			downAnimationName;
	public string			idleAnimationName;
	
	public GameObject		nationalPlayer;
	public PanelMyInfoVSFriend	panelMyInfoVSFriend;
	
	public const int		MaxStamina = 5;

	private bool m_isFacebookProfileLoadComplete = false;

	void Awake()
	{
		UIEventListener.Get(btnCash).onClick 	= OnClickFunction;
		UIEventListener.Get(btnChip).onClick 	= OnClickFunction;
		UIEventListener.Get(btnProfile).onClick = OnClickFunction;
	}
	
	void OnDisable()
	{
		// This cancels any chip counting coroutine still running when the panel goes inactive.
		StopAllCoroutines();
	}

	protected override void OnIn(bool isFirstCall)
	{
		StartUpdateMoney();
		
		// The chip label and m_lastChip are set directly here, so opening the panel shows the
		// current chips without a counting animation.
		SetChipLabel(AccountManager.Instance.Chip);
		m_lastChip = AccountManager.Instance.Chip;
		
		chipAnimationObject.Play(idleAnimationName);
		
		UpdateProfile();
		UpdateLevel();

		// This flag is cleared after UpdateProfile sets it, so OnUpdate redraws the profile once
		// more when the Facebook profile finishes loading.
		m_isFacebookProfileLoadComplete = false;

		nationalPlayer.SetActive(false);
		PlusCashObject.SetActive(false);
		PlusChipObject.SetActive(false);
	}
	
	protected override void OnUpdate()
	{
		UpdateMoney();
		UpdateLevel();
		UpdateVSFriend();
		// The profile is reloaded only once per opening: UpdateProfile sets the flag and stops
		// further calls.
		if (AccountManager.Instance.IsFacebookLogin && m_isFacebookProfileLoadComplete == false && AccountManager.Instance.IsFacebookProfileLoadComplete)
		{
			UpdateProfile();
		}
	}
	
	protected override void OnFocus()
	{
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
	}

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
			// fills 0.75.
			spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
			m_lastExp = AccountManager.Instance.Exp;
		}
	}

	void UpdateVSFriend()
	{
		// The opponent panel stays visible only while in friend mode with a known opponent.
		// IsPlaying is checked so that Play and Stop are called only when the state actually
		// changes.
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends && 
			PlayWithFriendManager.Instance.CurrentOpponentInfo != null)
		{
			if (panelMyInfoVSFriend.IsPlaying == false)
			{
				panelMyInfoVSFriend.Play();
			}
		}
		else if (panelMyInfoVSFriend.IsPlaying == true)
		{
			panelMyInfoVSFriend.Stop();
		}
	}
	
	void StartChipAnim(long start, long end)
	{
		// This cancels any earlier count so that two coroutines never write labelChip at once.
		StopAllCoroutines();
		
		// An equal or higher value plays the up animation and a lower one plays the down
		// animation. Idle is queued to follow.
		chipAnimationObject.Play((start <= end) ? upAnimationName : downAnimationName);
		chipAnimationObject.PlayQueued(idleAnimationName);
		
		StartCoroutine(UIUtility.ChipLabelAnim(labelChip, 0.0f, chipAnimTime, start, end, true));
	}
	
	void SetChipLabel(long chip)
	{
		labelChip.text = Localization.instance.Get("Number", chip);
	}

	/// <summary>
	/// While this flag is false, OnUpdate leaves the cash and chip labels untouched. The public
	/// UpdateCashNow and UpdateChipNow can still be called directly.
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
	
	public void UpdateChipNow()
	{
		if (AccountManager.Instance.Chip != m_lastChip)
		{
			// The animation counts from the previously shown value to the new one. The cache is
			// updated afterwards so the same change is not animated twice.
			StartChipAnim(m_lastChip, AccountManager.Instance.Chip);
			m_lastChip = AccountManager.Instance.Chip;
		}
	}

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
	}
}
