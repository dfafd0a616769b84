/*
 * Shows one stage card in the selection list. OnPlay, reached through the base Play, fills in the
 * name, textures, prize, entry fee and rules, wires up the three buttons and starts the info and
 * friend sub-panels. Each frame, Update refreshes the online player label when the stage's count
 * changes. It also hides the unused info side once the flip animation ends, and refreshes the
 * friend list when a new online-friend notice arrives. Pressing select checks chips, and for new
 * installers the number of games played, before calling the selection delegate.
 */
using UnityEngine;

public class PanelStageSelectStageSlot : PanelStageSelectStageSlotBase
{
	/// <summary>
	/// Range for the displayed player count when the stage reports fewer than maxUserCount.
	/// </summary>
	private const int						minUserCount = 50;
	private const int						maxUserCount = 500;

	public GameObject					ObjTutorialArrow;

	public UITexture					texEmblem;
	public UITexture					texTitle;

	public Shader						defaultShader;
	public Shader						disableShader;
	
	public UILabel						labelStageName;
	public UILabel						labelPrize;
	public UILabel						labelEnterChip;
	public UILabel						labelOnlinePlayer;
	public UILabel						labelRules;
	
	public Animation					rulesAnimation;
	public string						frame5rulesAnimationName;
	public string						frame7rulesAnimationName;
	public string						frame10rulesAnimationName;
	
	public GameObject					btnSelectStage;
	public GameObject					btnInfoMore;
	public GameObject					btnBackInfo;
	
	public PanelStageSelectStageSlotInfo	panelStageSelectStageSlotInfo;
	public PanelStageSelectStageSlotFriend  panelStageSelectStageSlotFriend;
	public Animation						infoAnimation;
	public string							infoAnimationIn;
	public string							infoAnimationOut;
	
	public GameObject						defaultObject;
	public GameObject						disableObject;
	
	public UILabel							labelDisable;
	
	public GameObject						infoObject;
	public GameObject						noInfoObject;
	
	public GameObject						trickShotObject;
	public GameObject						questionBoxObject;
	
	public AudioClip 						cannotJoinAudioClip;

	/// <summary>
	/// -1, so the label is written as soon as the stage reports any count of zero or more.
	/// </summary>
	private int								m_userCount = -1;
	/// <summary>
	/// True once the downloaded emblem and title textures are applied; OnEnable tries again while
	/// it is false.
	/// </summary>
	private bool							m_bIsUpdateDownload = false;

	// 내부 처리.
	private bool							m_isInfoMode;
	private bool							m_isGradeTooLow;
	private long							m_lastUserChip;
	/// <summary>
	/// Truncated seconds of the last friend notice seen; a different value triggers a friend list
	/// refresh.
	/// </summary>
	private int								m_lastNotifyOnlineFriendsTime;

	public void OnTutorialArrow()
	{
		ObjTutorialArrow.SetActive(true);
	}

	private void Update()
	{
		if(m_stageInfo != null && m_stageInfo.userCount != m_userCount)
		{
			m_userCount = m_stageInfo.userCount;
			int userCount = m_userCount;
			// A reported count under 500 is replaced by a random value from 50 to 499, drawn only
			// when the count changes; e.g. 120 may show 314, while 800 shows 800.
			if(m_userCount < maxUserCount)
			{
				userCount = Random.Range(minUserCount, maxUserCount);
			}
			labelOnlinePlayer.text = Localization.instance.Get("StageSelect_PlayerOnline", userCount);
		}

		// Both sides stay active while the flip plays; afterwards the side not in use, as given by
		// m_isInfoMode, is turned off.
		if(infoAnimation.isPlaying == false)
		{
			if(m_isInfoMode == true && noInfoObject.activeSelf == true)
				noInfoObject.SetActive(false);
			if(m_isInfoMode == false && infoObject.activeSelf == true)
				infoObject.SetActive(false);		
		}
		
		UpdateUserChip();
		UpdateFriendSlot();
	}

	private void UpdateUserChip()
	{
		if(m_stageInfo == null)
			return;
		
		if(AccountManager.Instance.Chip == m_lastUserChip)
			return;
		
		m_lastUserChip = AccountManager.Instance.Chip;
	}
	
	private void UpdateFriendSlot()
	{
		if(m_lastNotifyOnlineFriendsTime != (int)SelroTo.Instance.LastNotifyOnlineFriendsTime)
		{
			if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne)
			{
				// 피버일때는 친구리스트 안보이게 처리.
				panelStageSelectStageSlotFriend.Play(m_stageInfo.id);
			}
			else
			{
				panelStageSelectStageSlotFriend.Stop();
			}
			m_lastNotifyOnlineFriendsTime = (int)SelroTo.Instance.LastNotifyOnlineFriendsTime;
		}
	}
	
	private void UpdatePlayPossible()
	{
		if(m_stageInfo == null)
			return;
		
		SetPlayPossible();
		
		m_lastUserChip = AccountManager.Instance.Chip;
	}

	/// <summary>
	/// Covers slots created before their asset was downloaded: once the asset exists, the textures
	/// are reapplied and the stage name label is shown the next time the slot is enabled.
	/// </summary>
	private void OnEnable()
	{
		if (!m_bIsUpdateDownload)
		{
			if (m_stageInfo != null)
			{
				if (DownloadAssetManager.Instance.IsAsset(m_stageInfo.assetID))
				{
					Texture texEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "emblem");
					this.texEmblem.mainTexture = texEmblem;
					Texture texTitle = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "bar");
					this.texTitle.mainTexture = texTitle;
					m_bIsUpdateDownload = true;

					labelStageName.gameObject.SetActive(m_bIsUpdateDownload);
				}
			}
		}
	}
	
	protected override void OnPlay()
	{
		ObjTutorialArrow.SetActive(false);

		labelStageName.text = m_stageInfo.name;

		Texture texEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "emblem");
		this.texEmblem.mainTexture = texEmblem;
		Texture texTitle = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "bar");
		this.texTitle.mainTexture = texTitle;
		// The textures are assigned even when the asset is absent; the flag records whether the
		// asset exists, and the name label is shown only then.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset(m_stageInfo.assetID);

		labelStageName.gameObject.SetActive(m_bIsUpdateDownload);
		
		labelPrize.text = Localization.instance.Get("Number", m_stageInfo.winChip);
		labelEnterChip.text = Localization.instance.Get("StageSelect_EnterChip", m_stageInfo.entryChip);
		labelRules.text = Localization.instance.Get("StageSelect_Rules", m_stageInfo.maxFrame);
		
		if(rulesAnimation != null)
		{
			string clipName = string.Empty;
			
			// Only 5, 7 and 10 frames have a rules animation; any other value leaves clipName
			// empty and plays nothing.
			switch(m_stageInfo.maxFrame)
			{
			case 5: clipName = frame5rulesAnimationName; break;
			case 7: clipName = frame7rulesAnimationName; break;
			case 10: clipName = frame10rulesAnimationName; break;
			}
			
			if(string.IsNullOrEmpty(clipName) == false)
			{
				rulesAnimation.Play(clipName);
			}
		}
		
		UIEventListener.Get(btnSelectStage).onClick += OnClickFunction;
		UIEventListener.Get(btnInfoMore).onClick += OnClickFunction;
		UIEventListener.Get(btnBackInfo).onClick += OnClickFunction;
		
		panelStageSelectStageSlotInfo.Play(m_stageInfo);
		
		// Both sides start active; Update hides the unused one once no animation plays.
		infoObject.SetActive(true);
		noInfoObject.SetActive(true);
		
		UpdatePlayPossible();
		
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne)
		{
			// 피버일때는 친구리스트 안보이게 처리.
			panelStageSelectStageSlotFriend.Play(m_stageInfo.id);
		}
		else
		{
			panelStageSelectStageSlotFriend.Stop();
		}
		
		trickShotObject.SetActive(m_stageInfo.isTrickShot);
		questionBoxObject.SetActive(m_stageInfo.isQuestionBox);
	}
	
	protected override void OnChangeMode()
	{
		UpdatePlayPossible();
	}
	
	// ------------------------------------------------------------
	// Private Methods.
	// ------------------------------------------------------------
	private void PlayInfo()
	{
		infoAnimation.Play(infoAnimationIn);
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);
		m_isInfoMode = true;
	}
	
	private void BackInfo()
	{
		infoAnimation.Play(infoAnimationOut);
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);
		m_isInfoMode = false;
	}
	
	private void SetPlayPossible()
	{
		defaultObject.SetActive(true);
		disableObject.SetActive(false);
		
		texEmblem.shader = defaultShader;
		texTitle.shader = defaultShader;
		
		m_isGradeTooLow = false;
	}
	
	private void SetUserGradeTooHigh()
	{
		defaultObject.SetActive(false);
		disableObject.SetActive(true);
		
		texEmblem.shader = disableShader;
		texTitle.shader = disableShader;
		
		m_isGradeTooLow = false;
	}
	
	private void ClickSelectStage()
	{
		if(m_isInfoMode == true)
		{
			BackInfo();
		}
		else
		{
			// For new installers: with three or more games, the normal chip check applies. With at
			// most one game, the pick is a new stage info carrying the beginner stage id, and the
			// chip check is skipped. With exactly two games, the chip check applies again.
			if(AccountManager.Instance.IsNewInstaller == true)
			{
				if(AccountManager.Instance.AllGamePlayCount >= 3)
				{
					if(m_stageInfo.IsPlayPossible(AccountManager.Instance.Chip) == false)
					{
						PopupUI.Instance.OpenEnoughChips();
						AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
					}
					else if(m_onSelectStage != null)
					{
						m_onSelectStage(m_stageInfo);
					}
				}
				else if(AccountManager.Instance.AllGamePlayCount <= 1)
				{
					if(m_onSelectStage != null)
					{
						// Setting the id on the new object leaves m_stageInfo's own id unchanged.
						StageInfo tut = new StageInfo(m_stageInfo);
						tut.id = ShardConfigInfo.Instance.BeginnerStageID;
						m_onSelectStage(tut);
					}
				}
				else
				{
					if(m_stageInfo.IsPlayPossible(AccountManager.Instance.Chip) == false)
					{
						PopupUI.Instance.OpenEnoughChips();
						AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
					}
					else if(m_onSelectStage != null)
					{
						m_onSelectStage(m_stageInfo);
					}
				}
			}
			else if(m_stageInfo.IsPlayPossible(AccountManager.Instance.Chip) == false)
			{
				PopupUI.Instance.OpenEnoughChips();
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
			}
			else if(m_onSelectStage != null)
			{
				m_onSelectStage(m_stageInfo);
			}
		}
	}
	
	// ------------------------------------------------------------
	// Callback Methods.
	// ------------------------------------------------------------
	private void OnClickFunction(GameObject go)
	{
		if(go == btnSelectStage)
		{
			ClickSelectStage();
		}
		
		if(go == btnInfoMore)
		{
			PlayInfo();
		}
		else if(go == btnBackInfo)
		{
			BackInfo();
		}
	}
}
