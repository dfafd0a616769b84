/*
 * Fills the player's own profile popup each time it opens: level and experience, flag and IDs,
 * league tier, lifetime bowling stats, the equipped ball, lane and pin icons, and the latest
 * completed achievements. OnIn runs the refreshes in a fixed order, and UpdateProfile also calls
 * UpdateRank. OnUpdate re-runs the profile part when the Facebook login state no longer matches
 * the one cached in m_isFacebookLogin. Achievement slots are cloned from a hidden template into a
 * grid. The clones and the keys of their pending icon downloads are both tracked, so the next
 * refresh can stop those downloads and destroy the slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupMyProfile : UIPopupPanel
{
	public UILabel labelLatestAchievements;
	public GameObject achievementOriginalSlot;
	public UIGrid achievementUiGrid;
	public GameObject btnMore;
	public GameObject btnAchievement;
	public GameObject LeagueObject;
	public GameObject EquipmentObject;
	
	// ---------
	// 프로필
	
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UITexture texFlag;
	public UILabel labelGameID;
	public UILabel labelFacebookID;
	
	// ---------
	// 리그 랭킹
	
	public UISprite spriteTier;
	
	// ---------
	// 스텟 정보
	
	public UILabel label1on1Stat;
	public UILabel label1on1StatWinStreak;
	public UILabel label1on1StatTotalWinning;
	public UILabel label1on1StatTotalStrike;
	public UILabel label1on1StatTotalSpare;
	public UILabel labelTournament;

	// --------

	// ------------------
	
	public UILabel labelWeeklyClear;

	// ---------

	// --------
	// facebook login
	
	public GameObject btnLogin;
	public GameObject loginRewardObject;
	public UILabel labelLoginChip;

	// ---------

	public AudioClip openAudioClip;
	
	public GameObject btnGameCenter;
	public UIImageButton imgBtnGameCenter;

	public GameObject goNoRank;
	public UILabel labelRankNumber;

	// ----------

	public UITexture texBall;
	public UITexture texLane;
	public UITexture texPin;

	// -----------

	private BallInfo m_ballInfo;
	private LaneInfo m_laneInfo;
	private PinInfo m_pinInfo;

	// --------
	private static bool m_bIsPopup = false;
	/// <summary>
	/// Static, so it reports whether any instance of this popup is currently enabled; OnEnable sets
	/// it and OnDisable clears it.
	/// </summary>
	public static bool IsPopup{ get{ return m_bIsPopup; } }

	private bool m_bIsGpgLogin;
	/// <summary>
	/// Facebook login state captured by the last UpdateProfile, which OnUpdate compares against to
	/// detect a change.
	/// </summary>
	private bool m_isFacebookLogin;

	/// <summary>
	/// Keys of the icon downloads started by MakeAchievementSlot, one added per slot created, kept
	/// so StopAllAchievementIconWWW can cancel them.
	/// </summary>
	private List<string> m_listAchievementIconKey = new List<string>();
	private List<GameObject> m_listSlots = new List<GameObject>();

	/// <summary>
	/// Every button routes to the one OnClickFunction, which tells them apart by comparing the
	/// sender GameObject.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btnLogin).onClick = OnClickFunction;
		UIEventListener.Get(btnGameCenter).onClick = OnClickFunction;
		UIEventListener.Get(btnMore).onClick = OnClickFunction;
		UIEventListener.Get(btnAchievement).onClick = OnClickFunction;
    }

	protected override void OnIn (bool isFirstCall)
	{
		UpdateProfile();
		UpdateGameCenterIcon();
		Update1on1Stat();
		UpdateEquipment();
		// The opening voice clip is skipped while the Game phase is running.
		if(PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game)
		{
			AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Voice);
		}
		// isFirstCall is passed on so the achievement template slot is hidden only on the first
		// opening.
		UpdateAchievement(isFirstCall);
	}

	protected override void OnUpdate ()
	{
		// Polled on each update; UpdateProfile stores the new state, so the refresh runs once per
		// login change rather than every frame.
		if(m_isFacebookLogin != AccountManager.Instance.IsFacebookLogin)
		{
			UpdateProfile();
		}
	}

	void OnEnable()
	{
		m_bIsPopup = true;
	}

	void OnDisable()
	{
		m_bIsPopup = false;
	}

	void UpdateProfile()
	{
		m_isFacebookLogin = AccountManager.Instance.IsFacebookLogin;

		// profile 이미지, 레벨, 경험치
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		labelLevel.text = AccountManager.Instance.Level.ToString();
		// Clamp01 keeps the bar in range: Exp 30 of MaxExp 120 fills 0.25, while Exp 150 of 120
		// would be 1.25 and is clamped to 1.
		spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp /
		                                      (float)AccountManager.Instance.MaxExp);

		// id
		labelGameID.text = Localization.instance.Get("PopupMyProfile_GameID", AccountManager.Instance.UID);

		// 국적
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);

		// facebook
		if(m_isFacebookLogin)
		{
			btnLogin.SetActive(false);
			loginRewardObject.SetActive(false);

			// The ID label gets whichever text SetLabelTextPossible returns from the account name
			// and UID for this label.
			labelFacebookID.text = Localization.instance.Get("PopupMyProfile_FacebookID", 
			                                                 UIUtility.SetLabelTextPossible(labelFacebookID, AccountManager.Instance.Name, AccountManager.Instance.UID));
		}
		// facebook을 연결해주세요
		else
		{
			// Without Facebook login, the league and equipment sections are hidden as well.
			btnLogin.SetActive(false);
			loginRewardObject.SetActive(false);
			LeagueObject.SetActive(false);
			EquipmentObject.SetActive(false);

			labelFacebookID.text = AccountManager.Instance.FacebookID;

			AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
			// A missing reward entry shows 0 chips instead of failing on a null.
			int rewardCout = rewardInfo == null ? 0 : rewardInfo.rewardCost;
			labelLoginChip.text = Localization.instance.Get("Number", rewardCout);
		}
		
		// Rank is refreshed as part of the profile, so a login change caught by OnUpdate also
		// refreshes it.
		UpdateRank();
	}
	
	void UpdateGameCenterIcon()
	{
		// Both Game Center buttons are hidden here whatever the login state.
		btnGameCenter.SetActive(false);
		btnAchievement.SetActive(false);
	}

	void Update1on1Stat()
	{
		
		// 승리
		label1on1Stat.text = Localization.instance.Get("PanelPopupMyProfile_Win", AccountStatisticsManager.Instance.TotalWinCount,
		                                                AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.WinPercent);
		
		// 최고 연승기록
		label1on1StatWinStreak.text = AccountStatisticsManager.Instance.MaxWinStreak.ToString();
		
		// 총 획득 상금
		label1on1StatTotalWinning.text = Localization.instance.Get("PopupMyProfile_TotalWinning", AccountStatisticsManager.Instance.TotalWinningChip);
		
		// 스트라이크
		label1on1StatTotalStrike.text = AccountStatisticsManager.Instance.StrikeCount.ToString();
		
		// 스페어
		label1on1StatTotalSpare.text = AccountStatisticsManager.Instance.SpareCount.ToString();

		// 주간 챌린지 클리어
		labelWeeklyClear.text = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count.ToString();
	}

	/// <summary>
	/// Converts a duration in seconds to day, hour and minute text by dividing down step by step
	/// and keeping each remainder. For example, 90061 gives 1501.02 minutes (min 1), then 25.02
	/// hours (hour 1), then 1.04 days (day 1), which yields "1d 1h 1m". Leftover seconds are
	/// dropped. The hour and minute parts start with a space, so 7500 gives " 2h 5m", and anything
	/// under 60 returns an empty string.
	/// </summary>
	string GetPlayTimeText(float time)
	{
		time /= 60;
		int min = (int)(time % 60);
		time /= 60;
		int hour = (int)(time % 24);
		time /= 24;
		int day = (int)time;

		string text = string.Empty;
		if(day > 0)
		{
			text += string.Format("{0}d", day);
		}
		// An hour part is written whenever a day part is, even when it is zero, so 86400 gives "1d
		// 0h 0m".
		if(day>0 || hour>0)
		{
			text += string.Format(" {0}h", hour);
		}
		if(day>0 || hour>0 || min>0)
		{
			text += string.Format(" {0}m", min);
		}

		return text;
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnLogin)
		{
			FacebookManager.Instance.Login(null);
		}
		else if(go == btnGameCenter)
		{
			GameCenterManager.Instance.OpenLeaderboardUI();
		}
		else if(go == btnMore)
		{
			AchievementUI.Instance.OepnAchievementListUI();
		}
		else if(go == btnAchievement)
		{
			GameCenterManager.Instance.OpenAchievementsUI();
		}

    }

	void UpdateRank()
	{
		// 랭크 갱신
		MelmeRen.CRankingInfo rankInfo = RankManager.Instance.MyInfo(MelmeRen.RankingType.League);
		// A main league ID of 0 counts as unranked: the tier icon is hidden and the no-rank marker
		// and text are shown.
		if(rankInfo.i32MainLeagueID == 0)
		{
			spriteTier.gameObject.SetActive(false);
			goNoRank.SetActive(true);
			labelRankNumber.text = Localization.instance.Get("RankT_NoRank");
		}
		else
		{
			goNoRank.SetActive(false);
			spriteTier.gameObject.SetActive(true);
			// If SetMark finds no league info for the ID, the label and icon keep whatever they
			// showed before.
			SetMark(rankInfo.i32MainLeagueID);
		}
	}

	void SetMark(int nID)
	{
		MyLeagueInfo myLeagueInfo = RankManager.Instance.GetMyLeagueInfo(nID);
		if (myLeagueInfo != null)
		{
			// Both the localization key and the sprite name are built by appending strName; for
			// example "Gold" gives "PanelPopupLeagueRank_LabelGold" and "A_LeagueIconGold".
			labelRankNumber.text = Localization.instance.Get("PanelPopupLeagueRank_Label" + myLeagueInfo.strName);
			spriteTier.spriteName = string.Concat("A_LeagueIcon" , myLeagueInfo.strName);
		}
	}

	

	void UpdateBallInfo(BallInfo info)
	{
		m_ballInfo = info;
		// The icon is fetched by an asset-bundle name derived from the item's assetId; the lane
		// and pin methods below follow the same pattern.
		texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
	}

	void UpdateLaneInfo(LaneInfo info)
	{
		m_laneInfo = info;
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
	}

	void UpdatePinInfo(PinInfo info)
	{
		m_pinInfo = info;
		texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
	}

	/// <summary>
	/// Reads the currently equipped ball, lane and pin from EquipmentManager each time the popup
	/// opens.
	/// </summary>
	void UpdateEquipment()
	{
		UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
		UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
		UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);
	}

	void UpdateAchievement(bool isFirstCall)
	{
		// Shows the completed count against the total number of achievements.
		labelLatestAchievements.text = Localization.instance.Get("PopupMyProfile_Achievement"
		                                                         , GALNEVEX.AchievementManager.Instance.ClearCount
		                                                         , AchievementInfoManager.Instance.AchievementCount);

		if(isFirstCall)
		{
			// Clones are activated explicitly, so the template only needs hiding once, on the
			// first opening.
			achievementOriginalSlot.SetActive(false);
		}
		// Old slots and their pending downloads are cleared before new ones are made, so reopening
		// does not stack duplicates.
		ClearSlot();
		
		AchievementInfo[] infos = GALNEVEX.AchievementManager.Instance.GetLatestCompleteInfo();

		if(infos.Length == 0)
		{
			return;
		}
		
		foreach(AchievementInfo info in infos)
		{
			// Null entries in the latest list are skipped.
			if(info != null)
			{
				MakeAchievementSlot(info);
			}
		}
		
		// With sorting off, Reposition lays slots out in child order, which is the order
		// GetLatestCompleteInfo returned, rather than by the names the slot script assigns.
		achievementUiGrid.sorted = false;
		achievementUiGrid.Reposition();
	}
	
	void ClearSlot()
	{
		// Downloads are stopped first, so callbacks for slots that are about to be destroyed are
		// cancelled; the slot's callback also checks its texture for null.
		StopAllAchievementIconWWW();
		foreach(GameObject slot in m_listSlots)
		{
			// DestroyImmediate removes the slots at once, so the Reposition later in the same
			// refresh does not lay them out.
			DestroyImmediate(slot);
		}
		m_listSlots.Clear();
	}

	void StopAllAchievementIconWWW()
	{
		foreach(string key in m_listAchievementIconKey)
		{
			WWWManager.Instance.StopWWW(key);
		}
		m_listAchievementIconKey.Clear();
	}

	void MakeAchievementSlot(AchievementInfo info)
	{
		// The clone must carry a PanelPopupMyProfileAchievementSlot component, or slotScript is
		// null.
		GameObject slot = (GameObject)Instantiate(achievementOriginalSlot);
		slot.SetActive(true);
		PanelPopupMyProfileAchievementSlot slotScript = slot.GetComponent<PanelPopupMyProfileAchievementSlot>();
		// Parented under the grid while keeping its local transform; the icon key is recorded
		// before Play starts the download.
		Utility.SetParentSaveChildLocalTranform(achievementUiGrid.transform, slot.transform);
		m_listAchievementIconKey.Add(WWWManager.MakePrivateKey(info.iconUrl));
		slotScript.Play(info);
		m_listSlots.Add(slot);
	}
}
