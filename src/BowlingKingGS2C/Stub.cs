#pragma warning disable 1591

namespace BowlingKingGS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Each constant's value is the exact remote method name carried on the wire, so renaming
		/// one means renaming the same method on the server as well; the C# identifier can change
		/// freely but the string cannot.
		/// </summary>
		const string RmiName_RequestLoginAck = "RequestLoginAck";
		/// <summary>
		/// RmiName_First shares its value with RequestLoginAck, so whichever message is declared
		/// first must stay in step with this constant if the list is reordered or a message is
		/// inserted ahead of login.
		/// </summary>
		const string RmiName_First = "RequestLoginAck";
		/// <summary>
		/// Chat and the path and result messages below carry an explicit RmiID sender argument
		/// ahead of their payload, unlike most other messages here, which end with the context and
		/// have no sender field.
		/// </summary>
		const string RmiName_NotifySendChat = "NotifySendChat";
		const string RmiName_JoinLaneAck = "JoinLaneAck";
		const string RmiName_ReadyToStartReq = "ReadyToStartReq";
		const string RmiName_NotifyStartGame = "NotifyStartGame";
		const string RmiName_NotifyExpiredReadyTime = "NotifyExpiredReadyTime";
		const string RmiName_NotifyExpiredStartAckTime = "NotifyExpiredStartAckTime";
		const string RmiName_NotifyPlayerLeave = "NotifyPlayerLeave";
		const string RmiName_NotifyExpiredRemainTime = "NotifyExpiredRemainTime";
		const string RmiName_ReBattleAck = "ReBattleAck";
		/// <summary>
		/// "Waitting" is spelled this way in the shared name; correcting it here alone would stop
		/// the name matching what the server sends.
		/// </summary>
		const string RmiName_NotifyExpiredReBattleWaittingTime = "NotifyExpiredReBattleWaittingTime";
		const string RmiName_UseItemAck = "UseItemAck";
		const string RmiName_NotifyBallPath = "NotifyBallPath";
		const string RmiName_NotifyPinPath = "NotifyPinPath";
		const string RmiName_NotifyPlayResult = "NotifyPlayResult";
		const string RmiName_NotifyNextPlayer = "NotifyNextPlayer";
		const string RmiName_NotifyGameResult = "NotifyGameResult";
		const string RmiName_NotifyChangeChip = "NotifyChangeChip";
		const string RmiName_NotifyChangeGold = "NotifyChangeGold";
		const string RmiName_NotifyChangeExp = "NotifyChangeExp";
		const string RmiName_NotifyLevelUp = "NotifyLevelUp";
		const string RmiName_NotifyChangeTicket = "NotifyChangeTicket";
		const string RmiName_NotifyChangeLadderPoint = "NotifyChangeLadderPoint";
		const string RmiName_NotifyChangeGrade = "NotifyChangeGrade";
		const string RmiName_StageUserCntAck = "StageUserCntAck";
		/// <summary>
		/// The Binary variants carry the same leading fields as NotifyBallPath and NotifyPinPath
		/// plus a byte payload and its original size, so both forms of each message are declared
		/// side by side.
		/// </summary>
		const string RmiName_NotifyBinaryBallPath = "NotifyBinaryBallPath";
		const string RmiName_NotifyBinaryPinPath = "NotifyBinaryPinPath";
		const string RmiName_RefreshActorDataAck = "RefreshActorDataAck";
		const string RmiName_PlaySlotMachineAck = "PlaySlotMachineAck";
		const string RmiName_CollectChipAck = "CollectChipAck";
		const string RmiName_NotifyPayReward = "NotifyPayReward";
		const string RmiName_NotifyAchievementComplete = "NotifyAchievementComplete";
		const string RmiName_SendFriendsInfo = "SendFriendsInfo";
		const string RmiName_NotifyOnlineFriends = "NotifyOnlineFriends";
		const string RmiName_NotifyChangeFriendOnlineState = "NotifyChangeFriendOnlineState";
		const string RmiName_InviteInGameFriendAck = "InviteInGameFriendAck";
		const string RmiName_AcceptInviteInGameFriendAck = "AcceptInviteInGameFriendAck";
		const string RmiName_RefuseInviteInGameFriendAck = "RefuseInviteInGameFriendAck";
		const string RmiName_BlockFriendAck = "BlockFriendAck";
		const string RmiName_UnBlockFriendAck = "UnBlockFriendAck";
		const string RmiName_JoinFriendBattleAck = "JoinFriendBattleAck";
		const string RmiName_NotifyReceiveFriendBattle = "NotifyReceiveFriendBattle";
		const string RmiName_AcceptFriendBattleAck = "AcceptFriendBattleAck";
		const string RmiName_RefuseFriendBattleAck = "RefuseFriendBattleAck";
		const string RmiName_NotifyRefuseFriendBattle = "NotifyRefuseFriendBattle";
		const string RmiName_NotifyExpiredFriendBattleWaittingTime = "NotifyExpiredFriendBattleWaittingTime";
		const string RmiName_NotifyCancelFriendBattleByRequester = "NotifyCancelFriendBattleByRequester";
		const string RmiName_ChangeInGameEquipBallAck = "ChangeInGameEquipBallAck";
		const string RmiName_NotifyRankingSeasonInfoAck = "NotifyRankingSeasonInfoAck";
		const string RmiName_NotifyPlayerRankingInfoAck = "NotifyPlayerRankingInfoAck";
		const string RmiName_NotifyRankingList = "NotifyRankingList";
		const string RmiName_NotifyPlayerRankingHistoryAck = "NotifyPlayerRankingHistoryAck";
		const string RmiName_NotifyPayPeriodicReward = "NotifyPayPeriodicReward";
		/// <summary>
		/// The New path messages order roundNumber before ballNumber, the reverse of the older
		/// Number/roundNumber pair, so handlers shared between the two forms must not assume one
		/// argument order.
		/// </summary>
		const string RmiName_NotifyNewBallPath = "NotifyNewBallPath";
		const string RmiName_NotifyNewPinPath = "NotifyNewPinPath";
		const string RmiName_NotifyBinaryRoundPath = "NotifyBinaryRoundPath";
		const string RmiName_NotifyMoveGameServer = "NotifyMoveGameServer";
		const string RmiName_NotifyRoulette = "NotifyRoulette";
		const string RmiName_NotifySingleStagePlayInfo = "NotifySingleStagePlayInfo";
		const string RmiName_BuyInGameEquipBallAck = "BuyInGameEquipBallAck";
		const string RmiName_NotifyChangeConsumeItem = "NotifyChangeConsumeItem";
		const string RmiName_NotifySystemPopUp = "NotifySystemPopUp";
		const string RmiName_NotifySearchPlayer = "NotifySearchPlayer";
        /// <summary>
        /// Names from here on are indented with spaces rather than tabs; this is whitespace only
        /// and has no effect on the names or their values.
        /// </summary>
        const string RmiName_UserPingAck = "UserPingAck";
        const string RmiName_RollBackFrameAck = "RollBackFrameAck";
		const string RmiName_ChangeInGameEquipPinAck = "ChangeInGameEquipPinAck";
		const string RmiName_BuyInGameEquipPinAck = "BuyInGameEquipPinAck";
		const string RmiName_NotifyMissionProgress = "NotifyMissionProgress";
		const string RmiName_ChangeInGameEquipLaneAck = "ChangeInGameEquipLaneAck";
		const string RmiName_BuyInGameEquipLaneAck = "BuyInGameEquipLaneAck";
		const string RmiName_RewardPinPieceAck = "RewardPinPieceAck";
		const string RmiName_RewardLanePieceAck = "RewardLanePieceAck";
		const string RmiName_NotifyChangeDiamond = "NotifyChangeDiamond";
        const string RmiName_MiniGameHiLowStartAck = "MiniGameHiLowStartAck";
        const string RmiName_MiniGameHiLowPlayAck = "MiniGameHiLowPlayAck";
        const string RmiName_NotifyMiniGameHiLowRewardAck = "NotifyMiniGameHiLowRewardAck";
        const string RmiName_NotifyUseItemSkillAck = "NotifyUseItemSkillAck";
        const string RmiName_NotifyChangeStaminaAck = "NotifyChangeStaminaAck";
        const string RmiName_NotifyWeeklyChallengeInfo = "NotifyWeeklyChallengeInfo";
        const string RmiName_NotifyWeeklyChallengeState = "NotifyWeeklyChallengeState";
        const string RmiName_NotifyWeeklyChallengeReward = "NotifyWeeklyChallengeReward";
        const string RmiName_NotifyWeeklyChallengeJoinWait = "NotifyWeeklyChallengeJoinWait";
        /// <summary>
        /// The cash purchase runs in two named steps, a check and then an apply, and each has its
        /// own reply message and handler slot.
        /// </summary>
        const string RmiName_BuyCashStepCheckAck = "BuyCashStepCheckAck";
        const string RmiName_BuyCashStepApplyAck = "BuyCashStepApplyAck";
        const string RmiName_NotifyGiftBoxAck = "NotifyGiftBoxAck";
        const string RmiName_NotifyInsertGift = "NotifyInsertGift";
        const string RmiName_GiftBoxRecvAck = "GiftBoxRecvAck";
        const string RmiName_GiftBoxSendAck = "GiftBoxSendAck";
        const string RmiName_GiftBoxPesterAck = "GiftBoxPesterAck";
        const string RmiName_NotifyChangeExpireTimeAck = "NotifyChangeExpireTimeAck";
        const string RmiName_NotifyWeeklyChallengeFriendState = "NotifyWeeklyChallengeFriendState";
        const string RmiName_CashShopEventInfoAck = "CashShopEventInfoAck";
        const string RmiName_NotifyFacebookInviteFriendResult = "NotifyFacebookInviteFriendResult";
        const string RmiName_RequestJackpotKingTopRankingAck = "RequestJackpotKingTopRankingAck";
        const string RmiName_RequestJackpotKingSeasonInfoAck = "RequestJackpotKingSeasonInfoAck";
        const string RmiName_JoinJackpotKingGameAck = "JoinJackpotKingGameAck";
        const string RmiName_NotifyNextPlayJackpotKingGame = "NotifyNextPlayJackpotKingGame";
        const string RmiName_NotifyEndJackpotKingGame = "NotifyEndJackpotKingGame";
        const string RmiName_NotifyJackpotKingEntityRecord = "NotifyJackpotKingEntityRecord";
        const string RmiName_NotifyStartJackpotKingSeason = "NotifyStartJackpotKingSeason";
        const string RmiName_NotifyEndJackpotKingSeason = "NotifyEndJackpotKingSeason";

		/// <summary>
		/// The hooks and every handler slot below are static, so they are shared by all Stub
		/// instances in the process; assigning one from any instance replaces it for all of them.
		/// </summary>
		static Nettention.Proud.RmiStub.AfterRmiInvocationDelegate afterRmiInvocationHandler = null;
		/// <summary>
		/// The before and after hooks start out null explicitly, while the per-message slots rely
		/// on the default null for static delegate fields; both kinds hold no handler until
		/// something assigns one.
		/// </summary>
		static Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate beforeRmiInvocationHandler = null;
		/// <summary>
		/// There is one slot per message name above, named after the message with a lower-case
		/// first letter; a message added to the list needs its constant, its slot and its delegate
		/// type added together.
		/// </summary>
		static Stub.RequestLoginAckDelegate requestLoginAckHandler;
		static Stub.NotifySendChatDelegate notifySendChatHandler;
		static Stub.JoinLaneAckDelegate joinLaneAckHandler;
		static Stub.ReadyToStartReqDelegate readyToStartReqHandler;
		static Stub.NotifyStartGameDelegate notifyStartGameHandler;
		static Stub.NotifyExpiredReadyTimeDelegate notifyExpiredReadyTimeHandler;
		static Stub.NotifyExpiredStartAckTimeDelegate notifyExpiredStartAckTimeHandler;
		static Stub.NotifyPlayerLeaveDelegate notifyPlayerLeaveHandler;
		static Stub.NotifyExpiredRemainTimeDelegate notifyExpiredRemainTimeHandler;
		static Stub.ReBattleAckDelegate reBattleAckHandler;
		static Stub.NotifyExpiredReBattleWaittingTimeDelegate notifyExpiredReBattleWaittingTimeHandler;
		static Stub.UseItemAckDelegate useItemAckHandler;
		static Stub.NotifyBallPathDelegate notifyBallPathHandler;
		static Stub.NotifyPinPathDelegate notifyPinPathHandler;
		static Stub.NotifyPlayResultDelegate notifyPlayResultHandler;
		static Stub.NotifyNextPlayerDelegate notifyNextPlayerHandler;
		static Stub.NotifyGameResultDelegate notifyGameResultHandler;
		static Stub.NotifyChangeChipDelegate notifyChangeChipHandler;
		static Stub.NotifyChangeGoldDelegate notifyChangeGoldHandler;
		static Stub.NotifyChangeExpDelegate notifyChangeExpHandler;
		static Stub.NotifyLevelUpDelegate notifyLevelUpHandler;
		static Stub.NotifyChangeTicketDelegate notifyChangeTicketHandler;
		static Stub.NotifyChangeLadderPointDelegate notifyChangeLadderPointHandler;
		static Stub.NotifyChangeGradeDelegate notifyChangeGradeHandler;
		static Stub.StageUserCntAckDelegate stageUserCntAckHandler;
		static Stub.NotifyBinaryBallPathDelegate notifyBinaryBallPathHandler;
		static Stub.NotifyBinaryPinPathDelegate notifyBinaryPinPathHandler;
		static Stub.RefreshActorDataAckDelegate refreshActorDataAckHandler;
		static Stub.PlaySlotMachineAckDelegate playSlotMachineAckHandler;
		static Stub.CollectChipAckDelegate collectChipAckHandler;
		static Stub.NotifyPayRewardDelegate notifyPayRewardHandler;
		static Stub.NotifyAchievementCompleteDelegate notifyAchievementCompleteHandler;
		static Stub.SendFriendsInfoDelegate sendFriendsInfoHandler;
		static Stub.NotifyOnlineFriendsDelegate notifyOnlineFriendsHandler;
		static Stub.NotifyChangeFriendOnlineStateDelegate notifyChangeFriendOnlineStateHandler;
		static Stub.InviteInGameFriendAckDelegate inviteInGameFriendAckHandler;
		static Stub.AcceptInviteInGameFriendAckDelegate acceptInviteInGameFriendAckHandler;
		static Stub.RefuseInviteInGameFriendAckDelegate refuseInviteInGameFriendAckHandler;
		static Stub.BlockFriendAckDelegate blockFriendAckHandler;
		static Stub.UnBlockFriendAckDelegate unBlockFriendAckHandler;
		static Stub.JoinFriendBattleAckDelegate joinFriendBattleAckHandler;
		static Stub.NotifyReceiveFriendBattleDelegate notifyReceiveFriendBattleHandler;
		static Stub.AcceptFriendBattleAckDelegate acceptFriendBattleAckHandler;
		static Stub.RefuseFriendBattleAckDelegate refuseFriendBattleAckHandler;
		static Stub.NotifyRefuseFriendBattleDelegate notifyRefuseFriendBattleHandler;
		static Stub.NotifyExpiredFriendBattleWaittingTimeDelegate notifyExpiredFriendBattleWaittingTimeHandler;
		static Stub.NotifyCancelFriendBattleByRequesterDelegate notifyCancelFriendBattleByRequesterHandler;
		static Stub.ChangeInGameEquipBallAckDelegate changeInGameEquipBallAckHandler;
		static Stub.NotifyRankingSeasonInfoAckDelegate notifyRankingSeasonInfoAckHandler;
		static Stub.NotifyPlayerRankingInfoAckDelegate notifyPlayerRankingInfoAckHandler;
		static Stub.NotifyRankingListDelegate notifyRankingListHandler;
		static Stub.NotifyPlayerRankingHistoryAckDelegate notifyPlayerRankingHistoryAckHandler;
		static Stub.NotifyPayPeriodicRewardDelegate notifyPayPeriodicRewardHandler;
		static Stub.NotifyNewBallPathDelegate notifyNewBallPathHandler;
		static Stub.NotifyNewPinPathDelegate notifyNewPinPathHandler;
		static Stub.NotifyBinaryRoundPathDelegate notifyBinaryRoundPathHandler;
		static Stub.NotifyMoveGameServerDelegate notifyMoveGameServerHandler;
		static Stub.NotifyRouletteDelegate notifyRouletteHandler;
		static Stub.NotifySingleStagePlayInfoDelegate notifySingleStagePlayInfoHandler;
		static Stub.BuyInGameEquipBallAckDelegate buyInGameEquipBallAckHandler;
		static Stub.NotifyChangeConsumeItemDelegate notifyChangeConsumeItemHandler;
		static Stub.NotifySystemPopUpDelegate notifySystemPopUpHandler;
		static Stub.NotifySearchPlayerDelegate notifySearchPlayerHandler;
		static Stub.UserPingAckDelegate userPingAckHandler;
		static Stub.RollBackFrameAckDelegate rollBackFrameAckHandler;
		static Stub.ChangeInGameEquipPinAckDelegate changeInGameEquipPinAckHandler;
		static Stub.BuyInGameEquipPinAckDelegate buyInGameEquipPinAckHandler;
		static Stub.NotifyMissionProgressDelegate notifyMissionProgressHandler;
		static Stub.ChangeInGameEquipLaneAckDelegate changeInGameEquipLaneAckHandler;
		static Stub.BuyInGameEquipLaneAckDelegate buyInGameEquipLaneAckHandler;
		static Stub.RewardPinPieceAckDelegate rewardPinPieceAckHandler;
		static Stub.RewardLanePieceAckDelegate rewardLanePieceAckHandler;
		static Stub.NotifyChangeDiamondDelegate notifyChangeDiamondHandler;
		static Stub.MiniGameHiLowStartAckDelegate miniGameHiLowStartAckHandler;
		static Stub.MiniGameHiLowPlayAckDelegate miniGameHiLowPlayAckHandler;
		static Stub.NotifyMiniGameHiLowRewardAckDelegate notifyMiniGameHiLowRewardAckHandler;
		static Stub.NotifyUseItemSkillAckDelegate notifyUseItemSkillAckHandler;
		static Stub.NotifyChangeStaminaAckDelegate notifyChangeStaminaAckHandler;
		static Stub.NotifyWeeklyChallengeInfoDelegate notifyWeeklyChallengeInfoHandler;
		static Stub.NotifyWeeklyChallengeStateDelegate notifyWeeklyChallengeStateHandler;
		static Stub.NotifyWeeklyChallengeRewardDelegate notifyWeeklyChallengeRewardHandler;
		static Stub.NotifyWeeklyChallengeJoinWaitDelegate notifyWeeklyChallengeJoinWaitHandler;
		static Stub.BuyCashStepCheckAckDelegate buyCashStepCheckAckHandler;
		static Stub.BuyCashStepApplyAckDelegate buyCashStepApplyAckHandler;
		static Stub.NotifyGiftBoxAckDelegate notifyGiftBoxAckHandler;
		static Stub.NotifyInsertGiftDelegate notifyInsertGiftHandler;
		static Stub.GiftBoxRecvAckDelegate giftBoxRecvAckHandler;
		static Stub.GiftBoxSendAckDelegate giftBoxSendAckHandler;
		static Stub.GiftBoxPesterAckDelegate giftBoxPesterAckHandler;
		static Stub.NotifyChangeExpireTimeAckDelegate notifyChangeExpireTimeAckHandler;
		static Stub.NotifyWeeklyChallengeFriendStateDelegate notifyWeeklyChallengeFriendStateHandler;
		static Stub.CashShopEventInfoAckDelegate cashShopEventInfoAckHandler;
		static Stub.NotifyFacebookInviteFriendResultDelegate notifyFacebookInviteFriendResultHandler;
		static Stub.RequestJackpotKingTopRankingAckDelegate requestJackpotKingTopRankingAckHandler;
		static Stub.RequestJackpotKingSeasonInfoAckDelegate requestJackpotKingSeasonInfoAckHandler;
		static Stub.JoinJackpotKingGameAckDelegate joinJackpotKingGameAckHandler;
		static Stub.NotifyNextPlayJackpotKingGameDelegate notifyNextPlayJackpotKingGameHandler;
		static Stub.NotifyEndJackpotKingGameDelegate notifyEndJackpotKingGameHandler;
		static Stub.NotifyJackpotKingEntityRecordDelegate notifyJackpotKingEntityRecordHandler;
		static Stub.NotifyStartJackpotKingSeasonDelegate notifyStartJackpotKingSeasonHandler;
		static Stub.NotifyEndJackpotKingSeasonDelegate notifyEndJackpotKingSeasonHandler;
		
		/// <summary>
		/// RequestLoginAck takes the context first, followed by the reply fields; several later
		/// delegates put the context last, so argument order has to be checked per delegate rather
		/// than assumed.
		/// </summary>
		public delegate bool RequestLoginAckDelegate(Nettention.Proud.RmiContext rmiContext, int DbErrorCode, string characterName, int characterKind, int level, long gold, int chipCnt);
		
		/// <summary>
		/// Every handler returns bool, so an assigned handler has to return a value on every code
		/// path.
		/// </summary>
		public delegate bool NotifySendChatDelegate(Nettention.Proud.RmiID nmSenderID,string Msg,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// JoinLaneAck, like RequestLoginAck, takes the context as its first parameter.
		/// </summary>
		public delegate bool JoinLaneAckDelegate(Nettention.Proud.RmiContext rmiContext, int ackCode, int laneNumber, int betting, int receiver_count);
		public delegate bool ReadyToStartReqDelegate(bool Result,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyStartGameDelegate(Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyExpiredReadyTimeDelegate(Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyExpiredStartAckTimeDelegate(int LaneNumber,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyPlayerLeaveDelegate(int PlayerNumber,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyExpiredRemainTimeDelegate(int PlayerNumber,Nettention.Proud.RmiContext rmiContext);
		public delegate bool ReBattleAckDelegate(bool Result,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyExpiredReBattleWaittingTimeDelegate(int LaneNumber,Nettention.Proud.RmiContext rmiContext);
		public delegate bool UseItemAckDelegate(int LaneNumber,int state,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// posX, posY and posZ are three separate floats rather than a vector type, so each
		/// component arrives as its own argument.
		/// </summary>
		public delegate bool NotifyBallPathDelegate(Nettention.Proud.RmiID nmSenderID,int Number,int roundNumber,float referenceTime,int skillIndex,float posX,float posY,float posZ,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyPinPathDelegate(Nettention.Proud.RmiID nmSenderID,int Number,int roundNumber,float referenceTime,int knockdownCnt,int frozenCnt,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyPlayResultDelegate(Nettention.Proud.RmiID nmSenderID,int Number,int roundNumber,int knockdownCnt,int rank,int point,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyNextPlayerDelegate(int LaneNumber,int PlayerNumber,int NextPlayerNumber,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyGameResultDelegate(string nickName,int result,int goldReward,int expReward,int grade,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeChipDelegate(int type, int amount, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// Gold and experience changes use long for both the delta and the running total, while
		/// ticket, ladder point, grade, level and diamond changes use int.
		/// </summary>
		public delegate bool NotifyChangeGoldDelegate(long amount, long totalAmount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeExpDelegate(long amount, long totalAmount, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// NotifyLevelUp reuses the amount/totalAmount shape of the currency notices, so amount is
		/// the change and totalAmount the resulting value in the same pattern.
		/// </summary>
		public delegate bool NotifyLevelUpDelegate(int amount, int totalAmount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeTicketDelegate(int amount, int totalAmount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeLadderPointDelegate(int amount, int totalAmount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeGradeDelegate(int amount, int totalAmount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool StageUserCntAckDelegate(int gameType, int stageNumber, int waitingUserCnt, Nettention.Proud.RmiContext rmiContext);
        
        /// <summary>
        /// binaryOrgSize travels next to the byte array, so a receiver can check or size a buffer
        /// against it before reading the payload.
        /// </summary>
        public delegate bool NotifyBinaryBallPathDelegate(Nettention.Proud.RmiID nmSenderID,int Number,int roundNumber,float referenceTime,int skillIndex,float posX,float posY,float posZ,byte [] ballPath,int binaryOrgSize,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyBinaryPinPathDelegate(Nettention.Proud.RmiID nmSenderID,int Number,int roundNumber,float referenceTime,int knockdownCnt,int frozenCnt,byte [] pinPath,int binaryOrgSize,Nettention.Proud.RmiContext rmiContext);
        public delegate bool RefreshActorDataAckDelegate(int WinCnt,int LoseCnt,int LadderPoint,Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// The three int arrays arrive as separate arguments with no count fields, so any pairing
        /// between them depends on their lengths and a handler should not index one by another's
        /// length without checking.
        /// </summary>
        public delegate bool PlaySlotMachineAckDelegate(int ackCode, long playResult, int[] prostateIDList, int[] prizeIDList, int[] rewardList,Nettention.Proud.RmiContext rmiContext);
        public delegate bool CollectChipAckDelegate(int ackCode, int playResult,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyPayRewardDelegate(int bowlingGold,int bowlingExp,int bowlingTicket,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyAchievementCompleteDelegate(int type,int group,int order,long param,Nettention.Proud.RmiContext rmiContext);

        /// <summary>
        /// The friend list arrives as one JSON string together with an event name and a code, so
        /// parsing happens in the handler rather than in the stub signature.
        /// </summary>
        public delegate bool SendFriendsInfoDelegate(string json, string eventName, int code, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyOnlineFriendsDelegate(string json,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyChangeFriendOnlineStateDelegate(string friendSmallID,int clubState,int bowlingState,Nettention.Proud.RmiContext rmiContext);

        public delegate bool InviteInGameFriendAckDelegate(bool result,Nettention.Proud.RmiContext rmiContext);
        public delegate bool AcceptInviteInGameFriendAckDelegate(string friendNickname,int result,Nettention.Proud.RmiContext rmiContext);
        public delegate bool RefuseInviteInGameFriendAckDelegate(Nettention.Proud.RmiContext rmiContext);

        public delegate bool BlockFriendAckDelegate(int result,Nettention.Proud.RmiContext rmiContext);
        public delegate bool UnBlockFriendAckDelegate(int result, Nettention.Proud.RmiContext rmiContext);
        public delegate bool JoinFriendBattleAckDelegate(bool result, Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// This is the only delegate in the file that takes a HostID; the other sender-aware
        /// messages use RmiID instead.
        /// </summary>
        public delegate bool NotifyReceiveFriendBattleDelegate(Nettention.Proud.HostID hostID, int battleBetting, string nickName, int level, int goldReward, int expReward, Nettention.Proud.RmiContext rmiContext);
        public delegate bool AcceptFriendBattleAckDelegate(bool result, int battleLaneNumber, Nettention.Proud.RmiContext rmiContext);
        public delegate bool RefuseFriendBattleAckDelegate(bool result, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyRefuseFriendBattleDelegate(int result, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyExpiredFriendBattleWaittingTimeDelegate(Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyCancelFriendBattleByRequesterDelegate(Nettention.Proud.RmiContext rmiContext);

        public delegate bool ChangeInGameEquipBallAckDelegate(int slotNumber,int result, Nettention.Proud.RmiContext rmiContext);

        /// <summary>
        /// The season time arrives as a string holding a Unix time rather than as a number, so it
        /// must be parsed before any arithmetic.
        /// </summary>
        public delegate bool NotifyRankingSeasonInfoAckDelegate(string unixTime, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyPlayerRankingInfoAckDelegate(int ackCode, int seasonID, string rankInfoUnixTime, int myRank, int myScore, int rankingRewardGround, int rewardGround, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyRankingListDelegate(int seasonNumber, int ackCode, int startIndex, int endIndex, Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// The ranking history comes as a string named as binary, so its encoding is decided by
        /// whatever decodes it, not by this signature.
        /// </summary>
        public delegate bool NotifyPlayerRankingHistoryAckDelegate(int ackCode, int playerRank, string seasonHistoryInfoBinary, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyPayPeriodicRewardDelegate(string json, Nettention.Proud.RmiContext rmiContext);

        public delegate bool NotifyNewBallPathDelegate(Nettention.Proud.RmiID nmSenderID, int roundNumber, int ballNumber, float referenceTime, int skillIndex, float posX, float posY, float posZ, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyNewPinPathDelegate(Nettention.Proud.RmiID nmSenderID, int roundNumber, int ballNumber, int pinNumber, float referenceTime, int knockdownCnt, int frozenCnt, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyBinaryRoundPathDelegate(Nettention.Proud.RmiID nmSenderID, int roundNumber, int ballNumber, byte[] roundPath, int binaryOrgSize, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyMoveGameServerDelegate(int result,Nettention.Proud.RmiContext rmiContext);
		
		public delegate bool NotifyRouletteDelegate(int rewardIndex,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifySingleStagePlayInfoDelegate(int gameType,int stageNumber,int myRank,int stagerUserCnt,float myScore,int myRankingRewardGround,int myPlayRewardGround,Nettention.Proud.RmiContext rmiContext);
		
		public delegate bool BuyInGameEquipBallAckDelegate(int ackCode,int ballID,int buyType, int hasCount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeConsumeItemDelegate(int ackCode,int itemId,int changeCount,int remainCount,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifySystemPopUpDelegate(int popUpType,string strMsg,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifySearchPlayerDelegate(int ackCode,Nettention.Proud.RmiContext rmiContext);
		
		public delegate bool UserPingAckDelegate(long pingTick,Nettention.Proud.RmiContext rmiContext);
        public delegate bool RollBackFrameAckDelegate(int rollBackFrame, int currentFrame, Nettention.Proud.RmiContext rmiContext);

		public delegate bool ChangeInGameEquipPinAckDelegate(int ackCode,int slotNumber, Nettention.Proud.RmiContext rmiContext);
		public delegate bool BuyInGameEquipPinAckDelegate(int ackCode,int pinID,int buyType, int hasCount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyMissionProgressDelegate(int pinID,Nettention.Proud.RmiContext rmiContext);
		public delegate bool ChangeInGameEquipLaneAckDelegate(int ackCode,int slotNumber, Nettention.Proud.RmiContext rmiContext);
		public delegate bool BuyInGameEquipLaneAckDelegate(int ackCode,int laneSkinID, Nettention.Proud.RmiContext rmiContext);
		public delegate bool RewardPinPieceAckDelegate(int ackCode,int earnResult,int hasCount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool RewardLanePieceAckDelegate(int ackCode,int earnResult,int hasCount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyChangeDiamondDelegate(int amount,int totalAmount,Nettention.Proud.RmiContext rmiContext);

        public delegate bool MiniGameHiLowStartAckDelegate(int ResultCode, int RestCnt, int CurCard, int MinCard, int MaxCard, Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// Choice is the only byte-typed scalar among these signatures; every other count and code
        /// is an int or long.
        /// </summary>
        public delegate bool MiniGameHiLowPlayAckDelegate(int ResultCode, int RestCnt, int CurCard, int PrevCard, byte Choice, int MinCard, int MaxCard, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyMiniGameHiLowRewardAckDelegate(int RewardTicket, Nettention.Proud.RmiContext rmiContext);

        public delegate bool NotifyUseItemSkillAckDelegate(int SkillType, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Stamina notices carry a maximum beside the change and the total, so a handler can clamp
		/// or display against that ceiling without a separate request.
		/// </summary>
		public delegate bool NotifyChangeStaminaAckDelegate(int amount,int totalAmount,int maxAmount,Nettention.Proud.RmiContext rmiContext);

        /// <summary>
        /// The Info and State weekly challenge messages share an identical parameter list and
        /// differ only by name, so one handler method can serve both.
        /// </summary>
        public delegate bool NotifyWeeklyChallengeInfoDelegate(int state, int totalCnt, int resultTotalCnt, int strikeCnt, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyWeeklyChallengeStateDelegate(int state, int totalCnt, int resultTotalCnt, int strikeCnt, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyWeeklyChallengeRewardDelegate(int ackCode, int rewardGrade, Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// waitTimeSec is in seconds, as its name states.
        /// </summary>
        public delegate bool NotifyWeeklyChallengeJoinWaitDelegate(string waitFlowID, int waitTimeSec, Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// The check step returns the signature and transaction ID that the following apply step
        /// relates to.
        /// </summary>
        public delegate bool BuyCashStepCheckAckDelegate(int itemID, int amount, string signature, int resultCode, int accountLimit, string transactionID, Nettention.Proud.RmiContext rmiContext);
        public delegate bool BuyCashStepApplyAckDelegate(int resultCode, int itemID, int buyCount, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyGiftBoxAckDelegate(string giftsJson, Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyInsertGiftDelegate(string giftJson, Nettention.Proud.RmiContext rmiContext);
		public delegate bool GiftBoxRecvAckDelegate(int errorCode, Nettention.Proud.RmiContext rmiContext);
		public delegate bool GiftBoxSendAckDelegate(int errorCode, Nettention.Proud.RmiContext rmiContext);
		public delegate bool GiftBoxPesterAckDelegate(int errorCode, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// expireTicks is a long, and the name gives the unit as ticks.
		/// </summary>
		public delegate bool NotifyChangeExpireTimeAckDelegate(int itemID, long expireTicks, int limitCount, Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyWeeklyChallengeFriendStateDelegate(string friendSmallID, int state, int totalCnt, int resultTotalCnt, int strikeCnt, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The event end times are Unix epoch seconds held in int, which gives each a signed 32-bit
		/// range.
		/// </summary>
		public delegate bool CashShopEventInfoAckDelegate(int clubCardEventEndTimeUnixEpoch,int grade1CashStepEventEndTimeUnixEpoch,int grade2CashStepEventEndTimeUnixEpoch,int grade3CashStepEventEndTimeUnixEpoch,int grade4CashStepEventEndTimeUnixEpoch,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyFacebookInviteFriendResultDelegate(int result, Nettention.Proud.RmiContext rmiContext);
        public delegate bool RequestJackpotKingTopRankingAckDelegate(int resultCode,Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// The season info is sent as separate date and time parts plus the server's current hour,
        /// minute and second, letting the client work out time remaining against server time
        /// instead of its own clock.
        /// </summary>
        public delegate bool RequestJackpotKingSeasonInfoAckDelegate(int resultCode,int seasonIndex,int seasonYear,int seasonMonth,int startDay,int startHour,int startMin,int startSec,int endDay,int endHour,int endMin,int endSec,int serverTimeHour,int serverTimeMin,int serverTimeSec,Nettention.Proud.RmiContext rmiContext);
        public delegate bool JoinJackpotKingGameAckDelegate(int resultCode,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyNextPlayJackpotKingGameDelegate(string nickName,int playCnt,int rankID,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyEndJackpotKingGameDelegate(string nickName,int rankID,int expReward,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyJackpotKingEntityRecordDelegate(int gameTicket,int playCnt,int rankID,int resultCode,Nettention.Proud.RmiContext rmiContext);
        public delegate bool NotifyStartJackpotKingSeasonDelegate(int yearNo,int monthNo,int rewardGold,int rewardExp,Nettention.Proud.RmiContext rmiContext);
        /// <summary>
        /// The end-of-season notice carries no payload, so its handler gets only the context and
        /// must fetch any details itself.
        /// </summary>
        public delegate bool NotifyEndJackpotKingSeasonDelegate(Nettention.Proud.RmiContext rmiContext);
	}
}

#pragma warning restore 1591
