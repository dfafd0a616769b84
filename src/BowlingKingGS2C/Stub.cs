#pragma warning disable 1591

namespace BowlingKingGS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Declared without an access modifier, each constant is private to Stub across all of its
		/// partial parts. As a const string, its value is fixed at compile time and copied into
		/// each use, so any part that reads it must be rebuilt after the text changes.
		/// </summary>
		const string RmiName_RequestLoginAck = "RequestLoginAck";
		/// <summary>
		/// Holds the same text as the constant above it, so the two compare equal. They are
		/// separate literals, though, and editing one value leaves the other unchanged.
		/// </summary>
		const string RmiName_First = "RequestLoginAck";
		/// <summary>
		/// Each value spells the constant's own name after the RmiName_ prefix, character for
		/// character, so searching for either the identifier suffix or the string finds the same
		/// entry.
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
		/// The value keeps Waitting exactly as it is written in the identifier. Any text compared
		/// against it with == must match that spelling, because C# string equality is ordinal and
		/// case sensitive by default.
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
		/// These two entries sit beside the plain NotifyBallPath and NotifyPinPath names and the
		/// NotifyNewBallPath and NotifyNewPinPath names further down. All six are distinct strings,
		/// so each one can be told apart by its text alone.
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
        /// Apart from RmiName_First, which repeats the first value by hand, nothing in this class
        /// ties meaning to a constant's position. The compiler treats declaration order of
        /// constants as irrelevant, and the switch from tabs to spaces here has no effect either.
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
        /// <summary>
        /// Grouped names such as the three MiniGameHiLow entries are independent constants.
        /// Removing one breaks only code that names its identifier, and the compiler reports each
        /// such use as an error.
        /// </summary>
        const string RmiName_MiniGameHiLowStartAck = "MiniGameHiLowStartAck";
        const string RmiName_MiniGameHiLowPlayAck = "MiniGameHiLowPlayAck";
        const string RmiName_NotifyMiniGameHiLowRewardAck = "NotifyMiniGameHiLowRewardAck";
        const string RmiName_NotifyUseItemSkillAck = "NotifyUseItemSkillAck";
        const string RmiName_NotifyChangeStaminaAck = "NotifyChangeStaminaAck";
        const string RmiName_NotifyWeeklyChallengeInfo = "NotifyWeeklyChallengeInfo";
        const string RmiName_NotifyWeeklyChallengeState = "NotifyWeeklyChallengeState";
        const string RmiName_NotifyWeeklyChallengeReward = "NotifyWeeklyChallengeReward";
        const string RmiName_NotifyWeeklyChallengeJoinWait = "NotifyWeeklyChallengeJoinWait";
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
        /// <summary>
        /// This is the last name in the list. Any entry added after it needs its own identifier,
        /// because two constants with the same name in one class fail to compile, even across
        /// partial parts. Equal string values are allowed, as RmiName_First shows.
        /// </summary>
        const string RmiName_NotifyEndJackpotKingSeason = "NotifyEndJackpotKingSeason";

	}
}

#pragma warning restore 1591
