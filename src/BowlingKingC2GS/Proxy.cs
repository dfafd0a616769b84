/*
 * Builds and sends the client-to-server remote-call messages of a bowling game on top of the
 * Nettention.Proud RmiProxy base. Each call method creates a fresh Message, writes its fixed RmiID
 * first and then its arguments in parameter order, and passes the message to the inherited RmiSend
 * together with the call's name constant and ID. Simple values go through Marshaler.Write, while
 * lists, the vector types and the RankingType and RewardType enums go through
 * MelmeRen.CMyMarshaler.Write, so both marshalers feed one byte stream. Every call has a
 * single-host overload and a host-array overload. Between calls, the only state is the static ID
 * and name tables.
 */
using System;
using System.Collections.Generic;

namespace BowlingKingC2GS
{
	using Nettention.Proud;
	/// <summary>
	/// Every public call returns the bool that RmiSend gives back, unchanged. The class never
	/// inspects that value and never retries, so a caller who needs to know whether a send was
	/// accepted must check the return value itself.
	/// </summary>
	public class Proxy : RmiProxy
	{
		/// <summary>
		/// The IDs run from 3001 to 3075 in steps of one, one per call. The ID is the first value
		/// in each message and is the only part that tells calls with the same argument layout
		/// apart, so no two calls may share a number. Renumbering one changes which call the
		/// receiving side sees.
		/// </summary>
		private static readonly RmiID RmiID_RequestLogin = (RmiID)3001;
		/// <summary>
		/// A call with no arguments still makes a complete message. Both LogoutNotify overloads
		/// write only this value, 3002, and nothing after it.
		/// </summary>
		private static readonly RmiID RmiID_LogoutNotify = (RmiID)3002;
		/// <summary>
		/// JoinLaneReq carries the largest fixed set of plain values in this block: a byte, an
		/// Int32, two bools and another Int32 follow this ID.
		/// </summary>
		private static readonly RmiID RmiID_JoinLaneReq = (RmiID)3003;
		private static readonly RmiID RmiID_NotifyCancelJoinLane = (RmiID)3004;
		private static readonly RmiID RmiID_NotifyLeaveLane = (RmiID)3005;
		private static readonly RmiID RmiID_ReBattleReq = (RmiID)3006;
		private static readonly RmiID RmiID_ReadyToStartAck = (RmiID)3007;
		private static readonly RmiID RmiID_UseItemReq = (RmiID)3008;
		/// <summary>
		/// 3009 and 3010 are paired with 3043 and 3044 further down. Those later calls take the
		/// same leading argument types, so only these IDs keep the two generations of path messages
		/// apart.
		/// </summary>
		private static readonly RmiID RmiID_SendBallPath = (RmiID)3009;
		private static readonly RmiID RmiID_SendPinPath = (RmiID)3010;
		private static readonly RmiID RmiID_SendScore = (RmiID)3011;
		private static readonly RmiID RmiID_SendChat = (RmiID)3012;
		private static readonly RmiID RmiID_StageUserCntReq = (RmiID)3013;
		private static readonly RmiID RmiID_RequestAutoTestClientLogin = (RmiID)3014;
		private static readonly RmiID RmiID_SendFrameInfo_Test = (RmiID)3015;
		private static readonly RmiID RmiID_RefreshActorDataReq = (RmiID)3016;
		private static readonly RmiID RmiID_PlaySlotMachineReq = (RmiID)3017;
		private static readonly RmiID RmiID_CollectChipReq = (RmiID)3018;
		/// <summary>
		/// The Facebook and Twitter notifications are spread across the range at 3019, 3021 to
		/// 3023, 3035, 3041 and 3054, not grouped together. The IDs follow the order the calls
		/// appear in this class, not their topic.
		/// </summary>
		private static readonly RmiID RmiID_NotifyFacebookInviteFriends = (RmiID)3019;
		private static readonly RmiID RmiID_NotifyStoreRate = (RmiID)3020;
		private static readonly RmiID RmiID_NotifyFacebookLogin = (RmiID)3021;
		private static readonly RmiID RmiID_NotifyFacebookLikeIt = (RmiID)3022;
		private static readonly RmiID RmiID_NotifyFacebookFeedMsg = (RmiID)3023;
		private static readonly RmiID RmiID_NotifyAchievement = (RmiID)3024;
		private static readonly RmiID RmiID_RequestFriendsInfo = (RmiID)3025;
		private static readonly RmiID RmiID_InviteInGameFriendReq = (RmiID)3026;
		private static readonly RmiID RmiID_AcceptInviteInGameFriendReq = (RmiID)3027;
		private static readonly RmiID RmiID_RefuseInviteInGameFriendReq = (RmiID)3028;
		private static readonly RmiID RmiID_BlockFriendReq = (RmiID)3029;
		private static readonly RmiID RmiID_UnBlockFriendReq = (RmiID)3030;
		private static readonly RmiID RmiID_JoinFriendBattleReq = (RmiID)3031;
		private static readonly RmiID RmiID_NotifyCancelFriendBattle = (RmiID)3032;
		private static readonly RmiID RmiID_AcceptFriendBattleReq = (RmiID)3033;
		private static readonly RmiID RmiID_RefuseFriendBattleReq = (RmiID)3034;
		private static readonly RmiID RmiID_NotifyTwitterLogin = (RmiID)3035;
		private static readonly RmiID RmiID_NotifyChangeStage = (RmiID)3036;
		private static readonly RmiID RmiID_RequestOnlineFriendStageInfo = (RmiID)3037;
		private static readonly RmiID RmiID_ChangeInGameEquipBallReq = (RmiID)3038;
		private static readonly RmiID RmiID_NotifyADReward = (RmiID)3039;
		private static readonly RmiID RmiID_RequestRankingList = (RmiID)3040;
		private static readonly RmiID RmiID_NotifyTwitterFeedMsg = (RmiID)3041;
		private static readonly RmiID RmiID_RequestRankingReward = (RmiID)3042;
		/// <summary>
		/// NewSendBallPath and NewSendPinPath get their own IDs instead of reusing 3009 and 3010.
		/// Old and new path messages therefore stay distinct on the wire even though their first
		/// two arguments share types.
		/// </summary>
		private static readonly RmiID RmiID_NewSendBallPath = (RmiID)3043;
		private static readonly RmiID RmiID_NewSendPinPath = (RmiID)3044;
		private static readonly RmiID RmiID_ReqeuestRouletteStart = (RmiID)3045;
		private static readonly RmiID RmiID_BuyInGameEquipBallReq = (RmiID)3046;
		private static readonly RmiID RmiID_NotifyPickupQuestionBox = (RmiID)3047;
		private static readonly RmiID RmiID_StartRound = (RmiID)3048;
		private static readonly RmiID RmiID_ReqeuestSearchPlayer = (RmiID)3049;
		private static readonly RmiID RmiID_UserPingReq = (RmiID)3050;
		/// <summary>
		/// RollBackFrameReq at 3051 carries no arguments. Like the other empty calls, its message
		/// is the bare ID.
		/// </summary>
		private static readonly RmiID RmiID_RollBackFrameReq = (RmiID)3051;
		private static readonly RmiID RmiID_ChangeInGameEquipPinReq = (RmiID)3052;
		private static readonly RmiID RmiID_BuyInGameEquipPinReq = (RmiID)3053;
		private static readonly RmiID RmiID_NotifyFacebookInviteQuiescenceFriends = (RmiID)3054;
		private static readonly RmiID RmiID_ChangeActorOption = (RmiID)3055;
		private static readonly RmiID RmiID_ChangeInGameEquipLaneReq = (RmiID)3056;
		private static readonly RmiID RmiID_BuyInGameEquipLaneReq = (RmiID)3057;
		private static readonly RmiID RmiID_ReselectRewardPieceReq = (RmiID)3058;
		private static readonly RmiID RmiID_MiniGameHiLowStartReq = (RmiID)3059;
		private static readonly RmiID RmiID_MiniGameHiLowPlayReq = (RmiID)3060;
		private static readonly RmiID RmiID_MiniGameHiLowEndReq = (RmiID)3061;
		private static readonly RmiID RmiID_UseItemSkillReq = (RmiID)3062;
		private static readonly RmiID RmiID_WeeklyChallengeRewardReq = (RmiID)3063;
		private static readonly RmiID RmiID_BuyCashStepCheckReq = (RmiID)3064;
		private static readonly RmiID RmiID_BuyCashStepApplyReq = (RmiID)3065;
		private static readonly RmiID RmiID_GiftBoxInfoReq = (RmiID)3066;
		private static readonly RmiID RmiID_GiftBoxRecvReq = (RmiID)3067;
		private static readonly RmiID RmiID_GiftBoxPesterReq = (RmiID)3068;
		private static readonly RmiID RmiID_GiftBoxSendReq = (RmiID)3069;
		private static readonly RmiID RmiID_CashShopEventInfoReq = (RmiID)3070;
		private static readonly RmiID RmiID_PeriodicRewardReq = (RmiID)3071;
		private static readonly RmiID RmiID_RequestJackpotKingTopRankingReq = (RmiID)3072;
		private static readonly RmiID RmiID_RequestJackpotKingSeasonInfoReq = (RmiID)3073;
		private static readonly RmiID RmiID_JoinJackpotKingGameReq = (RmiID)3074;
		/// <summary>
		/// 3075 is the highest ID here. Following the pattern, a new call would take 3076 and need
		/// both a field in this block and a name constant in the block below.
		/// </summary>
		private static readonly RmiID RmiID_NotifyPlayJackpotKingGame = (RmiID)3075;
		// RmiName of RMIs
		private const string RmiName_RequestLogin = "RequestLogin";
		/// <summary>
		/// RmiName_First holds the same text as RmiName_RequestLogin, the name paired with the
		/// lowest ID, 3001.
		/// </summary>
		private const string RmiName_First = "RequestLogin";
		/// <summary>
		/// Each name constant is passed to RmiSend beside its ID. The methods here write only the
		/// ID into the message itself, never the name, so the message size does not depend on the
		/// name's length.
		/// </summary>
		private const string RmiName_LogoutNotify = "LogoutNotify";
		private const string RmiName_JoinLaneReq = "JoinLaneReq";
		private const string RmiName_NotifyCancelJoinLane = "NotifyCancelJoinLane";
		private const string RmiName_NotifyLeaveLane = "NotifyLeaveLane";
		private const string RmiName_ReBattleReq = "ReBattleReq";
		private const string RmiName_ReadyToStartAck = "ReadyToStartAck";
		private const string RmiName_UseItemReq = "UseItemReq";
		private const string RmiName_SendBallPath = "SendBallPath";
		private const string RmiName_SendPinPath = "SendPinPath";
		private const string RmiName_SendScore = "SendScore";
		private const string RmiName_SendChat = "SendChat";
		private const string RmiName_StageUserCntReq = "StageUserCntReq";
		private const string RmiName_RequestAutoTestClientLogin = "RequestAutoTestClientLogin";
		private const string RmiName_SendFrameInfo_Test = "SendFrameInfo_Test";
		private const string RmiName_RefreshActorDataReq = "RefreshActorDataReq";
		private const string RmiName_PlaySlotMachineReq = "PlaySlotMachineReq";
		private const string RmiName_CollectChipReq = "CollectChipReq";
		private const string RmiName_NotifyFacebookInviteFriends = "NotifyFacebookInviteFriends";
		private const string RmiName_NotifyStoreRate = "NotifyStoreRate";
		private const string RmiName_NotifyFacebookLogin = "NotifyFacebookLogin";
		private const string RmiName_NotifyFacebookLikeIt = "NotifyFacebookLikeIt";
		private const string RmiName_NotifyFacebookFeedMsg = "NotifyFacebookFeedMsg";
		private const string RmiName_NotifyAchievement = "NotifyAchievement";
		private const string RmiName_RequestFriendsInfo = "RequestFriendsInfo";
		private const string RmiName_InviteInGameFriendReq = "InviteInGameFriendReq";
		private const string RmiName_AcceptInviteInGameFriendReq = "AcceptInviteInGameFriendReq";
		private const string RmiName_RefuseInviteInGameFriendReq = "RefuseInviteInGameFriendReq";
		private const string RmiName_BlockFriendReq = "BlockFriendReq";
		private const string RmiName_UnBlockFriendReq = "UnBlockFriendReq";
		private const string RmiName_JoinFriendBattleReq = "JoinFriendBattleReq";
		private const string RmiName_NotifyCancelFriendBattle = "NotifyCancelFriendBattle";
		private const string RmiName_AcceptFriendBattleReq = "AcceptFriendBattleReq";
		private const string RmiName_RefuseFriendBattleReq = "RefuseFriendBattleReq";
		private const string RmiName_NotifyTwitterLogin = "NotifyTwitterLogin";
		private const string RmiName_NotifyChangeStage = "NotifyChangeStage";
		private const string RmiName_RequestOnlineFriendStageInfo = "RequestOnlineFriendStageInfo";
		private const string RmiName_ChangeInGameEquipBallReq = "ChangeInGameEquipBallReq";
		private const string RmiName_NotifyADReward = "NotifyADReward";
		private const string RmiName_RequestRankingList = "RequestRankingList";
		private const string RmiName_NotifyTwitterFeedMsg = "NotifyTwitterFeedMsg";
		private const string RmiName_RequestRankingReward = "RequestRankingReward";
		private const string RmiName_NewSendBallPath = "NewSendBallPath";
		private const string RmiName_NewSendPinPath = "NewSendPinPath";
		private const string RmiName_ReqeuestRouletteStart = "ReqeuestRouletteStart";
		private const string RmiName_BuyInGameEquipBallReq = "BuyInGameEquipBallReq";
		private const string RmiName_NotifyPickupQuestionBox = "NotifyPickupQuestionBox";
		private const string RmiName_StartRound = "StartRound";
		private const string RmiName_ReqeuestSearchPlayer = "ReqeuestSearchPlayer";
		private const string RmiName_UserPingReq = "UserPingReq";
		private const string RmiName_RollBackFrameReq = "RollBackFrameReq";
		private const string RmiName_ChangeInGameEquipPinReq = "ChangeInGameEquipPinReq";
		private const string RmiName_BuyInGameEquipPinReq = "BuyInGameEquipPinReq";
		private const string RmiName_NotifyFacebookInviteQuiescenceFriends = "NotifyFacebookInviteQuiescenceFriends";
		private const string RmiName_ChangeActorOption = "ChangeActorOption";
		private const string RmiName_ChangeInGameEquipLaneReq = "ChangeInGameEquipLaneReq";
		private const string RmiName_BuyInGameEquipLaneReq = "BuyInGameEquipLaneReq";
		private const string RmiName_ReselectRewardPieceReq = "ReselectRewardPieceReq";
		private const string RmiName_MiniGameHiLowStartReq = "MiniGameHiLowStartReq";
		private const string RmiName_MiniGameHiLowPlayReq = "MiniGameHiLowPlayReq";
		private const string RmiName_MiniGameHiLowEndReq = "MiniGameHiLowEndReq";
		private const string RmiName_UseItemSkillReq = "UseItemSkillReq";
		private const string RmiName_WeeklyChallengeRewardReq = "WeeklyChallengeRewardReq";
		private const string RmiName_BuyCashStepCheckReq = "BuyCashStepCheckReq";
		private const string RmiName_BuyCashStepApplyReq = "BuyCashStepApplyReq";
		private const string RmiName_GiftBoxInfoReq = "GiftBoxInfoReq";
		private const string RmiName_GiftBoxRecvReq = "GiftBoxRecvReq";
		private const string RmiName_GiftBoxPesterReq = "GiftBoxPesterReq";
		private const string RmiName_GiftBoxSendReq = "GiftBoxSendReq";
		private const string RmiName_CashShopEventInfoReq = "CashShopEventInfoReq";
		private const string RmiName_PeriodicRewardReq = "PeriodicRewardReq";
		private const string RmiName_RequestJackpotKingTopRankingReq = "RequestJackpotKingTopRankingReq";
		private const string RmiName_RequestJackpotKingSeasonInfoReq = "RequestJackpotKingSeasonInfoReq";
		private const string RmiName_JoinJackpotKingGameReq = "JoinJackpotKingGameReq";
		private const string RmiName_NotifyPlayJackpotKingGame = "NotifyPlayJackpotKingGame";
		/// <summary>
		/// Wraps the single host in a new one-element array so that both overloads reach RmiSend
		/// the same way. For RequestLogin(h, ctx, "abc", 7) the message holds 3001, then the string
		/// "abc", then the Int32 7, in that order.
		/// </summary>
		public bool RequestLogin(HostID remote, RmiContext rmiContext ,String strUserName , Int32 nToken )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestLogin) ;
			Marshaler.Write(__msg, strUserName);
			Marshaler.Write(__msg, nToken);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RequestLogin, RmiID_RequestLogin);
		}
		/// <summary>
		/// The remotes array is handed to RmiSend as given. It is not copied or checked here, so
		/// one call addresses every listed host with the same message.
		/// </summary>
		public bool RequestLogin(HostID[] remotes , RmiContext rmiContext ,String strUserName , Int32 nToken )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestLogin) ;
			Marshaler.Write(__msg, strUserName);
			Marshaler.Write(__msg, nToken);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RequestLogin, RmiID_RequestLogin);
		}
		/// <summary>
		/// Writes only ID 3002. The name is reached as Proxy.RmiName_LogoutNotify, which is the
		/// same constant the unqualified form used by other methods would reach.
		/// </summary>
		public bool LogoutNotify(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_LogoutNotify);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_LogoutNotify, RmiID_LogoutNotify);
		}
		/// <summary>
		/// Same empty message as the single-host form, sent to every host in remotes in one RmiSend
		/// call.
		/// </summary>
		public bool LogoutNotify(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_LogoutNotify);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_LogoutNotify, RmiID_LogoutNotify);
		}
		/// <summary>
		/// Five values follow ID 3003 in a fixed order: btGameType (one byte), nStageID,
		/// bIsNewJoin, bIsPrePay and i32ChallengeID. The two bools sit side by side, so swapping
		/// their writes would swap their meaning for the reader while the message length stayed the
		/// same.
		/// </summary>
		public bool JoinLaneReq(HostID remote, RmiContext rmiContext ,Byte btGameType , Int32 nStageID , bool bIsNewJoin , bool bIsPrePay , Int32 i32ChallengeID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinLaneReq) ;
			Marshaler.Write(__msg, btGameType);
			Marshaler.Write(__msg, nStageID);
			Marshaler.Write(__msg, bIsNewJoin);
			Marshaler.Write(__msg, bIsPrePay);
			Marshaler.Write(__msg, i32ChallengeID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_JoinLaneReq, RmiID_JoinLaneReq);
		}
		/// <summary>
		/// Writes the same five values in the same order as the single-host overload. The two
		/// bodies are kept in step by hand, so editing one without the other would make the two
		/// overloads send different layouts under one ID.
		/// </summary>
		public bool JoinLaneReq(HostID[] remotes , RmiContext rmiContext ,Byte btGameType , Int32 nStageID , bool bIsNewJoin , bool bIsPrePay , Int32 i32ChallengeID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinLaneReq) ;
			Marshaler.Write(__msg, btGameType);
			Marshaler.Write(__msg, nStageID);
			Marshaler.Write(__msg, bIsNewJoin);
			Marshaler.Write(__msg, bIsPrePay);
			Marshaler.Write(__msg, i32ChallengeID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_JoinLaneReq, RmiID_JoinLaneReq);
		}
		/// <summary>
		/// Only nPID follows ID 3004. It is written by Marshaler.Write as an Int32, whatever its
		/// value, including zero or a negative number.
		/// </summary>
		public bool NotifyCancelJoinLane(HostID remote, RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyCancelJoinLane) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyCancelJoinLane, RmiID_NotifyCancelJoinLane);
		}
		/// <summary>
		/// Array form of the cancel notice. The one message goes to every listed host.
		/// </summary>
		public bool NotifyCancelJoinLane(HostID[] remotes , RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyCancelJoinLane) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyCancelJoinLane, RmiID_NotifyCancelJoinLane);
		}
		/// <summary>
		/// Same layout as NotifyCancelJoinLane: one Int32 after the ID. Only 3005 versus 3004 tells
		/// a leave from a cancel.
		/// </summary>
		public bool NotifyLeaveLane(HostID remote, RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyLeaveLane) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyLeaveLane, RmiID_NotifyLeaveLane);
		}
		public bool NotifyLeaveLane(HostID[] remotes , RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyLeaveLane) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyLeaveLane, RmiID_NotifyLeaveLane);
		}
		/// <summary>
		/// ReBattleReq also carries just nPID. It is a third call with this exact layout, so the ID
		/// 3006 alone identifies it.
		/// </summary>
		public bool ReBattleReq(HostID remote, RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReBattleReq) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ReBattleReq, RmiID_ReBattleReq);
		}
		public bool ReBattleReq(HostID[] remotes , RmiContext rmiContext ,Int32 nPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReBattleReq) ;
			Marshaler.Write(__msg, nPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ReBattleReq, RmiID_ReBattleReq);
		}
		/// <summary>
		/// nPID is written before bResult. A reader taking the bool first would read the wrong
		/// bytes.
		/// </summary>
		public bool ReadyToStartAck(HostID remote, RmiContext rmiContext ,Int32 nPID , bool bResult )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReadyToStartAck) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, bResult);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ReadyToStartAck, RmiID_ReadyToStartAck);
		}
		/// <summary>
		/// Array overload with the same two values in the same order as the single-host form.
		/// </summary>
		public bool ReadyToStartAck(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , bool bResult )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReadyToStartAck) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, bResult);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ReadyToStartAck, RmiID_ReadyToStartAck);
		}
		/// <summary>
		/// Three values follow ID 3008: nPID, nItemID, then the bIsPurchase flag last.
		/// </summary>
		public bool UseItemReq(HostID remote, RmiContext rmiContext ,Int32 nPID , Int32 nItemID , bool bIsPurchase )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UseItemReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nItemID);
			Marshaler.Write(__msg, bIsPurchase);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_UseItemReq, RmiID_UseItemReq);
		}
		public bool UseItemReq(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int32 nItemID , bool bIsPurchase )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UseItemReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nItemID);
			Marshaler.Write(__msg, bIsPurchase);
			return RmiSend( remotes, rmiContext, __msg, RmiName_UseItemReq, RmiID_UseItemReq);
		}
		/// <summary>
		/// The vector is written with MelmeRen.CMyMarshaler because CBowlingVector is a project
		/// type, while the two numbers before it use Marshaler. The wire order is 3009, nPID,
		/// i16Index as an Int16 rather than an Int32, then vectorPosition.
		/// </summary>
		public bool SendBallPath(HostID remote, RmiContext rmiContext ,Int32 nPID , Int16 i16Index , MelmeRen.CBowlingVector vectorPosition )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendBallPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16Index);
			MelmeRen.CMyMarshaler.Write(__msg, vectorPosition);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_SendBallPath, RmiID_SendBallPath);
		}
		/// <summary>
		/// Keeps the same Int16 index width as the single-host form. Widening it in one overload
		/// only would break the layout shared under ID 3009.
		/// </summary>
		public bool SendBallPath(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int16 i16Index , MelmeRen.CBowlingVector vectorPosition )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendBallPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16Index);
			MelmeRen.CMyMarshaler.Write(__msg, vectorPosition);
			return RmiSend( remotes, rmiContext, __msg, RmiName_SendBallPath, RmiID_SendBallPath);
		}
		/// <summary>
		/// The whole pin list goes to CMyMarshaler in one call, so how its count and elements are
		/// laid out is decided there, not here. With three vectors the message still has exactly
		/// three parts after the ID: nPID, i16Index and the list.
		/// </summary>
		public bool SendPinPath(HostID remote, RmiContext rmiContext ,Int32 nPID , Int16 i16Index , List<MelmeRen.CBowlingVector> listPinPath )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendPinPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16Index);
			MelmeRen.CMyMarshaler.Write(__msg, listPinPath);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_SendPinPath, RmiID_SendPinPath);
		}
		/// <summary>
		/// Array overload of the pin path. The list instance is marshaled into one message that
		/// goes to all listed hosts.
		/// </summary>
		public bool SendPinPath(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int16 i16Index , List<MelmeRen.CBowlingVector> listPinPath )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendPinPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16Index);
			MelmeRen.CMyMarshaler.Write(__msg, listPinPath);
			return RmiSend( remotes, rmiContext, __msg, RmiName_SendPinPath, RmiID_SendPinPath);
		}
		/// <summary>
		/// SendScore switches marshalers mid-message: four values go through Marshaler, then
		/// listPinState goes through CMyMarshaler, then bIsGutter goes through Marshaler again. For
		/// a throw with 10 pin states, the message is ID 3011, nPID, btTurnType, btScore,
		/// btPinFallCount, the list, then the bool.
		/// </summary>
		public bool SendScore(HostID remote, RmiContext rmiContext ,Int32 nPID , Byte btTurnType , Byte btScore , Byte btPinFallCount , List<bool> listPinState , bool bIsGutter )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendScore) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, btTurnType);
			Marshaler.Write(__msg, btScore);
			Marshaler.Write(__msg, btPinFallCount);
			MelmeRen.CMyMarshaler.Write(__msg, listPinState);
			Marshaler.Write(__msg, bIsGutter);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_SendScore, RmiID_SendScore);
		}
		/// <summary>
		/// The marshaler switch must fall at the same points as in the single-host form: after the
		/// third byte and before the final bool.
		/// </summary>
		public bool SendScore(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Byte btTurnType , Byte btScore , Byte btPinFallCount , List<bool> listPinState , bool bIsGutter )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendScore) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, btTurnType);
			Marshaler.Write(__msg, btScore);
			Marshaler.Write(__msg, btPinFallCount);
			MelmeRen.CMyMarshaler.Write(__msg, listPinState);
			Marshaler.Write(__msg, bIsGutter);
			return RmiSend( remotes, rmiContext, __msg, RmiName_SendScore, RmiID_SendScore);
		}
		/// <summary>
		/// The chat text goes after nPID. As with every string here, its encoding is left to
		/// Marshaler.Write.
		/// </summary>
		public bool SendChat(HostID remote, RmiContext rmiContext ,Int32 nPID , String strMessage )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendChat) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, strMessage);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_SendChat, RmiID_SendChat);
		}
		/// <summary>
		/// The array form lets one chat message reach several hosts with a single RmiSend call.
		/// </summary>
		public bool SendChat(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , String strMessage )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendChat) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, strMessage);
			return RmiSend( remotes, rmiContext, __msg, RmiName_SendChat, RmiID_SendChat);
		}
		/// <summary>
		/// Carries no arguments: the message is the bare ID 3013.
		/// </summary>
		public bool StageUserCntReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_StageUserCntReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_StageUserCntReq, RmiID_StageUserCntReq);
		}
		public bool StageUserCntReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_StageUserCntReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_StageUserCntReq, RmiID_StageUserCntReq);
		}
		/// <summary>
		/// Also a bare-ID message, 3014. Any distinction from RequestLogin comes only from the ID,
		/// since no credentials are written.
		/// </summary>
		public bool RequestAutoTestClientLogin(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestAutoTestClientLogin);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RequestAutoTestClientLogin, RmiID_RequestAutoTestClientLogin);
		}
		public bool RequestAutoTestClientLogin(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestAutoTestClientLogin);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RequestAutoTestClientLogin, RmiID_RequestAutoTestClientLogin);
		}
		/// <summary>
		/// A single string follows ID 3015, with no player number in front of it, unlike SendChat.
		/// </summary>
		public bool SendFrameInfo_Test(HostID remote, RmiContext rmiContext ,String strFrameInfo )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendFrameInfo_Test) ;
			Marshaler.Write(__msg, strFrameInfo);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_SendFrameInfo_Test, RmiID_SendFrameInfo_Test);
		}
		public bool SendFrameInfo_Test(HostID[] remotes , RmiContext rmiContext ,String strFrameInfo )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_SendFrameInfo_Test) ;
			Marshaler.Write(__msg, strFrameInfo);
			return RmiSend( remotes, rmiContext, __msg, RmiName_SendFrameInfo_Test, RmiID_SendFrameInfo_Test);
		}
		/// <summary>
		/// Even a list of bytes goes through CMyMarshaler rather than Marshaler. Every
		/// List&lt;T&gt; argument in this class is written that way, so list handling stays in one
		/// place.
		/// </summary>
		public bool RefreshActorDataReq(HostID remote, RmiContext rmiContext ,List<Byte> listActorDataType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefreshActorDataReq) ;
			MelmeRen.CMyMarshaler.Write(__msg, listActorDataType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RefreshActorDataReq, RmiID_RefreshActorDataReq);
		}
		public bool RefreshActorDataReq(HostID[] remotes , RmiContext rmiContext ,List<Byte> listActorDataType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefreshActorDataReq) ;
			MelmeRen.CMyMarshaler.Write(__msg, listActorDataType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RefreshActorDataReq, RmiID_RefreshActorDataReq);
		}
		/// <summary>
		/// One byte, btTicketType, follows ID 3017. Its values are limited to 0 through 255 by the
		/// Byte type.
		/// </summary>
		public bool PlaySlotMachineReq(HostID remote, RmiContext rmiContext ,Byte btTicketType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_PlaySlotMachineReq) ;
			Marshaler.Write(__msg, btTicketType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_PlaySlotMachineReq, RmiID_PlaySlotMachineReq);
		}
		public bool PlaySlotMachineReq(HostID[] remotes , RmiContext rmiContext ,Byte btTicketType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_PlaySlotMachineReq) ;
			Marshaler.Write(__msg, btTicketType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_PlaySlotMachineReq, RmiID_PlaySlotMachineReq);
		}
		/// <summary>
		/// Same one-byte layout as PlaySlotMachineReq. Only 3018 versus 3017 tells the two apart.
		/// </summary>
		public bool CollectChipReq(HostID remote, RmiContext rmiContext ,Byte btCollectType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_CollectChipReq) ;
			Marshaler.Write(__msg, btCollectType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_CollectChipReq, RmiID_CollectChipReq);
		}
		public bool CollectChipReq(HostID[] remotes , RmiContext rmiContext ,Byte btCollectType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_CollectChipReq) ;
			Marshaler.Write(__msg, btCollectType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CollectChipReq, RmiID_CollectChipReq);
		}
		/// <summary>
		/// The list of ID strings is written as one CMyMarshaler value. An empty list still
		/// produces a message with the ID and that one list value.
		/// </summary>
		public bool NotifyFacebookInviteFriends(HostID remote, RmiContext rmiContext ,List<String> listFacebookUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookInviteFriends) ;
			MelmeRen.CMyMarshaler.Write(__msg, listFacebookUID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyFacebookInviteFriends, RmiID_NotifyFacebookInviteFriends);
		}
		public bool NotifyFacebookInviteFriends(HostID[] remotes , RmiContext rmiContext ,List<String> listFacebookUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookInviteFriends) ;
			MelmeRen.CMyMarshaler.Write(__msg, listFacebookUID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyFacebookInviteFriends, RmiID_NotifyFacebookInviteFriends);
		}
		/// <summary>
		/// Bare-ID message, 3020, with no arguments.
		/// </summary>
		public bool NotifyStoreRate(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyStoreRate);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_NotifyStoreRate, RmiID_NotifyStoreRate);
		}
		public bool NotifyStoreRate(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyStoreRate);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_NotifyStoreRate, RmiID_NotifyStoreRate);
		}
		/// <summary>
		/// strFacebookUID is written before strNickName. Both are strings, so swapping them would
		/// still read back as valid text, just in the wrong fields.
		/// </summary>
		public bool NotifyFacebookLogin(HostID remote, RmiContext rmiContext ,String strFacebookUID , String strNickName )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookLogin) ;
			Marshaler.Write(__msg, strFacebookUID);
			Marshaler.Write(__msg, strNickName);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyFacebookLogin, RmiID_NotifyFacebookLogin);
		}
		public bool NotifyFacebookLogin(HostID[] remotes , RmiContext rmiContext ,String strFacebookUID , String strNickName )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookLogin) ;
			Marshaler.Write(__msg, strFacebookUID);
			Marshaler.Write(__msg, strNickName);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyFacebookLogin, RmiID_NotifyFacebookLogin);
		}
		/// <summary>
		/// Bare-ID message, 3022.
		/// </summary>
		public bool NotifyFacebookLikeIt(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyFacebookLikeIt);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_NotifyFacebookLikeIt, RmiID_NotifyFacebookLikeIt);
		}
		public bool NotifyFacebookLikeIt(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyFacebookLikeIt);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_NotifyFacebookLikeIt, RmiID_NotifyFacebookLikeIt);
		}
		/// <summary>
		/// Bare-ID message, 3023. Nothing about the feed content is sent by this call.
		/// </summary>
		public bool NotifyFacebookFeedMsg(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyFacebookFeedMsg);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_NotifyFacebookFeedMsg, RmiID_NotifyFacebookFeedMsg);
		}
		public bool NotifyFacebookFeedMsg(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyFacebookFeedMsg);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_NotifyFacebookFeedMsg, RmiID_NotifyFacebookFeedMsg);
		}
		/// <summary>
		/// One byte, btAchievementType, follows ID 3024.
		/// </summary>
		public bool NotifyAchievement(HostID remote, RmiContext rmiContext ,Byte btAchievementType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyAchievement) ;
			Marshaler.Write(__msg, btAchievementType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyAchievement, RmiID_NotifyAchievement);
		}
		public bool NotifyAchievement(HostID[] remotes , RmiContext rmiContext ,Byte btAchievementType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyAchievement) ;
			Marshaler.Write(__msg, btAchievementType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyAchievement, RmiID_NotifyAchievement);
		}
		/// <summary>
		/// Same one-list-of-strings layout as NotifyFacebookInviteFriends, under 3025 instead of
		/// 3019.
		/// </summary>
		public bool RequestFriendsInfo(HostID remote, RmiContext rmiContext ,List<String> listFacebookFriends )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestFriendsInfo) ;
			MelmeRen.CMyMarshaler.Write(__msg, listFacebookFriends);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RequestFriendsInfo, RmiID_RequestFriendsInfo);
		}
		public bool RequestFriendsInfo(HostID[] remotes , RmiContext rmiContext ,List<String> listFacebookFriends )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestFriendsInfo) ;
			MelmeRen.CMyMarshaler.Write(__msg, listFacebookFriends);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RequestFriendsInfo, RmiID_RequestFriendsInfo);
		}
		/// <summary>
		/// One Int32, nFriendPID, follows ID 3026.
		/// </summary>
		public bool InviteInGameFriendReq(HostID remote, RmiContext rmiContext ,Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_InviteInGameFriendReq) ;
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_InviteInGameFriendReq, RmiID_InviteInGameFriendReq);
		}
		public bool InviteInGameFriendReq(HostID[] remotes , RmiContext rmiContext ,Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_InviteInGameFriendReq) ;
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_InviteInGameFriendReq, RmiID_InviteInGameFriendReq);
		}
		/// <summary>
		/// The string comes first, then the Int32, the reverse of the order in which many other
		/// calls here put a number before text.
		/// </summary>
		public bool AcceptInviteInGameFriendReq(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_AcceptInviteInGameFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_AcceptInviteInGameFriendReq, RmiID_AcceptInviteInGameFriendReq);
		}
		public bool AcceptInviteInGameFriendReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_AcceptInviteInGameFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_AcceptInviteInGameFriendReq, RmiID_AcceptInviteInGameFriendReq);
		}
		/// <summary>
		/// Identical layout to AcceptInviteInGameFriendReq. Only 3028 versus 3027 separates a
		/// refusal from an acceptance, so these two IDs must never be swapped.
		/// </summary>
		public bool RefuseInviteInGameFriendReq(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefuseInviteInGameFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RefuseInviteInGameFriendReq, RmiID_RefuseInviteInGameFriendReq);
		}
		public bool RefuseInviteInGameFriendReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefuseInviteInGameFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RefuseInviteInGameFriendReq, RmiID_RefuseInviteInGameFriendReq);
		}
		/// <summary>
		/// One string after ID 3029.
		/// </summary>
		public bool BlockFriendReq(HostID remote, RmiContext rmiContext ,String strFriendUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BlockFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BlockFriendReq, RmiID_BlockFriendReq);
		}
		public bool BlockFriendReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BlockFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BlockFriendReq, RmiID_BlockFriendReq);
		}
		/// <summary>
		/// Same single-string layout as BlockFriendReq. The ID, 3030, is the only difference
		/// between blocking and unblocking.
		/// </summary>
		public bool UnBlockFriendReq(HostID remote, RmiContext rmiContext ,String strFriendUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UnBlockFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_UnBlockFriendReq, RmiID_UnBlockFriendReq);
		}
		public bool UnBlockFriendReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UnBlockFriendReq) ;
			Marshaler.Write(__msg, strFriendUID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_UnBlockFriendReq, RmiID_UnBlockFriendReq);
		}
		/// <summary>
		/// Four values follow ID 3031: strFriendUID, nFriendPID, nStageID and then the
		/// bIsFriendBattle flag.
		/// </summary>
		public bool JoinFriendBattleReq(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID , Int32 nStageID , bool bIsFriendBattle )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			Marshaler.Write(__msg, nStageID);
			Marshaler.Write(__msg, bIsFriendBattle);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_JoinFriendBattleReq, RmiID_JoinFriendBattleReq);
		}
		public bool JoinFriendBattleReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nFriendPID , Int32 nStageID , bool bIsFriendBattle )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nFriendPID);
			Marshaler.Write(__msg, nStageID);
			Marshaler.Write(__msg, bIsFriendBattle);
			return RmiSend( remotes, rmiContext, __msg, RmiName_JoinFriendBattleReq, RmiID_JoinFriendBattleReq);
		}
		/// <summary>
		/// String, then Int32 stage number, after ID 3032.
		/// </summary>
		public bool NotifyCancelFriendBattle(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyCancelFriendBattle) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyCancelFriendBattle, RmiID_NotifyCancelFriendBattle);
		}
		public bool NotifyCancelFriendBattle(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyCancelFriendBattle) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyCancelFriendBattle, RmiID_NotifyCancelFriendBattle);
		}
		/// <summary>
		/// Same string-then-Int32 layout as NotifyCancelFriendBattle, told apart only by 3033.
		/// </summary>
		public bool AcceptFriendBattleReq(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_AcceptFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_AcceptFriendBattleReq, RmiID_AcceptFriendBattleReq);
		}
		public bool AcceptFriendBattleReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_AcceptFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_AcceptFriendBattleReq, RmiID_AcceptFriendBattleReq);
		}
		/// <summary>
		/// Like AcceptFriendBattleReq but with nServerID inserted between the string and nStageID.
		/// A reader built for the accept layout would take nServerID as the stage number.
		/// </summary>
		public bool RefuseFriendBattleReq(HostID remote, RmiContext rmiContext ,String strFriendUID , Int32 nServerID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefuseFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nServerID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RefuseFriendBattleReq, RmiID_RefuseFriendBattleReq);
		}
		public bool RefuseFriendBattleReq(HostID[] remotes , RmiContext rmiContext ,String strFriendUID , Int32 nServerID , Int32 nStageID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RefuseFriendBattleReq) ;
			Marshaler.Write(__msg, strFriendUID);
			Marshaler.Write(__msg, nServerID);
			Marshaler.Write(__msg, nStageID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RefuseFriendBattleReq, RmiID_RefuseFriendBattleReq);
		}
		/// <summary>
		/// Bare-ID message, 3035.
		/// </summary>
		public bool NotifyTwitterLogin(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyTwitterLogin);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_NotifyTwitterLogin, RmiID_NotifyTwitterLogin);
		}
		public bool NotifyTwitterLogin(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_NotifyTwitterLogin);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_NotifyTwitterLogin, RmiID_NotifyTwitterLogin);
		}
		/// <summary>
		/// One byte, btState, follows ID 3036.
		/// </summary>
		public bool NotifyChangeStage(HostID remote, RmiContext rmiContext ,Byte btState )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyChangeStage) ;
			Marshaler.Write(__msg, btState);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyChangeStage, RmiID_NotifyChangeStage);
		}
		public bool NotifyChangeStage(HostID[] remotes , RmiContext rmiContext ,Byte btState )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyChangeStage) ;
			Marshaler.Write(__msg, btState);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyChangeStage, RmiID_NotifyChangeStage);
		}
		/// <summary>
		/// Bare-ID message, 3037. Which friends are meant is not part of the message.
		/// </summary>
		public bool RequestOnlineFriendStageInfo(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestOnlineFriendStageInfo);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RequestOnlineFriendStageInfo, RmiID_RequestOnlineFriendStageInfo);
		}
		public bool RequestOnlineFriendStageInfo(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestOnlineFriendStageInfo);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RequestOnlineFriendStageInfo, RmiID_RequestOnlineFriendStageInfo);
		}
		/// <summary>
		/// nPID, then nBallID, after ID 3038. The Pin (3052) and Lane (3056) change calls use the
		/// same two-Int32 shape.
		/// </summary>
		public bool ChangeInGameEquipBallReq(HostID remote, RmiContext rmiContext ,Int32 nPID , Int32 nBallID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipBallReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nBallID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ChangeInGameEquipBallReq, RmiID_ChangeInGameEquipBallReq);
		}
		public bool ChangeInGameEquipBallReq(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int32 nBallID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipBallReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nBallID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ChangeInGameEquipBallReq, RmiID_ChangeInGameEquipBallReq);
		}
		/// <summary>
		/// One Int32, i32Type, follows ID 3039.
		/// </summary>
		public bool NotifyADReward(HostID remote, RmiContext rmiContext ,Int32 i32Type )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyADReward) ;
			Marshaler.Write(__msg, i32Type);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyADReward, RmiID_NotifyADReward);
		}
		public bool NotifyADReward(HostID[] remotes , RmiContext rmiContext ,Int32 i32Type )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyADReward) ;
			Marshaler.Write(__msg, i32Type);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyADReward, RmiID_NotifyADReward);
		}
		/// <summary>
		/// rankingType is an enum written by CMyMarshaler, then startIndex and endIndex by
		/// Marshaler. For indices 0 and 9 both values are written exactly as given; nothing here
		/// checks that start is below end or that either is non-negative.
		/// </summary>
		public bool RequestRankingList(HostID remote, RmiContext rmiContext ,MelmeRen.RankingType rankingType , Int32 startIndex , Int32 endIndex )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestRankingList) ;
			MelmeRen.CMyMarshaler.Write(__msg, rankingType);
			Marshaler.Write(__msg, startIndex);
			Marshaler.Write(__msg, endIndex);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_RequestRankingList, RmiID_RequestRankingList);
		}
		/// <summary>
		/// Array overload. The enum and both indices are written in the same order as the
		/// single-host form.
		/// </summary>
		public bool RequestRankingList(HostID[] remotes , RmiContext rmiContext ,MelmeRen.RankingType rankingType , Int32 startIndex , Int32 endIndex )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_RequestRankingList) ;
			MelmeRen.CMyMarshaler.Write(__msg, rankingType);
			Marshaler.Write(__msg, startIndex);
			Marshaler.Write(__msg, endIndex);
			return RmiSend( remotes, rmiContext, __msg, RmiName_RequestRankingList, RmiID_RequestRankingList);
		}
		/// <summary>
		/// One byte, btFeedType, follows ID 3041.
		/// </summary>
		public bool NotifyTwitterFeedMsg(HostID remote, RmiContext rmiContext ,Byte btFeedType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyTwitterFeedMsg) ;
			Marshaler.Write(__msg, btFeedType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyTwitterFeedMsg, RmiID_NotifyTwitterFeedMsg);
		}
		public bool NotifyTwitterFeedMsg(HostID[] remotes , RmiContext rmiContext ,Byte btFeedType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyTwitterFeedMsg) ;
			Marshaler.Write(__msg, btFeedType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyTwitterFeedMsg, RmiID_NotifyTwitterFeedMsg);
		}
		/// <summary>
		/// Bare-ID message, 3042.
		/// </summary>
		public bool RequestRankingReward(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestRankingReward);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RequestRankingReward, RmiID_RequestRankingReward);
		}
		public bool RequestRankingReward(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestRankingReward);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RequestRankingReward, RmiID_RequestRankingReward);
		}
		/// <summary>
		/// Uses CNewBowlingVector and an Int16 named i16TimeLine, where SendBallPath uses
		/// CBowlingVector and i16Index. Int16 limits the time line to -32768 through 32767.
		/// </summary>
		public bool NewSendBallPath(HostID remote, RmiContext rmiContext ,Int32 nPID , Int16 i16TimeLine , MelmeRen.CNewBowlingVector vectorPosition )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NewSendBallPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16TimeLine);
			MelmeRen.CMyMarshaler.Write(__msg, vectorPosition);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NewSendBallPath, RmiID_NewSendBallPath);
		}
		/// <summary>
		/// Array form. The same CNewBowlingVector is marshaled once and the message goes to all
		/// listed hosts.
		/// </summary>
		public bool NewSendBallPath(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int16 i16TimeLine , MelmeRen.CNewBowlingVector vectorPosition )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NewSendBallPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16TimeLine);
			MelmeRen.CMyMarshaler.Write(__msg, vectorPosition);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NewSendBallPath, RmiID_NewSendBallPath);
		}
		/// <summary>
		/// Unlike NewSendBallPath, the pin list here is still List&lt;CBowlingVector&gt;. A change
		/// to CNewBowlingVector does not affect this message.
		/// </summary>
		public bool NewSendPinPath(HostID remote, RmiContext rmiContext ,Int32 nPID , Int16 i16TimeLine , List<MelmeRen.CBowlingVector> listPinPath )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NewSendPinPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16TimeLine);
			MelmeRen.CMyMarshaler.Write(__msg, listPinPath);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NewSendPinPath, RmiID_NewSendPinPath);
		}
		public bool NewSendPinPath(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int16 i16TimeLine , List<MelmeRen.CBowlingVector> listPinPath )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NewSendPinPath) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, i16TimeLine);
			MelmeRen.CMyMarshaler.Write(__msg, listPinPath);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NewSendPinPath, RmiID_NewSendPinPath);
		}
		/// <summary>
		/// Two Int32 values follow ID 3045: i32SectionID first, then i32AutoCount.
		/// </summary>
		public bool ReqeuestRouletteStart(HostID remote, RmiContext rmiContext ,Int32 i32SectionID , Int32 i32AutoCount )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReqeuestRouletteStart) ;
			Marshaler.Write(__msg, i32SectionID);
			Marshaler.Write(__msg, i32AutoCount);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ReqeuestRouletteStart, RmiID_ReqeuestRouletteStart);
		}
		public bool ReqeuestRouletteStart(HostID[] remotes , RmiContext rmiContext ,Int32 i32SectionID , Int32 i32AutoCount )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReqeuestRouletteStart) ;
			Marshaler.Write(__msg, i32SectionID);
			Marshaler.Write(__msg, i32AutoCount);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ReqeuestRouletteStart, RmiID_ReqeuestRouletteStart);
		}
		/// <summary>
		/// Only the ball number follows ID 3046. There is no direct-buy flag, unlike the Pin and
		/// Lane buy calls.
		/// </summary>
		public bool BuyInGameEquipBallReq(HostID remote, RmiContext rmiContext ,Int32 i32BallID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipBallReq) ;
			Marshaler.Write(__msg, i32BallID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BuyInGameEquipBallReq, RmiID_BuyInGameEquipBallReq);
		}
		public bool BuyInGameEquipBallReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32BallID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipBallReq) ;
			Marshaler.Write(__msg, i32BallID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BuyInGameEquipBallReq, RmiID_BuyInGameEquipBallReq);
		}
		/// <summary>
		/// One Int32, i32BoxItemID, follows ID 3047.
		/// </summary>
		public bool NotifyPickupQuestionBox(HostID remote, RmiContext rmiContext ,Int32 i32BoxItemID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyPickupQuestionBox) ;
			Marshaler.Write(__msg, i32BoxItemID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyPickupQuestionBox, RmiID_NotifyPickupQuestionBox);
		}
		public bool NotifyPickupQuestionBox(HostID[] remotes , RmiContext rmiContext ,Int32 i32BoxItemID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyPickupQuestionBox) ;
			Marshaler.Write(__msg, i32BoxItemID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyPickupQuestionBox, RmiID_NotifyPickupQuestionBox);
		}
		/// <summary>
		/// Bare-ID message, 3048.
		/// </summary>
		public bool StartRound(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_StartRound);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_StartRound, RmiID_StartRound);
		}
		public bool StartRound(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_StartRound);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_StartRound, RmiID_StartRound);
		}
		/// <summary>
		/// One string, strName, follows ID 3049.
		/// </summary>
		public bool ReqeuestSearchPlayer(HostID remote, RmiContext rmiContext ,String strName )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReqeuestSearchPlayer) ;
			Marshaler.Write(__msg, strName);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ReqeuestSearchPlayer, RmiID_ReqeuestSearchPlayer);
		}
		public bool ReqeuestSearchPlayer(HostID[] remotes , RmiContext rmiContext ,String strName )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReqeuestSearchPlayer) ;
			Marshaler.Write(__msg, strName);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ReqeuestSearchPlayer, RmiID_ReqeuestSearchPlayer);
		}
		/// <summary>
		/// The user numbers go in as one List&lt;Int32&gt; through CMyMarshaler. A list of any
		/// length, including zero, is still a single value after the ID.
		/// </summary>
		public bool UserPingReq(HostID remote, RmiContext rmiContext ,List<Int32> listUser )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UserPingReq) ;
			MelmeRen.CMyMarshaler.Write(__msg, listUser);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_UserPingReq, RmiID_UserPingReq);
		}
		public bool UserPingReq(HostID[] remotes , RmiContext rmiContext ,List<Int32> listUser )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UserPingReq) ;
			MelmeRen.CMyMarshaler.Write(__msg, listUser);
			return RmiSend( remotes, rmiContext, __msg, RmiName_UserPingReq, RmiID_UserPingReq);
		}
		/// <summary>
		/// Bare-ID message, 3051. Which frame is meant is not written here.
		/// </summary>
		public bool RollBackFrameReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RollBackFrameReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RollBackFrameReq, RmiID_RollBackFrameReq);
		}
		public bool RollBackFrameReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RollBackFrameReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RollBackFrameReq, RmiID_RollBackFrameReq);
		}
		/// <summary>
		/// Same two-Int32 layout as ChangeInGameEquipBallReq: nPID then nPinID.
		/// </summary>
		public bool ChangeInGameEquipPinReq(HostID remote, RmiContext rmiContext ,Int32 nPID , Int32 nPinID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipPinReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nPinID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ChangeInGameEquipPinReq, RmiID_ChangeInGameEquipPinReq);
		}
		public bool ChangeInGameEquipPinReq(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int32 nPinID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipPinReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nPinID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ChangeInGameEquipPinReq, RmiID_ChangeInGameEquipPinReq);
		}
		/// <summary>
		/// Pin number, then the bDirectBuy flag, after ID 3053.
		/// </summary>
		public bool BuyInGameEquipPinReq(HostID remote, RmiContext rmiContext ,Int32 i32PinID , bool bDirectBuy )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipPinReq) ;
			Marshaler.Write(__msg, i32PinID);
			Marshaler.Write(__msg, bDirectBuy);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BuyInGameEquipPinReq, RmiID_BuyInGameEquipPinReq);
		}
		public bool BuyInGameEquipPinReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32PinID , bool bDirectBuy )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipPinReq) ;
			Marshaler.Write(__msg, i32PinID);
			Marshaler.Write(__msg, bDirectBuy);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BuyInGameEquipPinReq, RmiID_BuyInGameEquipPinReq);
		}
		/// <summary>
		/// The one string argument is named FacebookUID as it stands and is written right after ID
		/// 3054.
		/// </summary>
		public bool NotifyFacebookInviteQuiescenceFriends(HostID remote, RmiContext rmiContext ,String FacebookUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookInviteQuiescenceFriends) ;
			Marshaler.Write(__msg, FacebookUID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyFacebookInviteQuiescenceFriends, RmiID_NotifyFacebookInviteQuiescenceFriends);
		}
		public bool NotifyFacebookInviteQuiescenceFriends(HostID[] remotes , RmiContext rmiContext ,String FacebookUID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyFacebookInviteQuiescenceFriends) ;
			Marshaler.Write(__msg, FacebookUID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyFacebookInviteQuiescenceFriends, RmiID_NotifyFacebookInviteQuiescenceFriends);
		}
		/// <summary>
		/// btOptionType (one byte) comes before strValue. The value travels as a string whatever
		/// the option type.
		/// </summary>
		public bool ChangeActorOption(HostID remote, RmiContext rmiContext ,Byte btOptionType , String strValue )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeActorOption) ;
			Marshaler.Write(__msg, btOptionType);
			Marshaler.Write(__msg, strValue);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ChangeActorOption, RmiID_ChangeActorOption);
		}
		public bool ChangeActorOption(HostID[] remotes , RmiContext rmiContext ,Byte btOptionType , String strValue )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeActorOption) ;
			Marshaler.Write(__msg, btOptionType);
			Marshaler.Write(__msg, strValue);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ChangeActorOption, RmiID_ChangeActorOption);
		}
		/// <summary>
		/// nPID, then nLaneID. This is the third call with the two-Int32 equip-change layout,
		/// alongside 3038 and 3052.
		/// </summary>
		public bool ChangeInGameEquipLaneReq(HostID remote, RmiContext rmiContext ,Int32 nPID , Int32 nLaneID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipLaneReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nLaneID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ChangeInGameEquipLaneReq, RmiID_ChangeInGameEquipLaneReq);
		}
		public bool ChangeInGameEquipLaneReq(HostID[] remotes , RmiContext rmiContext ,Int32 nPID , Int32 nLaneID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ChangeInGameEquipLaneReq) ;
			Marshaler.Write(__msg, nPID);
			Marshaler.Write(__msg, nLaneID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ChangeInGameEquipLaneReq, RmiID_ChangeInGameEquipLaneReq);
		}
		/// <summary>
		/// Same Int32-plus-bool layout as BuyInGameEquipPinReq, told apart only by 3057 versus
		/// 3053.
		/// </summary>
		public bool BuyInGameEquipLaneReq(HostID remote, RmiContext rmiContext ,Int32 i32LaneID , bool bDirectBuy )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipLaneReq) ;
			Marshaler.Write(__msg, i32LaneID);
			Marshaler.Write(__msg, bDirectBuy);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BuyInGameEquipLaneReq, RmiID_BuyInGameEquipLaneReq);
		}
		public bool BuyInGameEquipLaneReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32LaneID , bool bDirectBuy )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyInGameEquipLaneReq) ;
			Marshaler.Write(__msg, i32LaneID);
			Marshaler.Write(__msg, bDirectBuy);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BuyInGameEquipLaneReq, RmiID_BuyInGameEquipLaneReq);
		}
		/// <summary>
		/// Three values follow ID 3058: two Int32 values, then btReselectCnt as one byte, so the
		/// count cannot exceed 255.
		/// </summary>
		public bool ReselectRewardPieceReq(HostID remote, RmiContext rmiContext ,Int32 i32StageID , Int32 i32EquipID , Byte btReselectCnt )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReselectRewardPieceReq) ;
			Marshaler.Write(__msg, i32StageID);
			Marshaler.Write(__msg, i32EquipID);
			Marshaler.Write(__msg, btReselectCnt);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_ReselectRewardPieceReq, RmiID_ReselectRewardPieceReq);
		}
		public bool ReselectRewardPieceReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32StageID , Int32 i32EquipID , Byte btReselectCnt )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_ReselectRewardPieceReq) ;
			Marshaler.Write(__msg, i32StageID);
			Marshaler.Write(__msg, i32EquipID);
			Marshaler.Write(__msg, btReselectCnt);
			return RmiSend( remotes, rmiContext, __msg, RmiName_ReselectRewardPieceReq, RmiID_ReselectRewardPieceReq);
		}
		/// <summary>
		/// One byte after ID 3059. Start, play and end (3059 to 3061) are separate messages, and
		/// this class keeps no state, so it does not enforce their order.
		/// </summary>
		public bool MiniGameHiLowStartReq(HostID remote, RmiContext rmiContext ,Byte btSectionID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_MiniGameHiLowStartReq) ;
			Marshaler.Write(__msg, btSectionID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_MiniGameHiLowStartReq, RmiID_MiniGameHiLowStartReq);
		}
		public bool MiniGameHiLowStartReq(HostID[] remotes , RmiContext rmiContext ,Byte btSectionID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_MiniGameHiLowStartReq) ;
			Marshaler.Write(__msg, btSectionID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_MiniGameHiLowStartReq, RmiID_MiniGameHiLowStartReq);
		}
		/// <summary>
		/// One byte, btChoiceRule, follows ID 3060.
		/// </summary>
		public bool MiniGameHiLowPlayReq(HostID remote, RmiContext rmiContext ,Byte btChoiceRule )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_MiniGameHiLowPlayReq) ;
			Marshaler.Write(__msg, btChoiceRule);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_MiniGameHiLowPlayReq, RmiID_MiniGameHiLowPlayReq);
		}
		public bool MiniGameHiLowPlayReq(HostID[] remotes , RmiContext rmiContext ,Byte btChoiceRule )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_MiniGameHiLowPlayReq) ;
			Marshaler.Write(__msg, btChoiceRule);
			return RmiSend( remotes, rmiContext, __msg, RmiName_MiniGameHiLowPlayReq, RmiID_MiniGameHiLowPlayReq);
		}
		/// <summary>
		/// Bare-ID message, 3061.
		/// </summary>
		public bool MiniGameHiLowEndReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_MiniGameHiLowEndReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_MiniGameHiLowEndReq, RmiID_MiniGameHiLowEndReq);
		}
		public bool MiniGameHiLowEndReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_MiniGameHiLowEndReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_MiniGameHiLowEndReq, RmiID_MiniGameHiLowEndReq);
		}
		/// <summary>
		/// i32ItemID, then i32EffectID, after ID 3062.
		/// </summary>
		public bool UseItemSkillReq(HostID remote, RmiContext rmiContext ,Int32 i32ItemID , Int32 i32EffectID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UseItemSkillReq) ;
			Marshaler.Write(__msg, i32ItemID);
			Marshaler.Write(__msg, i32EffectID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_UseItemSkillReq, RmiID_UseItemSkillReq);
		}
		public bool UseItemSkillReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32ItemID , Int32 i32EffectID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_UseItemSkillReq) ;
			Marshaler.Write(__msg, i32ItemID);
			Marshaler.Write(__msg, i32EffectID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_UseItemSkillReq, RmiID_UseItemSkillReq);
		}
		/// <summary>
		/// One Int32, i32ChallengeID, follows ID 3063.
		/// </summary>
		public bool WeeklyChallengeRewardReq(HostID remote, RmiContext rmiContext ,Int32 i32ChallengeID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_WeeklyChallengeRewardReq) ;
			Marshaler.Write(__msg, i32ChallengeID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_WeeklyChallengeRewardReq, RmiID_WeeklyChallengeRewardReq);
		}
		public bool WeeklyChallengeRewardReq(HostID[] remotes , RmiContext rmiContext ,Int32 i32ChallengeID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_WeeklyChallengeRewardReq) ;
			Marshaler.Write(__msg, i32ChallengeID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_WeeklyChallengeRewardReq, RmiID_WeeklyChallengeRewardReq);
		}
		/// <summary>
		/// strToUID, then i32ProductID. BuyCashStepApplyReq starts with these same two values in
		/// the same order.
		/// </summary>
		public bool BuyCashStepCheckReq(HostID remote, RmiContext rmiContext ,String strToUID , Int32 i32ProductID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyCashStepCheckReq) ;
			Marshaler.Write(__msg, strToUID);
			Marshaler.Write(__msg, i32ProductID);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BuyCashStepCheckReq, RmiID_BuyCashStepCheckReq);
		}
		public bool BuyCashStepCheckReq(HostID[] remotes , RmiContext rmiContext ,String strToUID , Int32 i32ProductID )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyCashStepCheckReq) ;
			Marshaler.Write(__msg, strToUID);
			Marshaler.Write(__msg, i32ProductID);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BuyCashStepCheckReq, RmiID_BuyCashStepCheckReq);
		}
		/// <summary>
		/// Five values follow ID 3065: the two from the check call, then btStoreType as a byte,
		/// then strPurchaseToken and strPurchaseInfo as strings. The two trailing strings share a
		/// type, so their order is held only by this write sequence.
		/// </summary>
		public bool BuyCashStepApplyReq(HostID remote, RmiContext rmiContext ,String strToUID , Int32 i32ProductID , Byte btStoreType , String strPurchaseToken , String strPurchaseInfo )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyCashStepApplyReq) ;
			Marshaler.Write(__msg, strToUID);
			Marshaler.Write(__msg, i32ProductID);
			Marshaler.Write(__msg, btStoreType);
			Marshaler.Write(__msg, strPurchaseToken);
			Marshaler.Write(__msg, strPurchaseInfo);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_BuyCashStepApplyReq, RmiID_BuyCashStepApplyReq);
		}
		/// <summary>
		/// The array form writes all five values in the same order. A caller that sends to several
		/// hosts sends the same token text to each.
		/// </summary>
		public bool BuyCashStepApplyReq(HostID[] remotes , RmiContext rmiContext ,String strToUID , Int32 i32ProductID , Byte btStoreType , String strPurchaseToken , String strPurchaseInfo )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_BuyCashStepApplyReq) ;
			Marshaler.Write(__msg, strToUID);
			Marshaler.Write(__msg, i32ProductID);
			Marshaler.Write(__msg, btStoreType);
			Marshaler.Write(__msg, strPurchaseToken);
			Marshaler.Write(__msg, strPurchaseInfo);
			return RmiSend( remotes, rmiContext, __msg, RmiName_BuyCashStepApplyReq, RmiID_BuyCashStepApplyReq);
		}
		/// <summary>
		/// Bare-ID message, 3066.
		/// </summary>
		public bool GiftBoxInfoReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_GiftBoxInfoReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_GiftBoxInfoReq, RmiID_GiftBoxInfoReq);
		}
		public bool GiftBoxInfoReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_GiftBoxInfoReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_GiftBoxInfoReq, RmiID_GiftBoxInfoReq);
		}
		/// <summary>
		/// The gift index is a long, so it goes out as a 64-bit value. It is the only 64-bit
		/// argument in this class.
		/// </summary>
		public bool GiftBoxRecvReq(HostID remote, RmiContext rmiContext ,long i64GiftIDX )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxRecvReq) ;
			Marshaler.Write(__msg, i64GiftIDX);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_GiftBoxRecvReq, RmiID_GiftBoxRecvReq);
		}
		public bool GiftBoxRecvReq(HostID[] remotes , RmiContext rmiContext ,long i64GiftIDX )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxRecvReq) ;
			Marshaler.Write(__msg, i64GiftIDX);
			return RmiSend( remotes, rmiContext, __msg, RmiName_GiftBoxRecvReq, RmiID_GiftBoxRecvReq);
		}
		/// <summary>
		/// strTargetUID goes through Marshaler, and then the RewardType enum goes through
		/// CMyMarshaler.
		/// </summary>
		public bool GiftBoxPesterReq(HostID remote, RmiContext rmiContext ,String strTargetUID , MelmeRen.RewardType rewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxPesterReq) ;
			Marshaler.Write(__msg, strTargetUID);
			MelmeRen.CMyMarshaler.Write(__msg, rewardType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_GiftBoxPesterReq, RmiID_GiftBoxPesterReq);
		}
		public bool GiftBoxPesterReq(HostID[] remotes , RmiContext rmiContext ,String strTargetUID , MelmeRen.RewardType rewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxPesterReq) ;
			Marshaler.Write(__msg, strTargetUID);
			MelmeRen.CMyMarshaler.Write(__msg, rewardType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_GiftBoxPesterReq, RmiID_GiftBoxPesterReq);
		}
		/// <summary>
		/// Same string-then-RewardType layout as GiftBoxPesterReq, told apart only by 3069 versus
		/// 3068.
		/// </summary>
		public bool GiftBoxSendReq(HostID remote, RmiContext rmiContext ,String strRecvUID , MelmeRen.RewardType rewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxSendReq) ;
			Marshaler.Write(__msg, strRecvUID);
			MelmeRen.CMyMarshaler.Write(__msg, rewardType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_GiftBoxSendReq, RmiID_GiftBoxSendReq);
		}
		public bool GiftBoxSendReq(HostID[] remotes , RmiContext rmiContext ,String strRecvUID , MelmeRen.RewardType rewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_GiftBoxSendReq) ;
			Marshaler.Write(__msg, strRecvUID);
			MelmeRen.CMyMarshaler.Write(__msg, rewardType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_GiftBoxSendReq, RmiID_GiftBoxSendReq);
		}
		/// <summary>
		/// Bare-ID message, 3070.
		/// </summary>
		public bool CashShopEventInfoReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_CashShopEventInfoReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_CashShopEventInfoReq, RmiID_CashShopEventInfoReq);
		}
		public bool CashShopEventInfoReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_CashShopEventInfoReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_CashShopEventInfoReq, RmiID_CashShopEventInfoReq);
		}
		/// <summary>
		/// One byte, btPeriodicRewardType, follows ID 3071.
		/// </summary>
		public bool PeriodicRewardReq(HostID remote, RmiContext rmiContext ,Byte btPeriodicRewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_PeriodicRewardReq) ;
			Marshaler.Write(__msg, btPeriodicRewardType);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_PeriodicRewardReq, RmiID_PeriodicRewardReq);
		}
		public bool PeriodicRewardReq(HostID[] remotes , RmiContext rmiContext ,Byte btPeriodicRewardType )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_PeriodicRewardReq) ;
			Marshaler.Write(__msg, btPeriodicRewardType);
			return RmiSend( remotes, rmiContext, __msg, RmiName_PeriodicRewardReq, RmiID_PeriodicRewardReq);
		}
		/// <summary>
		/// Bare-ID message, 3072.
		/// </summary>
		public bool RequestJackpotKingTopRankingReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestJackpotKingTopRankingReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RequestJackpotKingTopRankingReq, RmiID_RequestJackpotKingTopRankingReq);
		}
		public bool RequestJackpotKingTopRankingReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestJackpotKingTopRankingReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RequestJackpotKingTopRankingReq, RmiID_RequestJackpotKingTopRankingReq);
		}
		/// <summary>
		/// Bare-ID message, 3073. It has the same empty layout as 3072 and differs only in ID.
		/// </summary>
		public bool RequestJackpotKingSeasonInfoReq(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestJackpotKingSeasonInfoReq);
			return RmiSend( new HostID[]{remote}, rmiContext, __msg, Proxy.RmiName_RequestJackpotKingSeasonInfoReq, RmiID_RequestJackpotKingSeasonInfoReq);
		}
		public bool RequestJackpotKingSeasonInfoReq(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.Write(RmiID_RequestJackpotKingSeasonInfoReq);
			return RmiSend( remotes, rmiContext, __msg, Proxy.RmiName_RequestJackpotKingSeasonInfoReq, RmiID_RequestJackpotKingSeasonInfoReq);
		}
		/// <summary>
		/// One bool, bFreeForVideoAD, follows ID 3074.
		/// </summary>
		public bool JoinJackpotKingGameReq(HostID remote, RmiContext rmiContext ,bool bFreeForVideoAD )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinJackpotKingGameReq) ;
			Marshaler.Write(__msg, bFreeForVideoAD);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_JoinJackpotKingGameReq, RmiID_JoinJackpotKingGameReq);
		}
		public bool JoinJackpotKingGameReq(HostID[] remotes , RmiContext rmiContext ,bool bFreeForVideoAD )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_JoinJackpotKingGameReq) ;
			Marshaler.Write(__msg, bFreeForVideoAD);
			return RmiSend( remotes, rmiContext, __msg, RmiName_JoinJackpotKingGameReq, RmiID_JoinJackpotKingGameReq);
		}
		/// <summary>
		/// One byte, btFallPinCnt, follows ID 3075. The Byte type allows 0 through 255, and no
		/// narrower range is checked here.
		/// </summary>
		public bool NotifyPlayJackpotKingGame(HostID remote, RmiContext rmiContext ,Byte btFallPinCnt )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyPlayJackpotKingGame) ;
			Marshaler.Write(__msg, btFallPinCnt);
			return RmiSend( new HostID[] {remote}, rmiContext, __msg, RmiName_NotifyPlayJackpotKingGame, RmiID_NotifyPlayJackpotKingGame);
		}
		public bool NotifyPlayJackpotKingGame(HostID[] remotes , RmiContext rmiContext ,Byte btFallPinCnt )
		{
			Message __msg = new Message() ;
			__msg.Write(RmiID_NotifyPlayJackpotKingGame) ;
			Marshaler.Write(__msg, btFallPinCnt);
			return RmiSend( remotes, rmiContext, __msg, RmiName_NotifyPlayJackpotKingGame, RmiID_NotifyPlayJackpotKingGame);
		}

		/// <summary>
		/// Returns the list held by Common rather than one built from the RmiID fields above. The
		/// IDs this class writes and the list it reports are therefore kept in two separate places.
		/// </summary>
		public override RmiID[] GetRmiIDList() {
			return Common.RmiIDList;
		}
	}
}
