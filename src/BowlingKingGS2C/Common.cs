using Nettention.Proud;
using Nettention.Serializer;


//ProudNet generated code.
namespace BowlingKingGS2C
{
	//Common RMI Declarations	
	public class Common
	{
		///This is a template proxy and stub class of protocol RequestLoginAck.
		public const RmiID RequestLoginAck = (RmiID)4001;
		///This is a template proxy and stub class of protocol NotifySendChat.
		public const RmiID NotifySendChat = (RmiID)4002;
		///This is a template proxy and stub class of protocol JoinLaneAck.
		public const RmiID JoinLaneAck = (RmiID)4003;
		///This is a template proxy and stub class of protocol ReadyToStartReq.
		public const RmiID ReadyToStartReq = (RmiID)4004;
		///This is a template proxy and stub class of protocol NotifyStartGame.
		public const RmiID NotifyStartGame = (RmiID)4005;
		///This is a template proxy and stub class of protocol NotifyExpiredReadyTime.
		public const RmiID NotifyExpiredReadyTime = (RmiID)4006;
		///This is a template proxy and stub class of protocol NotifyExpiredStartAckTime.
		public const RmiID NotifyExpiredStartAckTime = (RmiID)4007;
		///This is a template proxy and stub class of protocol NotifyPlayerLeave.
		public const RmiID NotifyPlayerLeave = (RmiID)4008;
		///This is a template proxy and stub class of protocol NotifyExpiredRemainTime.
		public const RmiID NotifyExpiredRemainTime = (RmiID)4009;
		///This is a template proxy and stub class of protocol ReBattleAck.
		public const RmiID ReBattleAck = (RmiID)4010;
		///This is a template proxy and stub class of protocol NotifyExpiredReBattleWaittingTime.
		public const RmiID NotifyExpiredReBattleWaittingTime = (RmiID)4011;
		///This is a template proxy and stub class of protocol UseItemAck.
		public const RmiID UseItemAck = (RmiID)4012;
		///This is a template proxy and stub class of protocol NotifyBallPath.
		public const RmiID NotifyBallPath = (RmiID)4013;
		///This is a template proxy and stub class of protocol NotifyPinPath.
		public const RmiID NotifyPinPath = (RmiID)4014;
		///This is a template proxy and stub class of protocol NotifyPlayResult.
		public const RmiID NotifyPlayResult = (RmiID)4015;
		///This is a template proxy and stub class of protocol NotifyNextPlayer.
		public const RmiID NotifyNextPlayer = (RmiID)4016;
		///This is a template proxy and stub class of protocol NotifyGameResult.
		public const RmiID NotifyGameResult = (RmiID)4017;
		///This is a template proxy and stub class of protocol NotifyChangeChip.
		public const RmiID NotifyChangeChip = (RmiID)4018;
		///This is a template proxy and stub class of protocol NotifyChangeGold.
		public const RmiID NotifyChangeGold = (RmiID)4019;
		///This is a template proxy and stub class of protocol NotifyChangeExp.
		public const RmiID NotifyChangeExp = (RmiID)4020;
		///This is a template proxy and stub class of protocol NotifyLevelUp.
		public const RmiID NotifyLevelUp = (RmiID)4021;
		///This is a template proxy and stub class of protocol NotifyChangeTicket.
		public const RmiID NotifyChangeTicket = (RmiID)4022;
		///This is a template proxy and stub class of protocol NotifyChangeLadderPoint.
		public const RmiID NotifyChangeLadderPoint = (RmiID)4023;
		///This is a template proxy and stub class of protocol NotifyChangeGrade.
		public const RmiID NotifyChangeGrade = (RmiID)4024;
		///This is a template proxy and stub class of protocol StageUserCntAck.
		public const RmiID StageUserCntAck = (RmiID)4025;
		///This is a template proxy and stub class of protocol NotifyBinaryBallPath.
		public const RmiID NotifyBinaryBallPath = (RmiID)4026;
		///This is a template proxy and stub class of protocol NotifyBinaryPinPath.
		public const RmiID NotifyBinaryPinPath = (RmiID)4027;
		///This is a template proxy and stub class of protocol RefreshActorDataAck.
		public const RmiID RefreshActorDataAck = (RmiID)4028;
		///This is a template proxy and stub class of protocol PlaySlotMachineAck.
		public const RmiID PlaySlotMachineAck = (RmiID)4029;
		///This is a template proxy and stub class of protocol CollectChipAck.
		public const RmiID CollectChipAck = (RmiID)4030;
		///This is a template proxy and stub class of protocol NotifyPayReward.
		public const RmiID NotifyPayReward = (RmiID)4031;
		///This is a template proxy and stub class of protocol NotifyAchievementComplete.
		public const RmiID NotifyAchievementComplete = (RmiID)4032;
		///This is a template proxy and stub class of protocol SendFriendsInfo.
		public const RmiID SendFriendsInfo = (RmiID)4033;
		///This is a template proxy and stub class of protocol NotifyOnlineFriends.
		public const RmiID NotifyOnlineFriends = (RmiID)4034;
		///This is a template proxy and stub class of protocol NotifyChangeFriendOnlineState.
		public const RmiID NotifyChangeFriendOnlineState = (RmiID)4035;
		///This is a template proxy and stub class of protocol InviteInGameFriendAck.
		public const RmiID InviteInGameFriendAck = (RmiID)4036;
		///This is a template proxy and stub class of protocol AcceptInviteInGameFriendAck.
		public const RmiID AcceptInviteInGameFriendAck = (RmiID)4037;
		///This is a template proxy and stub class of protocol RefuseInviteInGameFriendAck.
		public const RmiID RefuseInviteInGameFriendAck = (RmiID)4038;
		///This is a template proxy and stub class of protocol BlockFriendAck.
		public const RmiID BlockFriendAck = (RmiID)4039;
		///This is a template proxy and stub class of protocol UnBlockFriendAck.
		public const RmiID UnBlockFriendAck = (RmiID)4040;
		///This is a template proxy and stub class of protocol JoinFriendBattleAck.
		public const RmiID JoinFriendBattleAck = (RmiID)4041;
		///This is a template proxy and stub class of protocol NotifyReceiveFriendBattle.
		public const RmiID NotifyReceiveFriendBattle = (RmiID)4042;
		///This is a template proxy and stub class of protocol AcceptFriendBattleAck.
		public const RmiID AcceptFriendBattleAck = (RmiID)4043;
		///This is a template proxy and stub class of protocol RefuseFriendBattleAck.
		public const RmiID RefuseFriendBattleAck = (RmiID)4044;
		///This is a template proxy and stub class of protocol NotifyRefuseFriendBattle.
		public const RmiID NotifyRefuseFriendBattle = (RmiID)4045;
		///This is a template proxy and stub class of protocol NotifyExpiredFriendBattleWaittingTime.
		public const RmiID NotifyExpiredFriendBattleWaittingTime = (RmiID)4046;
		///This is a template proxy and stub class of protocol NotifyCancelFriendBattleByRequester.
		public const RmiID NotifyCancelFriendBattleByRequester = (RmiID)4047;
		///This is a template proxy and stub class of protocol ChangeInGameEquipBallAck.
		public const RmiID ChangeInGameEquipBallAck = (RmiID)4048;
		///This is a template proxy and stub class of protocol NotifyRankingSeasonInfoAck.
		public const RmiID NotifyRankingSeasonInfoAck = (RmiID)4049;
		///This is a template proxy and stub class of protocol NotifyPlayerRankingInfoAck.
		public const RmiID NotifyPlayerRankingInfoAck = (RmiID)4050;
		///This is a template proxy and stub class of protocol NotifyRankingList.
		public const RmiID NotifyRankingList = (RmiID)4051;
		///This is a template proxy and stub class of protocol NotifyPlayerRankingHistoryAck.
		public const RmiID NotifyPlayerRankingHistoryAck = (RmiID)4052;
		///This is a template proxy and stub class of protocol NotifyPayPeriodicReward.
		public const RmiID NotifyPayPeriodicReward = (RmiID)4053;
		///This is a template proxy and stub class of protocol NotifyNewBallPath.
		public const RmiID NotifyNewBallPath = (RmiID)4054;
		///This is a template proxy and stub class of protocol NotifyNewPinPath.
		public const RmiID NotifyNewPinPath = (RmiID)4055;
		///This is a template proxy and stub class of protocol NotifyBinaryRoundPath.
		public const RmiID NotifyBinaryRoundPath = (RmiID)4056;
		///This is a template proxy and stub class of protocol NotifyMoveGameServer.
		public const RmiID NotifyMoveGameServer = (RmiID)4057;
		///This is a template proxy and stub class of protocol NotifyRoulette.
		public const RmiID NotifyRoulette = (RmiID)4058;
		///This is a template proxy and stub class of protocol NotifySingleStagePlayInfo.
		public const RmiID NotifySingleStagePlayInfo = (RmiID)4059;
		///This is a template proxy and stub class of protocol BuyInGameEquipBallAck.
		public const RmiID BuyInGameEquipBallAck = (RmiID)4060;
		///This is a template proxy and stub class of protocol NotifyChangeConsumeItem.
		public const RmiID NotifyChangeConsumeItem = (RmiID)4061;
		///This is a template proxy and stub class of protocol NotifySystemPopUp.
		public const RmiID NotifySystemPopUp = (RmiID)4062;
		///This is a template proxy and stub class of protocol NotifySearchPlayer.
		public const RmiID NotifySearchPlayer = (RmiID)4063;
		///This is a template proxy and stub class of protocol UserPingAck.
		public const RmiID UserPingAck = (RmiID)4064;
		///This is a template proxy and stub class of protocol RollBackFrameAck.
		public const RmiID RollBackFrameAck = (RmiID)4065;
		///This is a template proxy and stub class of protocol ChangeInGameEquipPinAck.
		public const RmiID ChangeInGameEquipPinAck = (RmiID)4066;
		///This is a template proxy and stub class of protocol BuyInGameEquipPinAck.
		public const RmiID BuyInGameEquipPinAck = (RmiID)4067;
		///This is a template proxy and stub class of protocol NotifyMissionProgress.
		public const RmiID NotifyMissionProgress = (RmiID)4068;
		///This is a template proxy and stub class of protocol ChangeInGameEquipLaneAck.
		public const RmiID ChangeInGameEquipLaneAck = (RmiID)4069;
		///This is a template proxy and stub class of protocol BuyInGameEquipLaneAck.
		public const RmiID BuyInGameEquipLaneAck = (RmiID)4070;
		///This is a template proxy and stub class of protocol RewardPinPieceAck.
		public const RmiID RewardPinPieceAck = (RmiID)4071;
		///This is a template proxy and stub class of protocol RewardLanePieceAck.
		public const RmiID RewardLanePieceAck = (RmiID)4072;
		///This is a template proxy and stub class of protocol NotifyChangeDiamond.
		public const RmiID NotifyChangeDiamond = (RmiID)4073;
		///This is a template proxy and stub class of protocol MiniGameHiLowStartAck.
		public const RmiID MiniGameHiLowStartAck = (RmiID)4074;
		///This is a template proxy and stub class of protocol MiniGameHiLowPlayAck.
		public const RmiID MiniGameHiLowPlayAck = (RmiID)4075;
		///This is a template proxy and stub class of protocol NotifyMiniGameHiLowRewardAck.
		public const RmiID NotifyMiniGameHiLowRewardAck = (RmiID)4076;
		///This is a template proxy and stub class of protocol NotifyUseItemSkillAck.
		public const RmiID NotifyUseItemSkillAck = (RmiID)4077;
		///This is a template proxy and stub class of protocol NotifyChangeStaminaAck.
		public const RmiID NotifyChangeStaminaAck = (RmiID)4078;
		///This is a template proxy and stub class of protocol NotifyWeeklyChallengeInfo.
		public const RmiID NotifyWeeklyChallengeInfo = (RmiID)4079;
		///This is a template proxy and stub class of protocol NotifyWeeklyChallengeState.
		public const RmiID NotifyWeeklyChallengeState = (RmiID)4080;
		///This is a template proxy and stub class of protocol NotifyWeeklyChallengeReward.
		public const RmiID NotifyWeeklyChallengeReward = (RmiID)4081;
		///This is a template proxy and stub class of protocol NotifyWeeklyChallengeJoinWait.
		public const RmiID NotifyWeeklyChallengeJoinWait = (RmiID)4082;
		///This is a template proxy and stub class of protocol BuyCashStepCheckAck.
		public const RmiID BuyCashStepCheckAck = (RmiID)4083;
		///This is a template proxy and stub class of protocol BuyCashStepApplyAck.
		public const RmiID BuyCashStepApplyAck = (RmiID)4084;
		///This is a template proxy and stub class of protocol NotifyGiftBoxAck.
		public const RmiID NotifyGiftBoxAck = (RmiID)4085;
		///This is a template proxy and stub class of protocol NotifyInsertGift.
		public const RmiID NotifyInsertGift = (RmiID)4086;
		///This is a template proxy and stub class of protocol GiftBoxRecvAck.
		public const RmiID GiftBoxRecvAck = (RmiID)4087;
		///This is a template proxy and stub class of protocol GiftBoxSendAck.
		public const RmiID GiftBoxSendAck = (RmiID)4088;
		///This is a template proxy and stub class of protocol GiftBoxPesterAck.
		public const RmiID GiftBoxPesterAck = (RmiID)4089;
		///This is a template proxy and stub class of protocol NotifyChangeExpireTimeAck.
		public const RmiID NotifyChangeExpireTimeAck = (RmiID)4090;
		///This is a template proxy and stub class of protocol NotifyWeeklyChallengeFriendState.
		public const RmiID NotifyWeeklyChallengeFriendState = (RmiID)4091;
		///This is a template proxy and stub class of protocol CashShopEventInfoAck.
		public const RmiID CashShopEventInfoAck = (RmiID)4092;
		///This is a template proxy and stub class of protocol NotifyFacebookInviteFriendResult.
		public const RmiID NotifyFacebookInviteFriendResult = (RmiID)4093;
		///This is a template proxy and stub class of protocol RequestJackpotKingTopRankingAck.
		public const RmiID RequestJackpotKingTopRankingAck = (RmiID)4094;
		///This is a template proxy and stub class of protocol RequestJackpotKingSeasonInfoAck.
		public const RmiID RequestJackpotKingSeasonInfoAck = (RmiID)4095;
		///This is a template proxy and stub class of protocol JoinJackpotKingGameAck.
		public const RmiID JoinJackpotKingGameAck = (RmiID)4096;
		///This is a template proxy and stub class of protocol NotifyNextPlayJackpotKingGame.
		public const RmiID NotifyNextPlayJackpotKingGame = (RmiID)4097;
		///This is a template proxy and stub class of protocol NotifyEndJackpotKingGame.
		public const RmiID NotifyEndJackpotKingGame = (RmiID)4098;
		///This is a template proxy and stub class of protocol NotifyJackpotKingEntityRecord.
		public const RmiID NotifyJackpotKingEntityRecord = (RmiID)4099;
		///This is a template proxy and stub class of protocol NotifyStartJackpotKingSeason.
		public const RmiID NotifyStartJackpotKingSeason = (RmiID)4100;
		///This is a template proxy and stub class of protocol NotifyEndJackpotKingSeason.
		public const RmiID NotifyEndJackpotKingSeason = (RmiID)4101;
		
		/// <summary>
		/// This array must hold every ID declared above, in the same order. The stub's GetRmiIDList
		/// returns an array like this one, so an ID left out here is not claimed for dispatch. When
		/// adding a message, declare the next free number (4102) and append it here as well. The
		/// current span 4001..4101 is contiguous, giving 101 entries.
		/// </summary>
		public static RmiID[] RmiIDList = {RequestLoginAck,
 NotifySendChat,
 JoinLaneAck,
 ReadyToStartReq,
 NotifyStartGame,
 NotifyExpiredReadyTime,
 NotifyExpiredStartAckTime,
 NotifyPlayerLeave,
 NotifyExpiredRemainTime,
 ReBattleAck,
 NotifyExpiredReBattleWaittingTime,
 UseItemAck,
 NotifyBallPath,
 NotifyPinPath,
 NotifyPlayResult,
 NotifyNextPlayer,
 NotifyGameResult,
 NotifyChangeChip,
 NotifyChangeGold,
 NotifyChangeExp,
 NotifyLevelUp,
 NotifyChangeTicket,
 NotifyChangeLadderPoint,
 NotifyChangeGrade,
 StageUserCntAck,
 NotifyBinaryBallPath,
 NotifyBinaryPinPath,
 RefreshActorDataAck,
 PlaySlotMachineAck,
 CollectChipAck,
 NotifyPayReward,
 NotifyAchievementComplete,
 SendFriendsInfo,
 NotifyOnlineFriends,
 NotifyChangeFriendOnlineState,
 InviteInGameFriendAck,
 AcceptInviteInGameFriendAck,
 RefuseInviteInGameFriendAck,
 BlockFriendAck,
 UnBlockFriendAck,
 JoinFriendBattleAck,
 NotifyReceiveFriendBattle,
 AcceptFriendBattleAck,
 RefuseFriendBattleAck,
 NotifyRefuseFriendBattle,
 NotifyExpiredFriendBattleWaittingTime,
 NotifyCancelFriendBattleByRequester,
 ChangeInGameEquipBallAck,
 NotifyRankingSeasonInfoAck,
 NotifyPlayerRankingInfoAck,
 NotifyRankingList,
 NotifyPlayerRankingHistoryAck,
 NotifyPayPeriodicReward,
 NotifyNewBallPath,
 NotifyNewPinPath,
 NotifyBinaryRoundPath,
 NotifyMoveGameServer,
 NotifyRoulette,
 NotifySingleStagePlayInfo,
 BuyInGameEquipBallAck,
 NotifyChangeConsumeItem,
 NotifySystemPopUp,
 NotifySearchPlayer,
 UserPingAck,
 RollBackFrameAck,
 ChangeInGameEquipPinAck,
 BuyInGameEquipPinAck,
 NotifyMissionProgress,
 ChangeInGameEquipLaneAck,
 BuyInGameEquipLaneAck,
 RewardPinPieceAck,
 RewardLanePieceAck,
 NotifyChangeDiamond,
 MiniGameHiLowStartAck,
 MiniGameHiLowPlayAck,
 NotifyMiniGameHiLowRewardAck,
 NotifyUseItemSkillAck,
 NotifyChangeStaminaAck,
 NotifyWeeklyChallengeInfo,
 NotifyWeeklyChallengeState,
 NotifyWeeklyChallengeReward,
 NotifyWeeklyChallengeJoinWait,
 BuyCashStepCheckAck,
 BuyCashStepApplyAck,
 NotifyGiftBoxAck,
 NotifyInsertGift,
 GiftBoxRecvAck,
 GiftBoxSendAck,
 GiftBoxPesterAck,
 NotifyChangeExpireTimeAck,
 NotifyWeeklyChallengeFriendState,
 CashShopEventInfoAck,
 NotifyFacebookInviteFriendResult,
 RequestJackpotKingTopRankingAck,
 RequestJackpotKingSeasonInfoAck,
 JoinJackpotKingGameAck,
 NotifyNextPlayJackpotKingGame,
 NotifyEndJackpotKingGame,
 NotifyJackpotKingEntityRecord,
 NotifyStartJackpotKingSeason,
 NotifyEndJackpotKingSeason};
	};
};
