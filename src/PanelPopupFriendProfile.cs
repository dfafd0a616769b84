/*
 * Shows another player's profile popup, built from a BowlingPlayer handed in through SetPlayer.
 * SetPlayer must run before the panel comes in, because every refresh reads that player. Each time
 * the panel comes in, it fills level, experience, game ID, flag, tier, win stats, league mark and
 * equipment icons, then rebuilds the recent-achievement slots from a hidden template. The profile
 * picture starts as the default texture and is swapped in by the per-frame update once the
 * player's own texture is available. A static flag is set while the popup is enabled and cleared
 * on disable, so other code can ask whether it is showing.
 */
using UnityEngine;
using System.Collections.Generic;
using GALNEVEX;

public class PanelPopupFriendProfile : UIPopupPanel
{
	public UITexture texProfile;		// 프로필 텍스쳐
	public UILabel labelLevel;			// 레벨
	public UISprite spriteExp;			// 경험치
	public UITexture texFlag;			// 국기
	public UILabel labelGameID;			// 게임아이디
	public UILabel labelFacebookID;		// 페이스북아이디
	public GameObject btnAddFriend;		// 프렌드 요청 버튼
	public UISprite spriteTier;			// 티어
	public UILabel labelRankNumber;	    // 랭킹숫자
	public UILabel labelTotalWinning;   // 총승리금  
    public UILabel labelTournamentWinning; // 대회 최고 승리금  
    public UILabel labelPlayerStat;    // 승 패 승률
    public UILabel labelWinStreak;     // 연승

    public AudioClip openAudioClip;
	
    //장비표시 (공, 레인, 볼)
    public UITexture texBall;
    public UITexture texLane;
    public UITexture texPin;

    public GameObject goNoRank;

    // 업적 관련
    public UILabel labelLatestAchievements;         // 최근 업적(2건)
    public GameObject achievementOriginalSlot;      // 업적 패널 Root 슬롯
    public UIGrid achievementUiGrid;                // 업적 패널 Root UIGrid

    public GameObject LeagueObject; /// 리그 오브젝트
    public GameObject EquipmentObject; /// 장비 오브젝트

    /// <summary>
    /// False until the player's own profile texture has been applied; reset on every open so the
    /// next player's picture is picked up.
    /// </summary>
    private bool m_isLoadProfile = false;
	
	private BowlingPlayer m_bowlingPlayer;

    /// <summary>
    /// Download keys of the icons requested by the current achievement slots, kept so pending loads
    /// can be stopped before the slots are rebuilt.
    /// </summary>
    private List<string> m_listAchievementIconKey = new List<string>();     // 업적 아이콘 wwwManager 키
    private List<GameObject> m_listSlots = new List<GameObject>();          // 슬롯 생성 관리

    /// <summary>
    /// Static, so the value is shared by every instance and reflects the most recent enable or
    /// disable.
    /// </summary>
    private static bool m_bIsPopup = false;
    public static bool IsPopup { get { return m_bIsPopup; } }

    protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall) {
			UIEventListener.Get(btnAddFriend).onClick = OnClickFunction;
		}

		// Order matters: UpdateRank runs after UpdateProfile and overrides the tier sprite's name
		// and visibility set there.
		UpdateProfile();
        UpdatePlayerStat();
        UpdateRank();
        UpdateEquipment();

		// 업적 관련
		UpdateAchievement( isFirstCall );

		// The opening sound is skipped while the game phase is running.
		if( PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game )
		{
			AudioManager.Instance.PlayAudioClip( openAudioClip, AudioType.Effect );
		}
	}

	protected override void OnUpdate()
	{
		// Runs every frame, but only assigns a texture until the player's picture has been applied
		// once.
		UpdateProfileTexture();
	}

    void OnEnable()
    {
        m_bIsPopup = true;
    }
    void OnDisable()
    {
        m_bIsPopup = false;
    }

    /// <summary>
    /// 사용자 정보(레벨, 경험치) 갱신
    /// </summary>
    void UpdateProfile()
    {
        // The default picture is shown first; UpdateProfileTexture replaces it when the player's
        // texture is non-null.
        m_isLoadProfile = false;
        texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;

        //레벨
        labelLevel.text = m_bowlingPlayer.Level.ToString();

        //경험치
        spriteExp.fillAmount = Mathf.Clamp01((float)m_bowlingPlayer.Exp / (float)m_bowlingPlayer.MaxExp);

        //게임아이디
        labelGameID.text = Localization.instance.Get("PopupFriendProfile_GameID", m_bowlingPlayer.UID);

        //국기
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_bowlingPlayer.CountryCode);

        //페이스북아이디
        labelFacebookID.gameObject.SetActive(false);

        // League and equipment rows are shown only for a player who is already a friend or already
        // invited; the add-friend button stays hidden in both branches.
        if (FriendManager.Instance.IsFriend(m_bowlingPlayer.PID)
        || FriendManager.Instance.IsInvited(m_bowlingPlayer.PID))
        {
            btnAddFriend.SetActive(false);
            LeagueObject.SetActive(true);
            EquipmentObject.SetActive(true);
        }
        else
        {
            btnAddFriend.SetActive(false); /// 친구기능 막아버림.
            LeagueObject.SetActive(false);
            EquipmentObject.SetActive(false);
        }
        
        //티어
        spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(m_bowlingPlayer.RankingTier);
        // Tier 0 hides the sprite, but UpdateRank sets visibility again from the main league ID
        // afterwards.
        spriteTier.gameObject.SetActive(0 != m_bowlingPlayer.RankingTier);
    }
    /// 승버러 점보 갱신
    void UpdatePlayerStat()
    {
        // 총승금
        labelTotalWinning.text = Localization.instance.Get("PopupFriendProfile_1on1Stat", m_bowlingPlayer.TotalWinningChip);
        // 연승 최고기록
        labelWinStreak.text = m_bowlingPlayer.MaxWinStreak.ToString();
        // 승 패 승률
        labelPlayerStat.text = Localization.instance.Get("PanelPopupMyProfile_Win", m_bowlingPlayer.WinCount, m_bowlingPlayer.PlayCount, m_bowlingPlayer.WinPercent);

    }
	void UpdateProfileTexture()
	{
		// Once the texture is applied, the flag stops further assignments until the next open
		// resets it.
		if(!m_isLoadProfile) {
			if(m_bowlingPlayer.ProfileTexture != null) {
				texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
				m_isLoadProfile = true;
			}
		}
	}

	/// <summary>
	/// Must be called before the panel comes in, because every update method dereferences the
	/// stored player.
	/// </summary>
	public void SetPlayer(BowlingPlayer bowlingPlayer)
	{
		m_bowlingPlayer = bowlingPlayer;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnAddFriend) {
			// Sends the invite request and registers OnAddFriendRequest as the callback that
			// PopupUI keeps for the reply.
			SelroTo.Instance.InviteInGameFriendReq(m_bowlingPlayer.PID);
			PopupUI.Instance.SetAddFriendRequestDelegate(OnAddFriendRequest);
		}
	}
	
	void OnAddFriendRequest()
	{
		// Marks the player as invited locally, so the next open treats them as invited and shows
		// the league and equipment rows.
		FriendManager.Instance.InvitedFriend(m_bowlingPlayer.PID);
		btnAddFriend.SetActive(false);
	}

    // 랭크 마크 갱신
    void UpdateRank()
    {
        // League ID 0 means no main league: the no-rank marker and the localized no-rank text
        // replace the tier sprite.
        if (m_bowlingPlayer.m_i32MainLeagueID == 0)
        {
            spriteTier.gameObject.SetActive(false);
            goNoRank.SetActive(true);
            labelRankNumber.text = Localization.instance.Get("RankT_NoRank");               // 언랭크 글자 로컬라이징
        }
        else
        {
            goNoRank.SetActive(false);
            spriteTier.gameObject.SetActive(true);
            SetMark(m_bowlingPlayer.m_i32MainLeagueID);
        }
    }
        /// 리그 마크를 설정함.
    void SetMark(int nID)
    {
        MyLeagueInfo Info = RankManager.Instance.GetMyLeagueInfo(nID);
        // An unknown league ID leaves the label and sprite as they were; both the label key and
        // the sprite name are built by appending the league's name.
        if (Info != null)
        {
            labelRankNumber.text = Localization.instance.Get("PanelPopupLeagueRank_Label" + Info.strName);
            spriteTier.spriteName = "A_LeagueIcon" + Info.strName;
        }
    }

    /// 볼에 대한 텍스처 갱신
    void UpdateBallInfo(BallInfo info)
    {
        texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
    }
    /// 레인에 대한 텍스처 갱신
    void UpdateLaneInfo(LaneInfo info)
    {
        texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(info.assetId));
    }
    /// 핀에 대한 텍스처 갱신
    void UpdatePinInfo(PinInfo info)
    {
        texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(info.assetId));
    }
    /// 장착 장비 갱신 (공,레인,핀)
    void UpdateEquipment()
    {
        // A lookup that returns null leaves that icon's previous texture in place, which may still
        // be from the last player shown.
        BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(m_bowlingPlayer.BallId);
        if (info != null)
            UpdateBallInfo(info);
        // Pin and lane come from the same lookup and are cast to their concrete types.
        PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(m_bowlingPlayer.PinId);
        if (pinInfo != null)
            UpdatePinInfo(pinInfo);
        LaneInfo laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(m_bowlingPlayer.LaneId);
        if (laneInfo != null)
            UpdateLaneInfo(laneInfo);
    }

	void UpdateAchievement(bool isFirstCall)
	{
		// 업적 레이블
		labelLatestAchievements.text = Localization.instance.Get("PopupFriendProfile_Achievement", GALNEVEX.AchievementManager.Instance.OpponentClearCount, AchievementInfoManager.Instance.AchievementCount);

		if( isFirstCall )
		{
			// The template is hidden only once; each clone is activated on its own in
			// MakeAchievementSlot.
			achievementOriginalSlot.SetActive( false );
		}
		// Runs before the empty check, so a player with no recent achievements shows no slots left
		// over from a previous open.
		ClearSlot();

		AchievementInfo[] arrInfo = GALNEVEX.AchievementManager.Instance.GetOpponentLatestCompleteInfo();
		if( arrInfo.Length == 0 )
			return;

		foreach( var info in arrInfo )
		{
			// Null entries in the returned array are skipped rather than given a slot.
			if( info != null )
			{
				MakeAchievementSlot( info );
			}
		}

		// 슬롯 리포지션
		achievementUiGrid.sorted = false;
		// Runs once, after every slot has been parented under the grid, so a single layout pass
		// places them all.
		achievementUiGrid.Reposition();
	}

	void ClearSlot()
	{
		// Pending icon downloads are stopped before their slots are destroyed.
		StopAllAchievementIconWWW();
		foreach (var obj in m_listSlots)
		{
			// DestroyImmediate removes the slots at once, so a Reposition later in the same call
			// does not lay them out.
			DestroyImmediate(obj);
		}
		m_listSlots.Clear();
	}

	void StopAllAchievementIconWWW()
	{
		foreach( var key in m_listAchievementIconKey )
		{
			WWWManager.Instance.StopWWW( key );
		}
		m_listAchievementIconKey.Clear();
	}

	void MakeAchievementSlot( AchievementInfo info )
	{
		GameObject obj = (GameObject)Instantiate( achievementOriginalSlot );
		obj.SetActive( true );
		PanelPopupFriendProfileAchievementSlot slot = obj.GetComponent<PanelPopupFriendProfileAchievementSlot>();

		Utility.SetParentSaveChildLocalTranform( achievementUiGrid.transform, obj.transform );

		// The key is derived from the same icon URL the slot downloads in Play, so ClearSlot can
		// stop that load later.
		m_listAchievementIconKey.Add( WWWManager.MakePrivateKey( info.iconUrl ) );
		slot.Play( info );

		m_listSlots.Add(obj);
	}
}
