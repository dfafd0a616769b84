/*
 * Holds shared game-wide definitions: enums for phases, modes, items, rewards and shop kinds,
 * constant keys, tags, default IDs and resource paths, plus a few static helpers. The helpers keep
 * no state. The store properties return fixed values, and IsValidOsType checks a comma-separated
 * list against StoreType. The number helpers turn counts and ranks into display text through
 * Localization.instance, and PIDToUID turns an id into a zero-padded string. Most enums reserve -1
 * for an invalid or empty value and number the rest implicitly from 0, so their numeric values
 * depend on member order.
 */
using UnityEngine;

public class CommonDefine
{
    /// <summary>
    /// Members after None take implicit values in order (Initialize = 0, CI = 1, Title = 2 and so
    /// on). Inserting a member shifts every later value, so new phases should be appended at the
    /// end to keep existing values.
    /// </summary>
    public enum Phase
    { 
        None = -1,
        Initialize,
        CI,
        Title,
        Mainmenu,
        GameReady,
        Game,
        GameResult,
        SingleGameReady,
        SingleGame,
        SingleGameResult,
        Minigame,
        MinigameRullet,
        MinigameHighLow,
        OfflineGame,
        OfflineGameReady,
        OfflineGameResult,
        MinigameJackpotKing,
        MinigameJackpotKingReady,
        MinigameJackpotKingResult,
    }

    /// <summary>
    /// Starts at Default = 0 rather than -1, so default(NetworkState) and any zero-initialised
    /// field of this type read as Default.
    /// </summary>
    public enum NetworkState
    { 
        Default = 0,
        Lobby,
        Ready,
        Game,
        Result
    }
	
	public const string playerpref_PushFreeSlotMachineTime = "FreeSlotMachineTime";
	public const string playerpref_CheckAdultUser = "CheckAdultUser";
	public const string playerpref_CheckAgeTime = "CheckAgeTime";
	public const string playerpref_NewInstaller = "NewInstaller";
	public const string playerpref_ConnectCount = "ConnectCount";
	public const string playerpref_AllGamePlayCount = "AllGamePlayCount";
    public const string playerpref_SingleJumpHurdle = "SingleJumpHurdle";
    public const string playerpref_DailyUrgentMessage = "DailyUrgentMessage";
    public const string playerpref_FBLike = "FBLike";

	/// <summary>
	/// Returns a fixed store. IsValidOsType and CrossPromotionManager.CheckInfo both read it, so
	/// changing the value changes which store ids and store names they accept.
	/// </summary>
	public static BraveRix.eStoreType StoreType
	{
		//! NOTICE! 빌드할 때 체크 해줘야 한다.
		get {
			return BraveRix.eStoreType.eStoreType_Facebook;
		}
	}

	// PHP에서 스토어 구분짓는 부분들이 스트링이기 때문에 작업을 간편화 하기 위해 넣어둔 부분
	// 만약 여러개 스토어가 존재하게 되면 따로 분리 시켜줘야 한다. - 아직은 그럴일이 없다..
	public static string StoreTypeString
	{
		//! NOTICE! 빌드할 때 체크 해줘야 한다.
		get {
			// Kept by hand in line with StoreType. Nothing in the code ties the two together, so a
			// change to one must be repeated in the other.
			return "Facebook";
		}
	}

	/// <summary>
	/// Splits osType on commas, dropping empty entries, and returns true as soon as any entry
	/// converts to the integer value of StoreType. For example, "3,,5" yields the entries "3" and
	/// "5", and the result is true only if (int)StoreType is 3 or 5. An empty string yields no
	/// entries and so returns false. Convert.ToInt32 throws FormatException for an entry that is
	/// not an integer.
	/// </summary>
	public static bool IsValidOsType(string osType)
	{
		string[] ostype = osType.Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
		for(int i = 0; i < ostype.Length; ++i)
		{
			if(System.Convert.ToInt32(ostype[i]) == (int)StoreType)
			{
				return true;
			}
		}
		// 해당 스토어 타입이 아니면 false
		return false;
	}

    /// <summary>
    /// Clamps only from above: 1500 becomes 999, while 0 and negative counts come back unchanged.
    /// </summary>
    public static int MaxBageView(int count)
    {
        if (count > 999)
        {
            count = 999;
        }
        return count;
    }

    /// <summary>
    /// Widens the long to float and forwards with floorUnderPoint false, so abbreviated values keep
    /// their fraction. A float holds about seven significant digits, so very large counts are
    /// rounded before formatting.
    /// </summary>
    public static string NumberToString(long number)
    {
        return NumberToString((float)number, false);
    }

    /// <summary>
    /// Picks a localized format by magnitude and passes the scaled value as its single argument.
    /// The thresholds are 1e9 for NumberB, 1e6 for NumberM and 10,000 for NumberK, which still
    /// divides by 1000. So 9,999 stays unscaled under "Number", while 12,345 becomes 12.345 under
    /// NumberK. With floorUnderPoint true, 1,500,000 gives Mathf.Floor(1.5) = 1; with false it
    /// passes 1.5. The plain "Number" branch ignores the flag, and every negative value lands
    /// there.
    /// </summary>
    public static string NumberToString(float number, bool floorUnderPoint)
    {
        string result;
        if (number >= 1000000000f)
        {
            float billions = number / 1000000000f;
            result = Localization.instance.Get("NumberB", new object[] { floorUnderPoint ? Mathf.Floor(billions) : billions });
        }
        else if (number >= 1000000f)
        {
            float millions = number / 1000000f;
            result = Localization.instance.Get("NumberM", new object[] { floorUnderPoint ? Mathf.Floor(millions) : millions });
        }
        else if (number >= 10000f)
        {
            float thousands = number / 1000f;
            result = Localization.instance.Get("NumberK", new object[] { floorUnderPoint ? Mathf.Floor(thousands) : thousands });
        }
        else
        {
            result = Localization.instance.Get("Number", new object[] { number });
        }
        return result;
    }

    /// <summary>
    /// Only 1, 2 and 3 get their own suffixes. Every other value, including 0, 11 or 22, gets "th"
    /// appended, so 22 gives "22th". Unlike NumberToRankString, the text is not localized.
    /// </summary>
    public static string NumberToOrdinalString(int number)
    {
        string result;
        switch (number)
        {
            case 1:
                result = "1st";
                break;
            case 2:
                result = "2nd";
                break;
            case 3:
                result = "3rd";
                break;
            default:
                result = string.Format("{0}th", number);
                break;
        }
        return result;
    }

    /// <summary>
    /// Ranks 1 to 3 use their own localization keys with no arguments. Any other rank, including 0
    /// or a negative number, is passed as the argument of the RankNumber key.
    /// </summary>
    public static string NumberToRankString(int number)
    {
        string result;
        switch (number)
        {
            case 1:
                result = Localization.instance.Get("Rank1");
                break;
            case 2:
                result = Localization.instance.Get("Rank2");
                break;
            case 3:
                result = Localization.instance.Get("Rank3");
                break;
            default:
                result = Localization.instance.Get("RankNumber", new object[] { number });
                break;
        }
        return result;
    }

    /// <summary>
    /// Adds 9999 to pid and pads the sum with leading zeros to at least nine digits: pid 1 gives
    /// 10000, printed as "000010000". A sum with more than nine digits is printed in full, not cut.
    /// </summary>
    public static string PIDToUID(int pid)
    {
        return string.Format("{0:000000000}", pid + 9999);
    }

    /// <summary>
    /// Values are explicit, from INVALID = -1 to VIEW_VIDEO_AD = 2, so reordering the members does
    /// not change their numbers.
    /// </summary>
    public enum ActorOptionType
    {
        INVALID                             = -1,
        BLOCK_USER_MATCHING_ONLY_FRIEND     =  0,
        VIEW_INTERSTITIAL_AD                =  1,
        VIEW_VIDEO_AD                       =  2,
    }

    /// <summary>
    /// DaytoSec and HourtoSec are long, so expressions that use them are evaluated in 64-bit
    /// arithmetic. SecondByDay and SecondByHour hold the same 86,400 and 3,600 as int.
    /// </summary>
    public const long DaytoSec = 60 * 60 * 24;
    public const long HourtoSec = 3600;
    public const int SecondByDay = 60 * 60 * 24;
    public const int SecondByHour = 60 * 60;
    public const int SecondByMinute = 60;

    /// <summary>
    /// Implicit values run from StageSelect_1on1 = 0 to MinigameJackpotKingUI = 15, and Invalid
    /// sits at -1 outside that range.
    /// </summary>
    public enum NoticeMove
    {
        Invalid = -1,
        StageSelect_1on1,
        StageSelect_Single,
        WeeklyChallenge,
        SlotMachine,
        Roulette,
        HighLow,
        PlayWithFriends,
        RewardCenter,
        Shop,
        Shop_Special,
        Shop_Chip,
        Shop_Cash,
        Shop_Ticket,
        Shop_IngameItem,
        Shop_Ball,
        MinigameJackpotKingUI,
    }

    public const int cstDefaultChallengeID = 1;

    public const int cstDefaultStage = 18;
    public const int cstDefaultPin = 2001;
    public const int cstDefaultLane = 3001;
    public const int cstDefaultBall = 1001;
    public const int cstLeftCharID = 4001;
    public const int cstRightCharID = 4002;

    public const int applicationFrameLate = 50;

    public const string app_bundleid = "com.pnixgames.bowlingking";

    public const string tag_bottom = "bottom";
    public const string tag_ball = "ball";
    public const string tag_hurdle = "hurdle";
    public const string tag_pin = "pin";
    public const string tag_pinarea = "pinarea";
    public const string tag_pinaudioarea = "pinaudioarea";
    public const string tag_gutter = "gutter";
    public const string tag_addforcezone = "addforcezone";
    public const string tag_NewHurdle = "NewHurdle";

    public const string StageCaribbeanAssetID = "Stage_Caribbean";

    public const string facebook_likepage = "http://www.facebook.com/FACEBOOK_PAGE_ID";
    public const string facebook_likepage_id = "FACEBOOK_PAGE_ID";
    public const string qna_url = "mailto://support%40bowling.example?subject={0}%20{1}%20%28{2}%29";
    public const string store_url = "";

    public const int ratePopupStartPlayCount = 5;
    public const int ratePopupDelayPlayCount = 10;
    public const int facebookLoginAdDelayPlayCount = 10;

    public const string cstDefaultBallIcon_Path = "OffLine/Ball/DefaultBallIcon";
    public const string cstDefaultBall_Path     = "OffLine/Ball/DefaultBall";
    public const string cstDefaultBall_Path2    = "OffLine/Ball/DefaultBall2";

    public const string cstDefaultPin_Path = "OffLine/Pin/DefaultPin";
    public const string cstDefaultPinInfo_Path = "OffLine/Pin/DefaultPin_info";
    public const string cstDefaultPinFullIcon_Path = "OffLine/Pin/DefaultPin_FullIcon";
    public const string cstDefaultPinIcon_Path = "OffLine/Pin/DefaultPin_Icon";

    public const string cstDefaultLane_Path = "OffLine/Lane/DefaultLane";
    public const string cstDefaultLaneFullIcon_Path = "OffLine/Lane/DefaultLane_FullIcon";
    public const string cstDefaultLaneIcon_Path = "OffLine/Lane/DefaultLane_Icon";

    public const string cstDefaultStage_Path = "OffLine/Stage/DefaultStage";
    public const string cstDefaultStageTutorialEmblem_Path = "OffLine/Stage/TutorialEmblem";
    public const string cstDefaultStageEmblem_Path = "OffLine/Stage/DefaultEmblem";
    public const string cstDefaultStageBar_Path = "OffLine/Stage/DefaultBar";
    public const string cstDefaultStageSmallBar_Path = "OffLine/Stage/DefaultSmallBar";

    public const string cstXTS_Path = "Res/xts/";

    /// <summary>
    /// MaxNum follows the last real grade, so its value, 7, equals the number of grades from Bronze
    /// through RoyalDiamond.
    /// </summary>
    public enum UserGrade
    {
        Invalid = -1,

        Bronze,
        Silver,
        Gold,
        Platinum,
        GrandPlatinum,
        Diamond,
        RoyalDiamond,

        MaxNum,
    }

    public enum GameMode
    { 
        Invalid = -1,
        OneOnOne,
        Tournament,         //토너먼트는 완료되면 100%(+ 시작시 레벨) => 경험치 상세보기에서 문구 다르게 해야됨...
        Single,
        MiniGame,
        PlayWithFriends,
        OffLineGame,
        MinigameJackpotKing,
    }

    public enum StageType
    { 
        Invalid = -1,
        Matching,
        WeeklyChallenge,
        Tournament,
        Single,
    }

    /// <summary>
    /// ProductType and PackageItemType share the values 0 to 3, 6, 7 and 99 but differ at 4 and 5.
    /// Here those are Special and Refill; in PackageItemType they are Ball and RefillChip. A
    /// numeric cast between the two enums therefore changes meaning at those two values.
    /// </summary>
    public enum ProductType
    {
        None = -1,
        Cash = 0,
        Chip,
        Ticket,
        InGameItem,
        Special,
		Refill,
        Diamond,
        Stamina,
        Etc = 99,
    }

    /// <summary>
    /// Matches GiftType from Gold = 0 to Ball = 4. Diamond, however, is 5 here and 6 in GiftType,
    /// where Message takes 5.
    /// </summary>
    public enum RewardCostType
    {
        Invalid = -1,

        Gold = 0,
        Chip,
        Ticket,
        ConsumeItem,
        Ball,
        Diamond,
    }

    public enum PackageItemType
    { 
        None = -1,
        Cash = 0,
        Chip,
        Ticket,
        InGameItem,
        Ball,
		RefillChip,
        Diamond,
        Stamina,
        Etc = 99,
    }

    /// <summary>
    /// Members from PlayCount = 0 run implicitly up to PackageTimeRemainHour = 12. ForceSuccess is
    /// pinned at 100, so its value does not move when members are added above it.
    /// </summary>
    public enum HotDealCondition
    {
        Invalid = -1,

        PlayCount = 0,
        Level,
        PlayTime,
        LifeTime,
        Allin,
        NonBuyUser,
        BuyUser,
        StageSelect,
        LowChip,

        WinStreak,
        LoseStreak,

		EquipmentFullSet,
        PackageTimeRemainHour,

        ForceSuccess = 100,
    }

    public enum HotDealShowLocation
    { 
        Invalid = -1,
        MainMenu,
        Result,
        StageSelect,
        SlotMachineEnd,
        RouletteEnd,
    }
	
    /// <summary>
    /// Hammer and MetalDoor stay in place so that Jump2 keeps the value 6 and MaxNum stays 7.
    /// Removing them would renumber both.
    /// </summary>
    public enum HurdleType
    {
        Invalid = -1,

        Jump,
        Triangle,   //사다리꼴
        Cylinder,
        GuideLine,
        Hammer,		//DELTED 쓰지 않음  ( 코드만 남겨두게 됨 )
        MetalDoor,	//DELTED 쓰지 않음  ( 코드만 남겨두게 됨 )
		Jump2,

        MaxNum
    }
	
	public enum eNewHurdleObjType
	{
		Invalid = -1,

        Jump,
	}

    /// <summary>
    /// Values are explicit and sparse: 1 to 3 and 7 to 99 are unassigned. MaxNum = 101 is one past
    /// Rewind, not a count of the members.
    /// </summary>
    public enum InGameItem
    {
        None        = 0,        //mini

        SizeUp      = 4,        //mini
        NoGutter    = 5,        //mini
        SplitBall   = 6,        //mini
        Rewind      = 100,      //normal - MR은 REWIND
        MaxNum      = 101,
    }

    /// <summary>
    /// Implicit values start at Rate = 0, so MaxNum = 19 equals the number of reward kinds listed
    /// before it.
    /// </summary>
    public enum RewardType
    {
        Invalid = -1,

        Rate = 0,
        FacebookLogin,
        FacebookLikeIt,
        FacebookFeedMsg,
        InviteFriends_3,
        InviteFriends_5,
        InviteFriends_10,
        InviteFriends_20,
        InviteFriends_30,
        InviteFriends_40,
        TwitterLogin,
        Advertisement,
        Advertisement_CSItem,
        InviteQuiescenceFriends,
        Advertisement_Diamond,
        CrossPromotion_1,
        CrossPromotion_2,
        CrossPromotion_3,
        TwitterFeedMsg,

        MaxNum
    }

    /// <summary>
    /// Each member's value equals the number in its name, as in HiLoRewardChips below (Step8 = 8).
    /// </summary>
    public enum HiLoChipsType
    {
        Invalid = -1,

        Chips1 = 1,
        Chips2 = 2,
        Chips3 = 3,
    }

    public enum HiLoRewardChips
    {
        Invalid = -1,

        Step4 = 4,
        Step8 = 8,
        Step12 = 12,
        Step16 = 16
    }

    public enum CostType
    {
        None = -1,
        Cash = 0,
        Chip = 1,
    }

    public enum ShopCostType
    {
        Store = 0,
    }

    public enum CollectType
    {
        INvalid = -1,
        After_CoolTime = 0,
        Befor_CoolTime = 1,
    }

    public enum ChangeActorData
    {
        Invalid     = -1,
        Actor       = 0,
        Ball        = 1,
        ConsumeItem = 2,
        Pin         = 3,
        Lane        = 4,
        Char        = 5,
    }

    /// <summary>
    /// MaxNum = 4 counts the modes SlotMachine through JackpotKing.
    /// </summary>
    public enum MiniGameMode
    {
        None = -1,

        SlotMachine = 0,
        Roulette,
        HighLow,
        JackpotKing,
        MaxNum
    }

    public enum ShopSalesPolicy
    { 
        None = -1,
        Always,
        LimitTime,
        BeginnerLimitTime,

    }

    public enum FriendType
    {
        Invalid = -1,
        InGameFriend = 0,
        FacebookFriend = 1
    }

    /// <summary>
    /// Cnt = 7 counts the gift kinds Gold through Diamond.
    /// </summary>
    public enum GiftType
    {
        Invalid = -1,
        Gold = 0,
        Chip = 1,
        Ticket = 2,
        ConsumeItem = 3,
        Ball = 4,
        Message = 5,
        Diamond = 6,

        Cnt
    }

    public enum SpecialMissionStep
    {
        Complete = 1,
    }

    public enum UIMode
    {
        Invalid = -1,

        PlayWithFriends = 0,
        Ranking_PlayWithFriends = 1,
    }

    /// <summary>
    /// Members marked as not used keep their slots, so later values stay put: CreateFireBottom is
    /// 18, CreateToad_Ready is 32 and MaxCount is 33.
    /// </summary>
    public enum eNewHurdleEffectType : int
    {
        Invalid = -1,

        NoneSkill                       = 0,
        CreateCylinder,                             //중앙이 섬광으로 찬 장애물을 생성
        CreateTriangle,                             //중앙이 섬광으로 찬 삼각형 모형의 장애물들을 생성
		CreateBumper,
		CreateWormHall,

		CreateDynamite,
		CreateMagnet,
		CreateOctopus,
		CreateCompressor,

		CreateOilHall,
		CreateKetchuoCooker,
		CreateMayonnaiseHall,
		CreateIceHall,

		CreateFan,
		CreateToad,
		CreateTiltReverse,
		CreateInvisibility,

		CreateSwitch,
		CreateFireBottom,			// NOT USE
		
        CreateSpringTrap,
        CreateAcceleratorPedal,
        CreateMeat,

        CreateWhirlwind,

		CreateFog,

		IncreaseCharExp,
		IncreaseChipForWin,
		DecreaseChipForLose,
		DecreaseEntryFeeStamina,
		
		CreateGutter,
		ChangeBallSize,

		CreateSchanze,
		NoGutter,

		CreateToad_Ready,	//	NOT USE
		MaxCount,
	}

	/// <summary>
	/// MaxNum = 4 counts TwitterFeed through VideoAD_Offer2.
	/// </summary>
	public enum PeriodicRewardType
	{
		Invalid = -1,

		TwitterFeed = 0,
		FacebookFeed,
		VideoAD_Offer1,
		VideoAD_Offer2,
		MaxNum
	}

    /// <summary>
    /// Unlike the HiLo enums, these values are positions rather than the number in the name:
    /// Ticket8 is 3.
    /// </summary>
    public enum SlotMachineTicketType
    {
        Invalid = -1,

        Free = 0,
        Ticket2 = 1,
        Ticket4 = 2,
        Ticket8 = 3,
    }

    public enum SlotMachineResultType : int
    {
        Normal = 0,
        BigWin,
        MegaWin,
    }

    public enum QuestionBoxType : int
    {
        Invalid = -1,

        Cash = 0,
        Chip,
        Ticket,
        InGameItem,

        TiltReverse,
    }

    /// <summary>
    /// This enum and CharacterSoundType below have the same members with the same values, Wait = 0
    /// through Lose = 7, so a numeric cast between them maps each state to the member of the same
    /// name.
    /// </summary>
    public enum CharacterAnimationType
    {
        Invalid = -1,

        Wait,
        Intro,
        Strike,
        Spare,
        ThrowReady,
        Shot,
        Win,
        Lose,
    }

    public enum CharacterSoundType
    {
        Invalid = -1,
        Wait,
        Intro,
        Strike,
        Spare,
        ThrowReady,
        Shot,
        Win,
        Lose,
    }

    /// <summary>
    /// Values are implicit, and the stage members are not contiguous. PlayAtStage1 to PlayAtStage7
    /// are 14 to 20, PlayAtStage8 is 38, PlayAtStage9 is 40 and PlayAtStage10 is 41. Past stage 7,
    /// a stage's value cannot be found by offset from PlayAtStage1.
    /// </summary>
    public enum AchievementType
    {
        Invalid = -1,
        Strike  = 0,
        Spare,
        StrikeStreak,
        Score,
        Win,
        WinStreak,
        Gutter,
        RemainGold,
        RemainChip,
        RemainTicket,
        TotalWinning,
        FallenPin,
        OwnedBall,
        UseCSItem,
        PlayAtStage1,
        PlayAtStage2,
        PlayAtStage3,
        PlayAtStage4,
        PlayAtStage5,
        PlayAtStage6,
        PlayAtStage7,
        LevelUp,
        Continuousattendance,
        PlayTime,
        SM_BigWin,
        SM_MegaWin,
        SwitchAccount,
        TouchProfile,
        TouchOpponentProfile,
        EnterShop,
        TouchAchievement,
        CollectChip,
        CollectChipBeforeCoolTime,
        TouchCredits,
        Defeat,
        Rematch,
        PlayWithFriend,
        PlayWithFriend_Win,
        PlayAtStage8,
        RemainChip_LessThen,
        PlayAtStage9,
        PlayAtStage10,
    }
}
