/*
 * Defines the numeric identifiers for remote method call messages, each as a Nettention ProudNet
 * RmiID. Every message name gets one constant, and the numbers run without gaps from 3001 to 3075,
 * so there are 75 of them. The RmiIDList array then lists the same 75 numbers in ascending order
 * for code that needs the whole set at once. The constants and the array are not linked in code,
 * so they only stay in step when both are edited together.
 */
namespace BowlingKingC2GS
{
    /// <summary>
    /// Const values are copied into each assembly that references them when it is compiled, so a
    /// changed number only takes effect in code rebuilt against this class. Both ends of a
    /// connection must use the same number for each message, or a message will not be recognized as
    /// the one intended.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Login and logout take the first two numbers, 3001 and 3002. The whole block counts up by
        /// one from here, so each constant's value is 3000 plus its position in declaration order.
        /// </summary>
        public const Nettention.Proud.RmiID RequestLogin = (Nettention.Proud.RmiID)3001;
        public const Nettention.Proud.RmiID LogoutNotify = (Nettention.Proud.RmiID)3002;

        /// <summary>
        /// The lane messages use three consecutive IDs, 3003 to 3005: a join request, a cancel
        /// notice and a leave notice.
        /// </summary>
        public const Nettention.Proud.RmiID JoinLaneReq = (Nettention.Proud.RmiID)3003;
        public const Nettention.Proud.RmiID NotifyCancelJoinLane = (Nettention.Proud.RmiID)3004;
        public const Nettention.Proud.RmiID NotifyLeaveLane = (Nettention.Proud.RmiID)3005;

        /// <summary>
        /// The rematch request and the ready-to-start acknowledgement are 3006 and 3007.
        /// </summary>
        public const Nettention.Proud.RmiID ReBattleReq = (Nettention.Proud.RmiID)3006;
        public const Nettention.Proud.RmiID ReadyToStartAck = (Nettention.Proud.RmiID)3007;

        public const Nettention.Proud.RmiID UseItemReq = (Nettention.Proud.RmiID)3008;

        /// <summary>
        /// The ball path, pin path and score messages are 3009 to 3011. They are distinct from
        /// NewSendBallPath and NewSendPinPath at 3043 and 3044, so both pairs exist as separate
        /// messages with their own numbers.
        /// </summary>
        public const Nettention.Proud.RmiID SendBallPath = (Nettention.Proud.RmiID)3009;
        public const Nettention.Proud.RmiID SendPinPath = (Nettention.Proud.RmiID)3010;
        public const Nettention.Proud.RmiID SendScore = (Nettention.Proud.RmiID)3011;

        public const Nettention.Proud.RmiID SendChat = (Nettention.Proud.RmiID)3012;

        public const Nettention.Proud.RmiID StageUserCntReq = (Nettention.Proud.RmiID)3013;

        /// <summary>
        /// The auto test client login and the test frame info message at 3015 sit in the same
        /// numbered range as every other message. They also appear in RmiIDList, so nothing here
        /// separates test traffic from normal traffic.
        /// </summary>
        public const Nettention.Proud.RmiID RequestAutoTestClientLogin = (Nettention.Proud.RmiID)3014;

        public const Nettention.Proud.RmiID SendFrameInfo_Test = (Nettention.Proud.RmiID)3015;

        public const Nettention.Proud.RmiID RefreshActorDataReq = (Nettention.Proud.RmiID)3016;

        public const Nettention.Proud.RmiID PlaySlotMachineReq = (Nettention.Proud.RmiID)3017;

        public const Nettention.Proud.RmiID CollectChipReq = (Nettention.Proud.RmiID)3018;

        /// <summary>
        /// The Facebook, store rating and Twitter notices are spread across the range, at 3019 to
        /// 3023, 3035, 3041 and 3054. They are not grouped together, so the numbers cannot be used
        /// to tell which messages belong to a feature.
        /// </summary>
        public const Nettention.Proud.RmiID NotifyFacebookInviteFriends = (Nettention.Proud.RmiID)3019;
        public const Nettention.Proud.RmiID NotifyStoreRate = (Nettention.Proud.RmiID)3020;

        public const Nettention.Proud.RmiID NotifyFacebookLogin = (Nettention.Proud.RmiID)3021;

        public const Nettention.Proud.RmiID NotifyFacebookLikeIt = (Nettention.Proud.RmiID)3022;
        public const Nettention.Proud.RmiID NotifyFacebookFeedMsg = (Nettention.Proud.RmiID)3023;

        public const Nettention.Proud.RmiID NotifyAchievement = (Nettention.Proud.RmiID)3024;

        public const Nettention.Proud.RmiID RequestFriendsInfo = (Nettention.Proud.RmiID)3025;

        /// <summary>
        /// Friend invite, accept, refuse, block and unblock take 3026 to 3030. The friend battle
        /// messages follow directly at 3031 to 3034.
        /// </summary>
        public const Nettention.Proud.RmiID InviteInGameFriendReq = (Nettention.Proud.RmiID)3026;
        public const Nettention.Proud.RmiID AcceptInviteInGameFriendReq = (Nettention.Proud.RmiID)3027;
        public const Nettention.Proud.RmiID RefuseInviteInGameFriendReq = (Nettention.Proud.RmiID)3028;
        public const Nettention.Proud.RmiID BlockFriendReq = (Nettention.Proud.RmiID)3029;
        public const Nettention.Proud.RmiID UnBlockFriendReq = (Nettention.Proud.RmiID)3030;

        public const Nettention.Proud.RmiID JoinFriendBattleReq = (Nettention.Proud.RmiID)3031;
        public const Nettention.Proud.RmiID NotifyCancelFriendBattle = (Nettention.Proud.RmiID)3032;
        public const Nettention.Proud.RmiID AcceptFriendBattleReq = (Nettention.Proud.RmiID)3033;
        public const Nettention.Proud.RmiID RefuseFriendBattleReq = (Nettention.Proud.RmiID)3034;

        public const Nettention.Proud.RmiID NotifyTwitterLogin = (Nettention.Proud.RmiID)3035;

        public const Nettention.Proud.RmiID NotifyChangeStage = (Nettention.Proud.RmiID)3036;

        public const Nettention.Proud.RmiID RequestOnlineFriendStageInfo = (Nettention.Proud.RmiID)3037;

        public const Nettention.Proud.RmiID ChangeInGameEquipBallReq = (Nettention.Proud.RmiID)3038;

        public const Nettention.Proud.RmiID NotifyADReward = (Nettention.Proud.RmiID)3039;

        public const Nettention.Proud.RmiID RequestRankingList = (Nettention.Proud.RmiID)3040;

        public const Nettention.Proud.RmiID NotifyTwitterFeedMsg = (Nettention.Proud.RmiID)3041;

        public const Nettention.Proud.RmiID RequestRankingReward = (Nettention.Proud.RmiID)3042;

		/// <summary>
		/// These two lines are indented with tabs rather than spaces, but they are ordinary
		/// constants in the same sequence, numbered 3043 and 3044.
		/// </summary>
		public const Nettention.Proud.RmiID NewSendBallPath = (Nettention.Proud.RmiID)3043;
		public const Nettention.Proud.RmiID NewSendPinPath = (Nettention.Proud.RmiID)3044;

        /// <summary>
        /// The identifier spelling is part of the public name. Any code that refers to
        /// ReqeuestRouletteStart or ReqeuestSearchPlayer must use exactly that spelling.
        /// </summary>
        public const Nettention.Proud.RmiID ReqeuestRouletteStart = (Nettention.Proud.RmiID)3045;

        public const Nettention.Proud.RmiID BuyInGameEquipBallReq = (Nettention.Proud.RmiID)3046;

        public const Nettention.Proud.RmiID NotifyPickupQuestionBox = (Nettention.Proud.RmiID)3047;

        public const Nettention.Proud.RmiID StartRound = (Nettention.Proud.RmiID)3048;

        public const Nettention.Proud.RmiID ReqeuestSearchPlayer = (Nettention.Proud.RmiID)3049;

        public const Nettention.Proud.RmiID UserPingReq = (Nettention.Proud.RmiID)3050;

        public const Nettention.Proud.RmiID RollBackFrameReq = (Nettention.Proud.RmiID)3051;

        public const Nettention.Proud.RmiID ChangeInGameEquipPinReq = (Nettention.Proud.RmiID)3052;

        public const Nettention.Proud.RmiID BuyInGameEquipPinReq = (Nettention.Proud.RmiID)3053;

        public const Nettention.Proud.RmiID NotifyFacebookInviteQuiescenceFriends = (Nettention.Proud.RmiID)3054;

        public const Nettention.Proud.RmiID ChangeActorOption = (Nettention.Proud.RmiID)3055;

        /// <summary>
        /// The equipment lane change and buy requests are 3056 and 3057. They parallel the ball
        /// pairs at 3038 and 3046 and the pin pairs at 3052 and 3053.
        /// </summary>
        public const Nettention.Proud.RmiID ChangeInGameEquipLaneReq = (Nettention.Proud.RmiID)3056;
        public const Nettention.Proud.RmiID BuyInGameEquipLaneReq = (Nettention.Proud.RmiID)3057;

        public const Nettention.Proud.RmiID ReselectRewardPieceReq = (Nettention.Proud.RmiID)3058;

        /// <summary>
        /// The three HiLow mini game steps, start, play and end, are numbered 3059 to 3061 in that
        /// order. The item skill request follows at 3062.
        /// </summary>
        public const Nettention.Proud.RmiID MiniGameHiLowStartReq = (Nettention.Proud.RmiID)3059;
        public const Nettention.Proud.RmiID MiniGameHiLowPlayReq = (Nettention.Proud.RmiID)3060;
        public const Nettention.Proud.RmiID MiniGameHiLowEndReq = (Nettention.Proud.RmiID)3061;
        public const Nettention.Proud.RmiID UseItemSkillReq = (Nettention.Proud.RmiID)3062;

        public const Nettention.Proud.RmiID WeeklyChallengeRewardReq = (Nettention.Proud.RmiID)3063;

        /// <summary>
        /// The cash purchase uses two numbers, a check step at 3064 and an apply step at 3065. The
        /// gift box info, receive, pester and send messages follow at 3066 to 3069.
        /// </summary>
        public const Nettention.Proud.RmiID BuyCashStepCheckReq = (Nettention.Proud.RmiID)3064;
        public const Nettention.Proud.RmiID BuyCashStepApplyReq = (Nettention.Proud.RmiID)3065;

        public const Nettention.Proud.RmiID GiftBoxInfoReq = (Nettention.Proud.RmiID)3066;
        public const Nettention.Proud.RmiID GiftBoxRecvReq = (Nettention.Proud.RmiID)3067;
        public const Nettention.Proud.RmiID GiftBoxPesterReq = (Nettention.Proud.RmiID)3068;
        public const Nettention.Proud.RmiID GiftBoxSendReq = (Nettention.Proud.RmiID)3069;

        public const Nettention.Proud.RmiID CashShopEventInfoReq = (Nettention.Proud.RmiID)3070;

        public const Nettention.Proud.RmiID PeriodicRewardReq = (Nettention.Proud.RmiID)3071;

        /// <summary>
        /// The jackpot group ends the range, and 3075 is the highest ID. A new message would take
        /// 3076, and that value must also be added as a new last entry in RmiIDList.
        /// </summary>
        public const Nettention.Proud.RmiID RequestJackpotKingTopRankingReq = (Nettention.Proud.RmiID)3072;
        public const Nettention.Proud.RmiID RequestJackpotKingSeasonInfoReq = (Nettention.Proud.RmiID)3073;
        public const Nettention.Proud.RmiID JoinJackpotKingGameReq = (Nettention.Proud.RmiID)3074;
        public const Nettention.Proud.RmiID NotifyPlayJackpotKingGame = (Nettention.Proud.RmiID)3075;

        /// <summary>
        /// The entries are written as literal casts rather than references to the constants above,
        /// so changing a constant's value does not update this array. Entry i holds 3001 plus i.
        /// For example, index 10 holds 3011, the value of SendScore, and the last index, 74, holds
        /// 3075. Only the first entry carries a name comment, so the name for any other entry has
        /// to be found by matching its number against the constants.
        /// </summary>
        public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
        {
            (Nettention.Proud.RmiID)3001,// RequestLogin
            (Nettention.Proud.RmiID)3002,
            (Nettention.Proud.RmiID)3003,
            (Nettention.Proud.RmiID)3004,
            (Nettention.Proud.RmiID)3005,
            (Nettention.Proud.RmiID)3006,
            (Nettention.Proud.RmiID)3007,
            (Nettention.Proud.RmiID)3008,
            (Nettention.Proud.RmiID)3009,
            (Nettention.Proud.RmiID)3010,
            (Nettention.Proud.RmiID)3011,
            (Nettention.Proud.RmiID)3012,
            (Nettention.Proud.RmiID)3013,
            (Nettention.Proud.RmiID)3014,
            (Nettention.Proud.RmiID)3015,
            (Nettention.Proud.RmiID)3016,
            (Nettention.Proud.RmiID)3017,
            (Nettention.Proud.RmiID)3018,
            (Nettention.Proud.RmiID)3019,
            (Nettention.Proud.RmiID)3020,
            (Nettention.Proud.RmiID)3021,
            (Nettention.Proud.RmiID)3022,
            (Nettention.Proud.RmiID)3023,
            (Nettention.Proud.RmiID)3024,
            (Nettention.Proud.RmiID)3025,
            (Nettention.Proud.RmiID)3026,
            (Nettention.Proud.RmiID)3027,
            (Nettention.Proud.RmiID)3028,
            (Nettention.Proud.RmiID)3029,
            (Nettention.Proud.RmiID)3030,
            (Nettention.Proud.RmiID)3031,
            (Nettention.Proud.RmiID)3032,
            (Nettention.Proud.RmiID)3033,
            (Nettention.Proud.RmiID)3034,
            (Nettention.Proud.RmiID)3035,
            (Nettention.Proud.RmiID)3036,
            (Nettention.Proud.RmiID)3037,
            (Nettention.Proud.RmiID)3038,
            (Nettention.Proud.RmiID)3039,
            (Nettention.Proud.RmiID)3040,
            (Nettention.Proud.RmiID)3041,
            (Nettention.Proud.RmiID)3042,
            (Nettention.Proud.RmiID)3043,
            (Nettention.Proud.RmiID)3044,
            (Nettention.Proud.RmiID)3045,
            (Nettention.Proud.RmiID)3046,
            (Nettention.Proud.RmiID)3047,
            (Nettention.Proud.RmiID)3048,
            (Nettention.Proud.RmiID)3049,
            (Nettention.Proud.RmiID)3050,
            (Nettention.Proud.RmiID)3051,
            (Nettention.Proud.RmiID)3052,
            (Nettention.Proud.RmiID)3053,
            (Nettention.Proud.RmiID)3054,
            (Nettention.Proud.RmiID)3055,
            (Nettention.Proud.RmiID)3056,
            (Nettention.Proud.RmiID)3057,
            (Nettention.Proud.RmiID)3058,
            (Nettention.Proud.RmiID)3059,
            (Nettention.Proud.RmiID)3060,
            (Nettention.Proud.RmiID)3061,
            (Nettention.Proud.RmiID)3062,
            (Nettention.Proud.RmiID)3063,
            (Nettention.Proud.RmiID)3064,
            (Nettention.Proud.RmiID)3065,
            (Nettention.Proud.RmiID)3066,
            (Nettention.Proud.RmiID)3067,
            (Nettention.Proud.RmiID)3068,
            (Nettention.Proud.RmiID)3069,
            (Nettention.Proud.RmiID)3070,
            (Nettention.Proud.RmiID)3071,
            (Nettention.Proud.RmiID)3072,
            (Nettention.Proud.RmiID)3073,
            (Nettention.Proud.RmiID)3074,
            (Nettention.Proud.RmiID)3075,
        };
    }
}
