/*
 * Central place for opening the game's popup panels. Each panel property forwards to
 * PrefabManager.Instance. Most Open methods give a panel its data, callbacks or starting tab and
 * then hand it to UIPopupPanelManager.PlayPopup; many others pass through to the one shared
 * panelPopupFail, which shows a different message for each call. Reward popups go through a queue
 * that Update drains one at a time whenever the Hooray panel is inactive. Several popups are
 * limited to once per day by comparing Utility.DayCount() with a PlayerPrefs value. The class also
 * holds the main event popup's type, shop ID and an image that is downloaded asynchronously, with
 * a flag showing whether the download is still running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MelmeRen;

public class PopupUI : MonoBehaviour
{
    /// <summary>
    /// This key is only a prefix. SeasonPopupCount appends the RankingType name to it, so one shown
    /// season number is stored for each ranking type.
    /// </summary>
    private const string PlayerPrefs_ShowSeasonNumber = "PlayerPrefs_ShowSeasonNumber_";
    /// <summary>
    /// Each of these three keys stores the Utility.DayCount() value of the day its popup was last
    /// shown. The popup may show again when the stored value differs from today's count, and the
    /// default 0 is read when nothing has been stored yet.
    /// </summary>
    private const string PlayerPrefs_InviteFriendPopupShowDay = "PlayerPrefs_InviteFriendPopupShowDay";
    private const string PlayerPrefs_ADFreePopupShowDay = "PlayerPrefs_ADFreePopupShowDay";
    private const string PlayerPrefs_CrossPromotionPopupShowDay = "PlayerPrefs_CrossPromotionPopupShowDay";

    private const int PlayerPrefs_SeasonStart_CanShow = 0;

    /// <summary>
    /// Each panel property reads PrefabManager.Instance again on every access instead of caching
    /// the panel. It returns whatever PrefabManager holds at that moment, and it throws a
    /// NullReferenceException if PrefabManager.Instance is not set.
    /// </summary>
    public PanelPopupEvent panelPopupEvent { get { return PrefabManager.Instance.panelPopupEvent; } }
    public PanelPopupMainEvent panelPopupMainEvent { get { return PrefabManager.Instance.panelPopupMainEvent; } }

    public PanelPopupFriendStamina panelPopupFriendStamina { get { return PrefabManager.Instance.panelPopupFriendStamina; } }
    public PanelPopupStaminaNeeded panelPopupStaminaNeeded { get { return PrefabManager.Instance.panelPopupStaminaNeeded; } }
    public PanelPopupSingleReward panelPopupSingleReward { get { return PrefabManager.Instance.panelPopupSingleReward; } }
    public PanelPopupFail panelPopupFail { get { return PrefabManager.Instance.panelPopupFail; } }
    public PanelPopupDiamondNeeded panelPopupDiamondNeeded { get { return PrefabManager.Instance.panelPopupDiamondNeeded; } }
    public PanelPopupMyProfile panelPopupMyProfile { get { return PrefabManager.Instance.panelPopupMyProfile; } }
    public PanelPopupFriendProfile panelPopupFriendProfile { get { return PrefabManager.Instance.panelPopupFriendProfile; } }
    public PanelPopupUpdate panelPopupUpdate { get { return PrefabManager.Instance.panelPopupUpdate; } }
    public PanelPopupNewUpdate panelPopupNewUpdate { get { return PrefabManager.Instance.panelPopupNewUpdate; } }
    public PanelPopupRate panelPopupRate { get { return PrefabManager.Instance.panelPopupRate; } }
    public PanelPopupHooray panelPopupHooray { get { return PrefabManager.Instance.panelPopupHooray; } }
    public PanelCredits panelCredits { get { return PrefabManager.Instance.panelCredits; } }
    public PanelFacebookLoginAd panelFacebookLoginAd { get { return PrefabManager.Instance.panelFacebookLoginAd; } }
    public PanelPopupInviteFriendsReward panelInviteFriendFacebookReward { get { return PrefabManager.Instance.panelInviteFriendFacebookReward; } }
    public PanelPopupInviteFriendFacebook panelInviteFriendFacebook { get { return PrefabManager.Instance.panelInviteFriendFacebook; } }
    public PanelPopupLeagueRank panelLeagueRank { get { return PrefabManager.Instance.panelLeagueRank; } }
    public PanelPopupSaveYourChips panelPopupSaveYourChips { get { return PrefabManager.Instance.panelPopupSaveYourChips; } }
    public PanelPopupLanguage panelPopupLanguage { get { return PrefabManager.Instance.panelPopupLanguage; } }
    public PanelPopupWebView panelPopupWebView { get { return PrefabManager.Instance.panelPopupWebView; } }
    public PanelPopupSearchNew panelPopupSearchNew { get { return PrefabManager.Instance.panelPopupSearchNew; } }
    public PanelPopupRewardCenter panelPopupRewardCenter { get { return PrefabManager.Instance.panelPopupRewardCenter; } }
    public PanelPopupADFree panelPopupADFree { get { return PrefabManager.Instance.panelPopupADFree; } }
    public PanelPopupCrossPromotion panelPopupCrossPromotion { get { return PrefabManager.Instance.panelPopupCrossPromotion; } }
    public PanelPopupSleepFriends panelPopupSleepFriends { get { return PrefabManager.Instance.panelPopupSleepFriends; } }
    public PanelMegaChance panelMegaChance { get { return PrefabManager.Instance.panelMegaChance; } }
    public PanelPopupTierInstantCollect panelPopupTierInstantCollect { get { return PrefabManager.Instance.panelPopupTierInstantCollect; } }
    public PanelPopupTierUnLock panelPopupTierUnLock { get { return PrefabManager.Instance.panelPopupTierUnLock; } }
    public PanelGotapieceT panelGotapieceT { get { return PrefabManager.Instance.panelGotapieceT; } }
    public PanelPopupTierPieceGet panelPopupTierPieceGet { get { return PrefabManager.Instance.panelPopupTierPieceGet; } }
    public PanelPopupTierGetCongratulations panelPopupTierGetCongratulations { get { return PrefabManager.Instance.panelPopupTierGetCongratulations; } }
    public PanelNationalSelected panelNationalSelected { get { return PrefabManager.Instance.panelNationalSelected; } }
    public PanelPopupGiftList panelPopupGiftList { get { return PrefabManager.Instance.panelPopupGiftList; } }
    public PanelPopupSendReqChipList panelPopupSendReqChipList { get { return PrefabManager.Instance.panelPopupSendReqChipList; } }
    public PanelPopupGiftbox panelPopupGiftbox { get { return PrefabManager.Instance.panelPopupGiftbox; } }
    public PanelPopupCongratulations panelPopupCongratulations { get { return PrefabManager.Instance.panelPopupCongratulations; } }
    public PanelPopupStaminaNotice panelPopupStaminaNotice { get { return PrefabManager.Instance.panelPopupStaminaNotice; } }
    /// <summary>
    /// The chip notice uses the same panel type as the stamina notice, and OpenGiftChip configures
    /// it through the same SendHeart flag.
    /// </summary>
    public PanelPopupStaminaNotice panelPopupChipNotice { get { return PrefabManager.Instance.panelPopupChipNotice; } }
    public PanelPopupChallengeRanking panelPopupChallengeRanking { get { return PrefabManager.Instance.panelPopupChallengeRanking; } }
    public PanelPopupChallengeReward panelPopupChallengeReward { get { return PrefabManager.Instance.panelPopupChallengeReward; } }
    /// <summary>
    /// A plain UIPopupPanel with no data of its own. It is opened and closed here only through
    /// OpenTouchDefence and CloseTouchDefence.
    /// </summary>
    public UIPopupPanel panelTouchDefence { get { return PrefabManager.Instance.panelTouchDefence; } }
    /// <summary>
    /// This panel uses the PanelPopupGiftbox type. OpenChallengeAllClearRewardBox fills it with the
    /// same SetNewGiftBoxInfo call that the regular gift box uses.
    /// </summary>
    public PanelPopupGiftbox panelPopupWeeklyChallengeAllClear { get { return PrefabManager.Instance.panelPopupWeeklyChallengeAllClear; } }
    public PanelPopupLeagueRankTotalWinning panelPopupLeagueRankTotalWinning { get { return PrefabManager.Instance.panelPopupLeagueRankTotalWinning; } }
    public PanelPopupLeagueRankingInfo panelPopupLeagueRankingInfo { get { return PrefabManager.Instance.panelPopupLeagueRankingInfo; } }
    public PanelPopupRankingInfo panelPopupRankingInfo { get { return PrefabManager.Instance.panelPopupRankingInfo; } }
    public PanelPopupLastTotalRanking panelPopupLastTotalRanking { get { return PrefabManager.Instance.panelPopupLastTotalRanking; } }
    public PanelPopupAlreadyInvitedFriendsList panelPopupAlreadyInvitedFriendsList { get { return PrefabManager.Instance.panelPopupAlreadyInvitedFriendsList; } }
    public PanelCheckAge panelCheckAge { get { return PrefabManager.Instance.panelCheckAge; } }


    public PanelPopupJackpotKingInfo panelPopupJackpotKingInfo { get { return PrefabManager.Instance.panelPopupJackpotKingInfo; } }
    public PanelPopupJackpotKingLastWeekResult panelPopupJackpotKingLastWeekResult { get { return PrefabManager.Instance.panelPopupJackpotKingLastWeekResult; } }
	public PanelJackpotResultAd panelJackpotResultAd { get { return PrefabManager.Instance.panelJackpotResultAd; } }

    /// <summary>
    /// False after Awake and set to true by SetMainEventPopup. Other code can also write it through
    /// CanOpenMainEventPopup.
    /// </summary>
    private bool m_bCanOpenMainEventPopup = false;
    public bool CanOpenMainEventPopup
    {
        get { return m_bCanOpenMainEventPopup; }
        set { m_bCanOpenMainEventPopup = value; }
    }

    /// <summary>
    /// Returns the cash shop ID stored by SetMainEventPopup, or zero until that method has run.
    /// </summary>
    public int MainEventCashShopID { get { return m_nMainEventCashShopID; } }

    /// <summary>
    /// Assigned in Awake, so Instance returns null until a PopupUI has woken. A second instance
    /// would overwrite the first.
    /// </summary>
    static private PopupUI s_instance = null;
    static public PopupUI Instance { get { return s_instance; } }
    /// <summary>
    /// These flags tell the shared web view panel which content to show. After either Open method
    /// has run, exactly one of them is true; before that, both are false.
    /// </summary>
    private bool m_isWebViewMoreGame = false;
    private bool m_isWebViewMoreInfo = false;

    public bool IsWebViewMoreGame { get { return m_isWebViewMoreGame; } }
    public bool IsWebViewMoreInfo { get { return m_isWebViewMoreInfo; } }
    #region Reward Popup

    /// <summary>
    /// Holds the arguments of one OpenRewardPopup call so the reward can be played later exactly as
    /// requested.
    /// </summary>
    private class RewardPopupInfo
    {
        public CommonDefine.RewardCostType rewardCostType;
        public int cost;
        public int itemID;

        public RewardPopupInfo(CommonDefine.RewardCostType _rewardCostType, int _cost, int _itemID)
        {
            rewardCostType = _rewardCostType;
            cost = _cost;
            itemID = _itemID;
        }
    }

    /// <summary>
    /// First-in, first-out backlog of rewards waiting for the Hooray panel to become free.
    /// OpenRewardPopup fills it and UpdateRewardPopup drains it.
    /// </summary>
    private Queue<RewardPopupInfo> m_qRewardPopupInfos = new Queue<RewardPopupInfo>();
    #endregion

    private bool m_isShowingSeasonStart = false;
    private bool m_isShowingSeasonEnd = false;

    /// <summary>
    /// Callback passed to every add-friend request popup. It stays null until
    /// SetAddFriendRequestDelegate stores one, and is then passed on unchanged.
    /// </summary>
    private PanelPopupFail.VoidDelegate m_delegateAddFriendRequest = null;

    private Queue<CRankingUserHistory> m_qRankingUserHistory = new Queue<CRankingUserHistory>();
    private Queue<CRankingInfo> m_qRankingInfo = new Queue<CRankingInfo>();


	#region MainEventPopup
    /// <summary>
    /// Main event popup state, filled by SetMainEventPopup and by the texture download callback.
    /// </summary>
    private BowlingKingWebCommon.EPOPUP_TYPE m_eMainEventPopupType;
	private Texture m_MainEventPopupTexture;
	private bool m_bIsLoadingMainEventPopupTexture;
    private int m_nMainEventCashShopID;
	#endregion

    /// <summary>
    /// URL of the main event image. LoadMainEvenPopupTexture reads it, so SetMainEventPopup must
    /// store it before a load starts.
    /// </summary>
    private string m_strMainEventUrl;

    /// <summary>
    /// Resets the season-end and main-event flags and registers this component as the singleton.
    /// Awake runs before any Start method, so other scripts can use Instance from their Start.
    /// </summary>
    void Awake()
    {
        m_isShowingSeasonEnd = false;

        s_instance = this;
        m_bCanOpenMainEventPopup = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so that queued reward popups appear as soon as the Hooray panel is
        // free.
        UpdateRewardPopup();
    }

    /// <summary>
    /// Shows at most one queued reward per frame, and only while the Hooray panel is inactive. For
    /// example, if three rewards arrive while Hooray is open, the first queued one plays once it
    /// closes, and the next waits until that one closes as well.
    /// </summary>
    void UpdateRewardPopup()
    {
        if (m_qRewardPopupInfos.Count > 0 && panelPopupHooray._activeSelf == false)
        {
            RewardPopupInfo rewardPopupInfo = m_qRewardPopupInfos.Dequeue();
            PlayRewardPopup(rewardPopupInfo.rewardCostType, rewardPopupInfo.cost, rewardPopupInfo.itemID);
        }
    }

    void PlayRewardPopup(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
    {
        // SetReward must come before PlayPopup so that the panel shows the new reward and not the
        // previous one.
        panelPopupHooray.SetReward(rewardCostType, cost, itemID);
        UIPopupPanelManager.PlayPopup(panelPopupHooray);
    }

    /// <summary>
    /// Coroutine started by OpenADFree. It stops if the popup was already shown today. Otherwise
    /// Random.Range with int arguments returns 0 or 1, and on 0 it waits one second, shows the
    /// panel and records today. A 1 records nothing, so a later call on the same day gets another
    /// chance.
    /// </summary>
    IEnumerator OpenADFreeWaitMoment()
    {
        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_ADFreePopupShowDay, 0);
        if (lastShowDay != Utility.DayCount())
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                yield return new WaitForSeconds(1);
                UIPopupPanelManager.PlayPopup(panelPopupADFree);
                PlayerPrefs.SetInt(PlayerPrefs_ADFreePopupShowDay, Utility.DayCount());
            }
        }
    }

    /// <summary>
    /// The wrappers from here on route to the single shared panelPopupFail, which shows a different
    /// message for each Open call. They add no checks of their own.
    /// </summary>
    public void OpenServerMaintenance(string message, int startUtcTime, int endUtcTime, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenServerMaintenance(message, startUtcTime, endUtcTime, okDelegate);
    }

    public void OpenNoNetwork(PanelPopupFail.VoidDelegate retryDelegate, PanelPopupFail.VoidDelegate PlayOffLine)
    {
        panelPopupFail.OpenNoNetwork(retryDelegate, PlayOffLine);
    }

    public void OpenDisconnect(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenDisconnect(okDelegate);
    }

    public void OpenEndTimeChar()
    {
        panelPopupFail.OpenEndTimeChar();
    }

    public void OpenMaxInvite()
    {
        panelPopupFail.OpenMaxInvite();
    }

    /// <summary>
    /// OutNow is called only when the fail panel is active, so calling this with nothing open does
    /// nothing.
    /// </summary>
    public void ClosePopupFail()
    {
        if (panelPopupFail._activeSelf)
        {
            panelPopupFail.OutNow();
        }
    }

    public void OpenFullStamina()
    {
        panelPopupFail.OpenFullStamina();
    }

    public void OpenPopupGuest(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenGuest(okDelegate);
    }

    /// <summary>
    /// Reports whether the shared fail panel is visible, regardless of which Open method put it
    /// there.
    /// </summary>
    public bool IsPopupFail()
    {
        return panelPopupFail._activeSelf;
    }

    public void OpenMenuOffLine()
    {
        panelPopupFail.OpenMenuOffLine();
    }
    public void OpenMenuTournament()
    {
        panelPopupFail.OpenMenuTournament();
    }

    public void OpenCongratulations(string strMsg, PanelPopupCongratulations.VoidDelegate OkDelegate = null)
    {
        // This guard uses Unity's overloaded null comparison, so a destroyed panel also counts as
        // null and the call is silently skipped.
        if (null != panelPopupCongratulations)
        {
            panelPopupCongratulations.Congratulations(strMsg,OkDelegate);
            UIPopupPanelManager.PlayPopup(panelPopupCongratulations);

        }

    }

    public void OpenGiftHeart( bool bSend)
    {
        if (null != panelPopupStaminaNotice)
        {
            // The flag is set before PlayPopup so the notice panel is already configured when it
            // plays.
            panelPopupStaminaNotice.SendHeart = bSend;

            UIPopupPanelManager.PlayPopup(panelPopupStaminaNotice);
        }
    }

    public void OpenGiftChip(bool bSend)
    {
        if (null != panelPopupStaminaNotice)
        {
            // Same flow as OpenGiftHeart, but on the chip notice panel, which shares the stamina
            // notice panel's type.
            panelPopupChipNotice.SendHeart = bSend;

            UIPopupPanelManager.PlayPopup(panelPopupChipNotice);
        }
    }

    public void OpenChallengeRanking()
    {
        if (null != panelPopupChallengeRanking)
        {
            UIPopupPanelManager.PlayPopup(panelPopupChallengeRanking);
        }
    }
    
    public void OpenChallengeReward()
    {
        if (null != panelPopupChallengeReward)
        {
            UIPopupPanelManager.PlayPopup(panelPopupChallengeReward);
        }
    }

    public void OpenPurchaseError(PanelPopupFail.VoidDelegate continueDelegate = null)
    {
        panelPopupFail.OpenPurchaseError(continueDelegate);
    }

    public void OpenAddFriendRequest(string name, int pid)
    {
        // Passes whichever delegate SetAddFriendRequestDelegate stored last, which may be null.
        panelPopupFail.OpenAddFriendRequest(name, pid, m_delegateAddFriendRequest);
    }

    public void SetAddFriendRequestDelegate(PanelPopupFail.VoidDelegate addFriendRequestDelegate)
    {
        // Replaces the stored delegate rather than adding to it, so later OpenAddFriendRequest
        // calls use only the most recent one.
        m_delegateAddFriendRequest = addFriendRequestDelegate;
    }

    public void OpenAcceptFriendRequest(string username, PanelPopupFail.VoidDelegate acceptDelegate, PanelPopupFail.VoidDelegate declineDelegate)
    {
        panelPopupFail.OpenAcceptFriendRequest(username, acceptDelegate, declineDelegate);
    }

    public void OpenFriendBusy(int errorCode, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenFriendBusy(errorCode, okDelegate);
    }

    public void OpenQuitGame(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenQuitGame(okDelegate);
    }

    public void OpenPurchaseErrorGuide(PanelPopupFail.VoidDelegate continueDelegate)
    {
        panelPopupFail.OpenPurchaseErrorGuide(continueDelegate);
    }

    public void OpenDiamondNeeded(int goalDiamond)
    {
        // The goal is set first so the panel already holds the target amount when it plays.
        panelPopupDiamondNeeded.SetGoalDiamond(goalDiamond);
        UIPopupPanelManager.PlayPopup(panelPopupDiamondNeeded);
    }

    public void OpenMyProfilePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupMyProfile);
        // The achievement notice follows PlayPopup, so it is sent every time the profile is
        // opened.
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchProfile);
    }

    public void OpenSendStaminaPopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupFriendStamina);
    }

    public void OpenStaminaNeededPopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupStaminaNeeded);
    }

    public void OpenSingleRewardPopup(CReward pWeeklyRewardInfo)
    {
        panelPopupSingleReward.SetInfo(pWeeklyRewardInfo);
        UIPopupPanelManager.PlayPopup(panelPopupSingleReward);
    }

    public void OpenProfilePopup(BowlingPlayer bowlingPlayer)
    {
        panelPopupFriendProfile.SetPlayer(bowlingPlayer);
        UIPopupPanelManager.PlayPopup(panelPopupFriendProfile);
        // As with the own profile, the opponent-profile achievement is sent on every call, after
        // the panel has been given the player and queued.
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchOpponentProfile);
    }

    public void CloseProfilePopup()
    {
        // Checks each profile panel's static IsPopup flag, so only panels currently marked as open
        // are closed.
        if (PanelPopupMyProfile.IsPopup == true)
        {
            panelPopupMyProfile.Out(); //  out 모션이 없어서 바로 꺼주자
        }
        if (PanelPopupFriendProfile.IsPopup == true)
        {
            panelPopupFriendProfile.Out();   //  out 모션이 없어서 바로 꺼주자
        }
    }

    public void OpenUpdatePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupUpdate);
    }

    public void OpenNewUpdatePopup(PanelPopupNewUpdate.VoidDelegate _Delegate = null)
    {
        // SetDelegate is called even when _Delegate is null.
        panelPopupNewUpdate.SetDelegate(_Delegate);
        UIPopupPanelManager.PlayPopup(panelPopupNewUpdate);
    }

    public void OpenRatePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupRate);
    }

    /// <summary>
    /// Plays the reward at once only when nothing is queued and Hooray is idle; otherwise it
    /// enqueues the reward, so a new one never jumps ahead of older ones. For example, with one
    /// reward already queued, a new call is enqueued even if Hooray has just closed, and Update
    /// plays the older reward first.
    /// </summary>
    public void OpenRewardPopup(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
    {
        if (m_qRewardPopupInfos.Count == 0 && panelPopupHooray._activeSelf == false)
        {
            PlayRewardPopup(rewardCostType, cost, itemID);
        }
        else
        {
            m_qRewardPopupInfos.Enqueue(new RewardPopupInfo(rewardCostType, cost, itemID));
        }
    }

    public void OpenCredits()
    {
        UIPopupPanelManager.PlayPopup(panelCredits);
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchCredits);
    }

    public void OpenFacebookLoginAd()
    {
    }

    #region Invite Friend
    /// <summary>
    /// Applies the same login, 40-invite and once-per-day conditions as OpenInviteFriendFacebook,
    /// but only reads the show-day key and never writes it.
    /// </summary>
    public void OpenInviteFriendFacebookReward()
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        if (AccountManager.Instance.InviteFriendCount >= 40)//40명을 넘어가면 메세지를 보내지 않기 때문에 팝업도 보여주면 안된다..
            return;

        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_InviteFriendPopupShowDay, 0);
        if (lastShowDay == Utility.DayCount())
            return;        

        UIPopupPanelManager.PlayPopup(panelInviteFriendFacebookReward);
    }

    /// <summary>
    /// With bIsShowDay true, the popup shows at most once per day and records today. Passing false
    /// skips both the check and the record, so the once-per-day state stays as it was.
    /// </summary>
    public void OpenInviteFriendFacebook(bool bIsShowDay = true)
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        if (AccountManager.Instance.InviteFriendCount >= 40)//40명을 넘어가면 메세지를 보내지 않기 때문에 팝업도 보여주면 안된다..
            return;

        if (bIsShowDay)
        {
            int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_InviteFriendPopupShowDay, 0);
            if (lastShowDay == Utility.DayCount())
                return;
            PlayerPrefs.SetInt(PlayerPrefs_InviteFriendPopupShowDay, Utility.DayCount());
        }

        UIPopupPanelManager.PlayPopup(panelInviteFriendFacebook);
    }
    #endregion

    public void OpenSeasonStarts()
    {
    }
    /// <summary>
    /// Called by OpenLeagueRank right after the league rank popup has been queued.
    /// </summary>
    public void OpenSeasonEnds()
    {
        // 이전 시즌 정보를 지워 버린다.
        RankManager.Instance.ClearMyHistoryInfo();
    }

    /// <summary>
    /// Counts pending season notices across RankingType values 0 to 4, so the result lies between 0
    /// and 10. A type adds one when my info is Unregistered and the current season number differs
    /// from the number stored under that type's key, and one more when history info exists. For
    /// example, season 3 with a stored 2, plus existing history, adds 2 for that type.
    /// </summary>
    public int SeasonPopupCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < 5; ++i)
            {
                MelmeRen.RankingType rankingType = (MelmeRen.RankingType)i;
                // The && chain stops at the first test that fails, so missing info or missing
                // season data just skips the count instead of throwing. A key that was never
                // stored reads as 0.
                if (RankManager.Instance.MyInfo(rankingType) != null &&
                    RankManager.Instance.MyInfo(rankingType).State == MelmeRen.RankingState.Unregistered &&
                    RankManager.Instance.CurrentSeasonInfo(rankingType) != null &&
                    RankManager.Instance.CurrentSeasonInfo(rankingType).SeasonNumber != PlayerPrefs.GetInt(PlayerPrefs_ShowSeasonNumber + rankingType.ToString(), 0))
                    count++;

                if (RankManager.Instance.MyHistoryInfo(rankingType) != null)
                    count++;
            }
            return count;
        }
    }

    /// <summary>
    /// The popup is played before the previous season's history is cleared, and both season calls
    /// run every time the league rank opens.
    /// </summary>
    public void OpenLeagueRank()
    {
        UIPopupPanelManager.PlayPopup(panelLeagueRank);

        OpenSeasonEnds();
        OpenSeasonStarts();
    }

    public void OpenLeagueRank(PanelPopupLeagueRank.TapType tapType)
    {
        // The tab is set before opening so the panel starts on it.
        panelLeagueRank.SetEnterTap(tapType);

        OpenLeagueRank();
    }

    public void CloseLeagueRank()
    {
        panelLeagueRank.Out();
    }

    public void OpenSaveYourChips(RefillInfo info)
    {
        panelPopupSaveYourChips.SetRefillInfo(info);
        UIPopupPanelManager.PlayPopup(panelPopupSaveYourChips);
    }

    public void OpenLanguageChange()
    {
        UIPopupPanelManager.PlayPopup(panelPopupLanguage);
    }

    public void OpenWebViewMoreGames()
    {
        // The flags are set before PlayPopup so the web view panel can read IsWebViewMoreGame or
        // IsWebViewMoreInfo as it opens.
        m_isWebViewMoreGame = true;
        m_isWebViewMoreInfo = false;
        UIPopupPanelManager.PlayPopup(panelPopupWebView);
    }
    public void OpenWebViewMoreInfo()
    {
        m_isWebViewMoreGame = false;
        m_isWebViewMoreInfo = true;
        UIPopupPanelManager.PlayPopup(panelPopupWebView);
    }

    public void OpenServerMessage(string title, string message, PanelPopupFail.VoidDelegate okDelegate = null)
    {
        panelPopupFail.OpenServerMessage(title, message, okDelegate);
    }

    public void OpenAlreadyHaveBall(PanelPopupFail.VoidDelegate okDelegate, PanelPopupFail.VoidDelegate cancelDelegate, string ballName)
    {
        panelPopupFail.OpenAlreadyHaveBall(okDelegate, cancelDelegate, ballName);
    }

    public void OpenSearchNewPlayer()
    {
        UIPopupPanelManager.PlayPopup(panelPopupSearchNew);
    }

    public void OpenRewardCenter()
    {
        UIPopupPanelManager.PlayPopup(panelPopupRewardCenter);
    }

    public void OpenADFree()
    {
        // Starts the delayed coroutine only when the shop has info for this fixed product ID.
        // Otherwise nothing happens and no day is recorded.
        CashShopInfo shopInfo = ShopInfoManager.Instance.GetCashShopInfoFromProductID("com.valredor.bowlingking.adfree");
        if (shopInfo != null)
        {
            StartCoroutine(OpenADFreeWaitMoment());
        }
    }

    public void OpenPopupEvent()
    {
        UIPopupPanelManager.PlayPopup(panelPopupEvent);
    }

    public void OpenPopupMainEvent()
    {		
        UIPopupPanelManager.PlayPopup(panelPopupMainEvent);
    }

    /// <summary>
    /// A positive delay schedules an automatic close, and any pending close is cancelled first so
    /// only the newest delay counts. For example, opening with 2 s and then 0.5 s later with 3 s
    /// closes the panel 3.5 s after the first call. A delay of zero or less leaves it open until
    /// CloseTouchDefence.
    /// </summary>
    public void OpenTouchDefence(float fAutoDelayTime = 0.0f)
    {
        UIPopupPanelManager.PlayPopup(panelTouchDefence);

        if (fAutoDelayTime > 0.0f)
        {            
            // Invoke looks the method up by its name as a string, so renaming
            // InvokeCloseTouchDefence would silently stop the automatic close.
            if (IsInvoking("InvokeCloseTouchDefence"))
                CancelInvoke("InvokeCloseTouchDefence");

            Invoke("InvokeCloseTouchDefence",fAutoDelayTime);
        }
    }

    void InvokeCloseTouchDefence()
    {
        CloseTouchDefence();
    }

    /// <summary>
    /// Cancels any pending automatic close so that it cannot later close a touch defence opened
    /// after this call.
    /// </summary>
    public void CloseTouchDefence()
    {
        if( IsInvoking("InvokeCloseTouchDefence"))
            CancelInvoke( "InvokeCloseTouchDefence" );

        panelTouchDefence.OutNow();
    }

    /// <summary>
    /// Shows at most once per day. SetData comes before PlayPopup, and today is recorded only when
    /// the popup is actually shown.
    /// </summary>
    public void OpenPromotionBanner(string imgUrl, string url)
    {
        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_CrossPromotionPopupShowDay, 0);
        if (lastShowDay != Utility.DayCount())
        {
            panelPopupCrossPromotion.SetData(imgUrl, url);
            UIPopupPanelManager.PlayPopup(panelPopupCrossPromotion);
            PlayerPrefs.SetInt(PlayerPrefs_CrossPromotionPopupShowDay, Utility.DayCount());
        }
    }

    public void OpenSleepFriendPopup()
    {
        // Without the login, the call is dropped and no popup is queued.
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        UIPopupPanelManager.PlayPopup(panelPopupSleepFriends);
    }

    public void OpenMegaChance()
    {
        UIPopupPanelManager.PlayPopup(panelMegaChance);
    }

    public void OpenPopupTierInstantCollect(int id)
    {
        panelPopupTierInstantCollect.SetData(id);
        UIPopupPanelManager.PlayPopup(panelPopupTierInstantCollect);
    }

    public void OpenPopupTierUnLock(int id)
    {
        // Shows nothing when no unlockable equipment is returned for the id, whether the result is
        // null or an empty list.
        List<CollectEquipmentInfo> list = EquipmentInfoManager.Instance.GetUnlockCollectEquipment(id);
        if (list == null || list.Count == 0)
            return;

        panelPopupTierUnLock.SetData(id,list);
        UIPopupPanelManager.PlayPopup(panelPopupTierUnLock);
    }

    public void OpenGotapieceT()
    {
        if( null != panelGotapieceT)
        {
            // Calls Play on the panel directly instead of going through
            // UIPopupPanelManager.PlayPopup, unlike most popups here.
            panelGotapieceT.Play();
        }
    }

    public void OpenPopupTierPieceGet()
    {
        UIPopupPanelManager.PlayPopup(panelPopupTierPieceGet);
    }

    public void OpenPopupTierGetCongratulations(int id)
    {
        // Closes the instant-collect panel before the congratulations panel for the same id is
        // shown.
        panelPopupTierInstantCollect.Out();
        panelPopupTierGetCongratulations.SetData(id);
        UIPopupPanelManager.PlayPopup(panelPopupTierGetCongratulations);
    }

    public void OpenNationalSelected(int rank)
    {
        panelNationalSelected.SetRank(rank);
        UIPopupPanelManager.PlayPopup(panelNationalSelected);
    }

    public void OpenCheckAge(CheckAge.OKCallbackDelegate m_OkCallback)
    {
        panelCheckAge.SetOKCallback(m_OkCallback);
        UIPopupPanelManager.PlayPopup(panelCheckAge);
    }

    public void OpenJackpoKingInfo()
    {
        UIPopupPanelManager.PlayPopup(panelPopupJackpotKingInfo);
    }

    public void OpenJackpotKingLastWeekResult()
    {
        UIPopupPanelManager.PlayPopup(panelPopupJackpotKingLastWeekResult);
    }

    public void OpenJackpotResultAd()
    {
        UIPopupPanelManager.PlayPopup(panelJackpotResultAd);
    }

    public void OpenNoJackpot( PanelPopupFail.VoidDelegate okDelegate = null )
    {
        // The only fail-panel wrapper here that null-checks panelPopupFail before calling it.
        if( null != panelPopupFail )
        {
            panelPopupFail.OpenNoJackpot(okDelegate);
        }
    }

    public void OpenSendReqChip(bool bSend)
    {
        // IsSendPopup is set before PlayPopup, so one list panel serves both sending and
        // requesting, chosen by bSend.
        if (null != panelPopupSendReqChipList)
        {
            panelPopupSendReqChipList.IsSendPopup = bSend;

            UIPopupPanelManager.PlayPopup(panelPopupSendReqChipList);
        }
    }


    public void OpenGiftList()
    {
        if (null != panelPopupGiftList)
        {
            UIPopupPanelManager.PlayPopup(panelPopupGiftList);
        }
    }

    public void RemoveGiftListSlot( int nIndex)
    {
        if (null != panelPopupGiftList)
        {
            // Passes the index through unchanged; handling an out-of-range index is left to the
            // panel.
            panelPopupGiftList.RemoveSlot( nIndex );
        }
    }

    public void OpenRewardBox(RewardType _RewardType, int i32ApplyItemID, int i32ApplyAmount, string strMsg)
    {
        if (null != panelPopupGiftbox)
        {
            // This and OpenGiftBox both fill the same panelPopupGiftbox, this one from raw reward
            // values and OpenGiftBox from an AccountGiftBoxInfo.
            panelPopupGiftbox.SetNewGiftBoxInfo(_RewardType, i32ApplyItemID, i32ApplyAmount, strMsg);
            UIPopupPanelManager.PlayPopup(panelPopupGiftbox);
        }
    }

    public void OpenChallengeAllClearRewardBox(RewardType _RewardType, int i32ApplyItemID, int i32ApplyAmount, string strMsg)
    {
        if (null != panelPopupWeeklyChallengeAllClear)
        {
            panelPopupWeeklyChallengeAllClear.SetNewGiftBoxInfo(_RewardType, i32ApplyItemID, i32ApplyAmount, strMsg);
            UIPopupPanelManager.PlayPopup(panelPopupWeeklyChallengeAllClear);
        }
    }

    public void OpenTotalRanking()
    {
        if (null != panelPopupLeagueRankTotalWinning)
        {
            UIPopupPanelManager.PlayPopup(panelPopupLeagueRankTotalWinning);
        }
    }

    public void ClosTotalRanking()
    {
        if (null != panelPopupLeagueRankTotalWinning)
        {
            panelPopupLeagueRankTotalWinning.Out();
        }
    }

    public void OpenLeagueRankingInfo()
    {
        if( null != panelPopupLeagueRankingInfo )
        {
            UIPopupPanelManager.PlayPopup( panelPopupLeagueRankingInfo );
        }
    }

    public void OpenRankingInfo(RankingType rankType)
    {
        if( null != panelPopupRankingInfo )
        {
            // The ranking type is set before the panel plays so it opens on that type.
            panelPopupRankingInfo.SetType(rankType);
            UIPopupPanelManager.PlayPopup( panelPopupRankingInfo );
        }
    }

    public void OpenLastTotalRanking(RankingType rankType)
    {
        if( null != panelPopupLastTotalRanking )
        {
            panelPopupLastTotalRanking.SetRankingType( rankType );
            UIPopupPanelManager.PlayPopup( panelPopupLastTotalRanking );
        }
    }

    public void OpenGiftBox(AccountGiftBoxInfo giftBoxInfo)
    {
        if (null != panelPopupGiftbox)
        {
            panelPopupGiftbox.SetGiftBoxInfo(giftBoxInfo);
            UIPopupPanelManager.PlayPopup(panelPopupGiftbox);
        }
    }

    public void OpenAlreadyInvitedFriendsList(List<string> strNames)
    {
        if( null != panelPopupAlreadyInvitedFriendsList )
        {
            panelPopupAlreadyInvitedFriendsList.SetOverlapInviteUser(strNames);
            UIPopupPanelManager.PlayPopup( panelPopupAlreadyInvitedFriendsList );
        }
    }

    public void OpenCheckAgeMsg(string message, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenCheckAge(message, okDelegate);
    }

    public void OpenNotice(string title, string message, PanelPopupFail.VoidDelegate okDelegate = null, PanelPopupFail.VoidDelegate cancelDelegate = null)
    {
        panelPopupFail.OpenNotice( title,message, okDelegate,cancelDelegate);
    }

    public void OpenEnoughTickets(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenEnoughTickets(okDelegate);
    }

    public void OpenEnoughChips( PanelPopupFail.VoidDelegate okDelegate = null )
    {
        panelPopupFail.OpenEnoughChips(okDelegate);
    }

    public void CloseAlreadyInvitedFriendsList()
    {
        // OutNow runs only when the invited-friends list panel is active.
        if( panelPopupAlreadyInvitedFriendsList._activeSelf == true )
        {
            panelPopupAlreadyInvitedFriendsList.OutNow();
        }
    }

    /// <summary>
    /// Marks the main event popup as available and stores its data before starting the image
    /// download. eTYPE is cast to EPOPUP_TYPE without a range check.
    /// </summary>
    public void SetMainEventPopup(int eTYPE, int nMainEventCashShopID, string strImageUrl)
    {
        CanOpenMainEventPopup = true;
        m_nMainEventCashShopID = nMainEventCashShopID;
        m_eMainEventPopupType = (BowlingKingWebCommon.EPOPUP_TYPE)eTYPE;
        m_strMainEventUrl = strImageUrl;

        LoadMainEvenPopupTexture();
    }

    public void LoadMainEvenPopupTexture()
    {
        // The flag is raised and the old texture dropped before the request starts, so readers see
        // a load in progress with no texture rather than a stale image.
        m_bIsLoadingMainEventPopupTexture = true;
        m_MainEventPopupTexture = null;
        WWWManager.Instance.LoadWWWAsync(m_strMainEventUrl, LoadMainEvenPopupTextureCallback);
    }

    /// <summary>
    /// On a failed download the texture stays null. The loading flag is cleared in both cases, so
    /// callers should check MainPopupTexture for null once IsLoadingMainPopupTexture turns false.
    /// </summary>
    void LoadMainEvenPopupTextureCallback(WWWManager.WWWObject wwwObject)
    {
        if (WWWManager.IsSuccessWWWObject(wwwObject))
        {
            m_MainEventPopupTexture = wwwObject.Texture;
        }
        else
        {
            //Can't download
        }
        m_bIsLoadingMainEventPopupTexture = false;
    }

    /// <summary>
    /// Null while a download is running and after a failed download.
    /// </summary>
    public Texture MainPopupTexture
    {
        get
        {
            return m_MainEventPopupTexture;
        }
    }

    /// <summary>
    /// Set only by SetMainEventPopup; it holds the enum's default value before that method runs.
    /// </summary>
    public BowlingKingWebCommon.EPOPUP_TYPE eMainEvenPopupType
    {
        get
        {
            return m_eMainEventPopupType;
        }
    }

    /// <summary>
    /// True from the start of LoadMainEvenPopupTexture until its callback runs, whether the
    /// download succeeded or failed.
    /// </summary>
    public bool IsLoadingMainPopupTexture
    {
        get
        {
            return m_bIsLoadingMainEventPopupTexture;
        }

    }
}
