/*
 * Shows one player's card in the game's top bar: profile, name, level, experience, flag, chips,
 * win streak, ping and a turn timer gauge, plus chat bubbles and chat and profile buttons. Play
 * binds a BowlingPlayer and resets cached values; Update then refreshes the gauge and chips while
 * playing, and profile and ping on every frame, each only when its value changes. ChangeTurn
 * starts or stops the gauge depending on whether the bound player is current, and may start a
 * hurry-up chat on a beginner's first game. Chat messages arrive through a delegate registered
 * while enabled.
 */
using UnityEngine;
using System.Collections;

public class PanelGameTopPlayer : MonoBehaviour
{
	//===========================
	//## 상수 ##
	//===========================
	private const float turnGaugeNoTime = 0.25f;

	//===========================
	//## 변수 ##
	//===========================
	public UITexture texProfile;
	public UILabel labelName;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UITexture texFlag;
	public UILabel labelChip;
	public UISprite spriteTurnGauge;
	public GameObject btnChat;
	public PanelChatSelect		panelChatSelect;
	public PanelChat			panelChat;
	public GameObject winStreak;
	public UILabel labelWinStreak;

	public GameObject turnObject;
	public Animation turnAnimation;
	public string defaultTurnAnimation;
	public string noTimeTurnAnimation;
	public Color turnGaugeDefaultColor = Color.white;
	public Color turnGaugeNoTimeColor = Color.white;

	public GameObject btnProfile;
	public UISprite spritePing;
    public GameObject   nationalPlayer;
    public Color pingGoodColor = Color.green;
	public Color pingBadColor = Color.red;
	
	/// <summary>
	/// Extra limit time from the turn-time skill, passed with m_fMultiplyTime into the
	/// remaining-time query.
	/// </summary>
	private float m_fAddLimitTime = 0.0f;
	private float m_fMultiplyTime = 1.0f;
	private bool m_isPlay;
	private bool m_isPlayTurnGauge;
	/// <summary>
	/// Previous frame's gauge fill, compared with turnGaugeNoTime to detect a crossing.
	/// </summary>
	private float m_lastTurnGauge;
	private BowlingPlayer m_bowlingPlayer;
	private Collider m_btnChatCollider;
	private bool m_isLoadProfile;
	private long m_lastChip;
	/// <summary>
	/// Starts at -1 so the first UpdatePing sets a color.
	/// </summary>
	private int m_lastPing = -1;

	//===========================
	//## 함수 ##
	//===========================
	//---------------------------
	void Awake()
	{
		if (btnChat != null)
		{
			UIEventListener.Get(btnChat).onClick = OnClickFunction;
			// Kept to block chat-button clicks while the chat select panel is open.
			m_btnChatCollider = btnChat.GetComponent<Collider>();
		}

		UIEventListener.Get(btnProfile).onClick = OnClickFunction;
		
		if (panelChatSelect != null)
		{
			// Chat select starts hidden.
			panelChatSelect.Stop();
		}

	}
	
	//---------------------------
	void Update()
	{
		if (m_isPlay)
		{
			UpdateTurnGauge();
			UpdateChip();
		}

		// Profile and ping update even when not playing, so Play must bind a player before the
		// first Update.
		UpdateProfile();
		UpdatePing();
	}
	
	//---------------------------
	void OnEnable()
	{
		// Paired with removal in OnDisable so only enabled cards receive chat messages.
		if (SelroTo.Instance != null )
		SelroTo.Instance.AddNotifySendChatDelegate(NotifySendChat);
	}
	
	//---------------------------
	void OnDisable()
	{
		if (SelroTo.Instance != null )
			SelroTo.Instance.DeleteNotifySendChatDelegate(NotifySendChat);

		// Also cancels a pending hurry-up message.
		StopAllCoroutines();
	}

	//---------------------------
	private void UpdateTurnGauge()
	{
		float amount = 0.0f;
		if (m_isPlayTurnGauge)
		{
			// Remaining round fraction minus 0.1, so the bar empties a tenth early.
			amount = BowlingGameSystem.Instance.RemainRoundTime01(m_fAddLimitTime, m_fMultiplyTime) - 0.1f;
		}
		
		spriteTurnGauge.fillAmount = amount;
		
		// Animation and color switch only when 0.25 is crossed: e.g. 0.26 then 0.24 switches to
		// the no-time look, 0.24 then 0.30 back to default; staying on one side does nothing.
		if (m_lastTurnGauge >= turnGaugeNoTime && amount < turnGaugeNoTime)
		{
			spriteTurnGauge.color = turnGaugeNoTimeColor;

			turnAnimation.Play(noTimeTurnAnimation);
		}
		else if (m_lastTurnGauge < turnGaugeNoTime && amount >= turnGaugeNoTime)
		{
			turnAnimation.Play(defaultTurnAnimation);
			
			spriteTurnGauge.color = turnGaugeDefaultColor;
		}

		m_lastTurnGauge = amount;
	}

	//---------------------------
	private void UpdateChip()
	{

		// Relabel only when the chip count changes.
		if (m_lastChip != m_bowlingPlayer.Chip)
		{
			labelChip.text = Localization.instance.Get("Number", m_bowlingPlayer.Chip);
			m_lastChip = m_bowlingPlayer.Chip;
		}
	}

	//---------------------------
	private void UpdateProfile()
	{
		if (m_isLoadProfile == false && m_bowlingPlayer.ProfileTexture != null)
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;

			m_isLoadProfile = true;
		}
	}

	//---------------------------
	private void UpdatePing()
	{
		if (spritePing == null) return;

		if (m_lastPing != m_bowlingPlayer.Ping)
		{
			spritePing.color = PingToColor(m_bowlingPlayer.Ping);

			m_lastPing = m_bowlingPlayer.Ping;
		}
	}

	//---------------------------
	private void PlayTurnGauge()
	{
		m_isPlayTurnGauge = true;
		
		turnAnimation.Play(defaultTurnAnimation);
		
		spriteTurnGauge.color = turnGaugeDefaultColor;
	}
	
	//---------------------------
	private void StopTurnGauge()
	{
		m_isPlayTurnGauge = false;
	}

	//---------------------------
	private Color PingToColor(int ping)
	{
		// Pings up to 100 get the good color, 700 and above the bad one; e.g. 400 gives t = 0.5,
		// halfway between.
		float t = Mathf.Clamp01(Mathf.Max(0, ping-100) / 600.0f);
		return Color.Lerp(pingGoodColor, pingBadColor, t);
	}

	//===========================
	//## 함수 - public ##
	//===========================
	//---------------------------
	public void Play(BowlingPlayer bowlingPlayer)
	{
		// Reset caches so the first UpdateChip and UpdateProfile after binding apply the new
		// player's values.
		m_lastChip = -1;
		m_isLoadProfile = false;
		
		m_bowlingPlayer = bowlingPlayer;

		EffectInfo taskInfo = EffectManager.Instance.GetInGameSkill( 
			m_bowlingPlayer.PID,
			BowlingKingCommon.eEffectSkillType.IncreaseTurnLimitTime );
		
		if (taskInfo != null)
		{
			m_fAddLimitTime = taskInfo.nNumValue;
		}
		else
		{
			m_fAddLimitTime = 0.0f;
		}
		
		// Tutorial
		if(m_bowlingPlayer.IsMine && AccountManager.Instance.IsNewInstaller && AccountManager.Instance.AllGamePlayCount <= 2 )
		{
			m_fMultiplyTime = ShardConfigInfo.Instance.TutorialTurnTimeBonusRate;
		}
		else
		{
			m_fMultiplyTime = 1.0f;
		}

		// Default picture until UpdateProfile finds the player's texture loaded.
		texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();
		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);
		labelLevel.text = bowlingPlayer.Level.ToString();
		spriteExp.fillAmount = Mathf.Clamp01((float)bowlingPlayer.Exp / (float)bowlingPlayer.MaxExp);
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);
		m_isPlay = true;
		// Streak badge only from two wins in a row, though the label is always set.
		winStreak.SetActive(bowlingPlayer.CurrentWinStreak > 1);
		labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

		panelChat.Stop();

        if (nationalPlayer != null)
        {
            nationalPlayer.SetActive(false);
        }

		UpdateChip();
	}

	//---------------------------
	public void Stop()
	{
		m_isPlay = false;
		
		StopAllCoroutines();
	}

	//---------------------------
	public void ChangeTurn()
	{
		// Only the current player's card shows the turn marker and a running gauge.
		if (BowlingPlayerManager.Instance.CurrentPlayer == m_bowlingPlayer)
		{
			PlayTurnGauge();
			turnObject.SetActive(true);
		}
		else
		{
			StopTurnGauge();
			turnObject.SetActive(false);
		}

		// Runs on every turn change and cancels any earlier hurry-up wait.
		PlayHurryUpTutorial();
	}

	//---------------------------
	private void OpenChatSelect()
	{
		if (panelChatSelect != null)
		{
			panelChatSelect.Play(CloseChatSelect);
		}

		if (m_btnChatCollider != null)
		{
			// Chat button stays disabled until the select panel calls back CloseChatSelect.
			m_btnChatCollider.enabled = false;
		}
	}

	//---------------------------
	private void PlayHurryUpTutorial()
	{
		StopAllCoroutines();

		// Only on the opponent's card while it is my turn, in my first game, on the beginner
		// stage.
		if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine && 
			m_bowlingPlayer.IsMine == false && 
			AccountStatisticsManager.Instance.TotalPlayCount == 0 &&
			StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.BeginnerStageID)
		{
			StartCoroutine(WaitAndHurryUp());
		}
	}

	//---------------------------
	private void CloseChatSelect()
	{
		if (m_btnChatCollider != null)
		{
			m_btnChatCollider.enabled = true;
		}
	}

	//---------------------------
	private void OnClickFunction(GameObject go)
	{
		if (go == btnChat)
		{
			OpenChatSelect();
		}
		else if (go == btnProfile)
		{
			if (m_bowlingPlayer.IsMine)
			{
				PopupUI.Instance.OpenMyProfilePopup();
			}
			else
			{
				PopupUI.Instance.OpenProfilePopup(m_bowlingPlayer);
			}
		}
	}

	//---------------------------
	private void NotifySendChat(int nUserPID, string strMessage)
	{
		// Every card receives every chat; each shows only its own player's messages, for 4
		// seconds.
		if (m_bowlingPlayer.PID == nUserPID)
		{
			panelChat.Play(strMessage, 4.0f);
		}
	}

	//---------------------------
	private IEnumerator WaitAndHurryUp()
	{
		// Waits until 2 seconds before the round limit, e.g. a 10-second limit sends the message
		// at 8 seconds; limits of 2 or less send nothing.
		float waitTime = ShardConfigInfo.Instance.RoundLimitPeriod - 2.0f;

		if (waitTime > 0.0f)
		{
			yield return new WaitForSeconds(waitTime);

			panelChat.Play("Game_Chat_29", 4.0f);
		}
	}
}
