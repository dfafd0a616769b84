/*
 * Packs each outgoing remote call into a serialized message and hands it to RmiSend from the Proud
 * library's RmiProxy base class. There is one method pair per call type, each with a fixed numeric
 * ID from 4001 to 4101. Every send method follows the same path: create a Message, write the RmiID
 * first, write each argument in parameter order, then pass the targets, the caller's RmiContext,
 * the message, a name constant and the ID to RmiSend. Of each pair, one overload wraps a single
 * HostID into a one-element array, and the other passes a caller-supplied HostID array straight
 * through. The class keeps only constant fields, so no call depends on an earlier one.
 * GetRmiIDList overrides the base method by returning Common.RmiIDList.
 */
namespace BowlingKingGS2C
{
	using System;
	using System.Collections.Generic;
	using Nettention.Proud;
	using MelmeRen;

    /// <summary>
    /// Derives from RmiProxy to use its RmiSend and to override GetRmiIDList. The reading side has
    /// to take each message's fields in the same order as they are written here. Reordering, adding
    /// or removing a Write call therefore changes the wire layout of that call type for both
    /// overloads at once, and the two overloads of a pair must be edited together.
    /// </summary>
    public class Proxy : RmiProxy
    {
        /// <summary>
        /// Each RmiName constant holds the method's own name and is passed to RmiSend together with
        /// the numeric ID of the matching method pair. Changing a string alters only the name
        /// handed to RmiSend, not the ID written into the message.
        /// </summary>
        private const string RmiName_RequestLoginAck = "RequestLoginAck";
        private const string RmiName_First = "RequestLoginAck";
        private const string RmiName_NotifySendChat = "NotifySendChat";
        private const string RmiName_JoinLaneAck = "JoinLaneAck";
        private const string RmiName_ReadyToStartReq = "ReadyToStartReq";
        private const string RmiName_NotifyStartGame = "NotifyStartGame";
        private const string RmiName_NotifyExpiredReadyTime = "NotifyExpiredReadyTime";
        private const string RmiName_NotifyExpiredStartAckTime = "NotifyExpiredStartAckTime";
        private const string RmiName_NotifyPlayerLeave = "NotifyPlayerLeave";
        private const string RmiName_NotifyExpiredRemainTime = "NotifyExpiredRemainTime";
        private const string RmiName_ReBattleAck = "ReBattleAck";
        private const string RmiName_NotifyExpiredReBattleWaittingTime = "NotifyExpiredReBattleWaittingTime";
        private const string RmiName_UseItemAck = "UseItemAck";
        private const string RmiName_NotifyBallPath = "NotifyBallPath";
        private const string RmiName_NotifyPinPath = "NotifyPinPath";
        private const string RmiName_NotifyPlayResult = "NotifyPlayResult";
        private const string RmiName_NotifyNextPlayer = "NotifyNextPlayer";
        private const string RmiName_NotifyGameResult = "NotifyGameResult";
        private const string RmiName_NotifyChangeChip = "NotifyChangeChip";
        private const string RmiName_NotifyChangeGold = "NotifyChangeGold";
        private const string RmiName_NotifyChangeExp = "NotifyChangeExp";
        private const string RmiName_NotifyLevelUp = "NotifyLevelUp";
        private const string RmiName_NotifyChangeTicket = "NotifyChangeTicket";
        private const string RmiName_NotifyChangeLadderPoint = "NotifyChangeLadderPoint";
        private const string RmiName_NotifyChangeGrade = "NotifyChangeGrade";
        private const string RmiName_StageUserCntAck = "StageUserCntAck";
        private const string RmiName_NotifyBinaryBallPath = "NotifyBinaryBallPath";
        private const string RmiName_NotifyBinaryPinPath = "NotifyBinaryPinPath";
        private const string RmiName_RefreshActorDataAck = "RefreshActorDataAck";
        private const string RmiName_PlaySlotMachineAck = "PlaySlotMachineAck";
        private const string RmiName_CollectChipAck = "CollectChipAck";
        private const string RmiName_NotifyPayReward = "NotifyPayReward";
        private const string RmiName_NotifyAchievementComplete = "NotifyAchievementComplete";
        private const string RmiName_SendFriendsInfo = "SendFriendsInfo";
        private const string RmiName_NotifyOnlineFriends = "NotifyOnlineFriends";
        private const string RmiName_NotifyChangeFriendOnlineState = "NotifyChangeFriendOnlineState";
        private const string RmiName_InviteInGameFriendAck = "InviteInGameFriendAck";
        private const string RmiName_AcceptInviteInGameFriendAck = "AcceptInviteInGameFriendAck";
        private const string RmiName_RefuseInviteInGameFriendAck = "RefuseInviteInGameFriendAck";
        private const string RmiName_BlockFriendAck = "BlockFriendAck";
        private const string RmiName_UnBlockFriendAck = "UnBlockFriendAck";
        private const string RmiName_JoinFriendBattleAck = "JoinFriendBattleAck";
        private const string RmiName_NotifyReceiveFriendBattle = "NotifyReceiveFriendBattle";
        private const string RmiName_AcceptFriendBattleAck = "AcceptFriendBattleAck";
        private const string RmiName_RefuseFriendBattleAck = "RefuseFriendBattleAck";
        private const string RmiName_NotifyRefuseFriendBattle = "NotifyRefuseFriendBattle";
        private const string RmiName_NotifyExpiredFriendBattleWaittingTime = "NotifyExpiredFriendBattleWaittingTime";
        private const string RmiName_NotifyCancelFriendBattleByRequester = "NotifyCancelFriendBattleByRequester";
        private const string RmiName_ChangeInGameEquipBallAck = "ChangeInGameEquipBallAck";
        private const string RmiName_NotifyRankingSeasonInfoAck = "NotifyRankingSeasonInfoAck";
        private const string RmiName_NotifyPlayerRankingInfoAck = "NotifyPlayerRankingInfoAck";
        private const string RmiName_NotifyRankingList = "NotifyRankingList";
        private const string RmiName_NotifyPlayerRankingHistoryAck = "NotifyPlayerRankingHistoryAck";
        private const string RmiName_NotifyPayPeriodicReward = "NotifyPayPeriodicReward";
        private const string RmiName_NotifyNewBallPath = "NotifyNewBallPath";
        private const string RmiName_NotifyNewPinPath = "NotifyNewPinPath";
        private const string RmiName_NotifyBinaryRoundPath = "NotifyBinaryRoundPath";
        private const string RmiName_NotifyMoveGameServer = "NotifyMoveGameServer";
        private const string RmiName_NotifyRoulette = "NotifyRoulette";
        private const string RmiName_NotifySingleStagePlayInfo = "NotifySingleStagePlayInfo";
        private const string RmiName_BuyInGameEquipBallAck = "BuyInGameEquipBallAck";
        private const string RmiName_NotifyChangeConsumeItem = "NotifyChangeConsumeItem";
        private const string RmiName_NotifySystemPopUp = "NotifySystemPopUp";
        private const string RmiName_NotifySearchPlayer = "NotifySearchPlayer";
        private const string RmiName_UserPingAck = "UserPingAck";
        private const string RmiName_RollBackFrameAck = "RollBackFrameAck";
        private const string RmiName_ChangeInGameEquipPinAck = "ChangeInGameEquipPinAck";
        private const string RmiName_BuyInGameEquipPinAck = "BuyInGameEquipPinAck";
        private const string RmiName_NotifyMissionProgress = "NotifyMissionProgress";
        private const string RmiName_ChangeInGameEquipLaneAck = "ChangeInGameEquipLaneAck";
        private const string RmiName_BuyInGameEquipLaneAck = "BuyInGameEquipLaneAck";
        private const string RmiName_RewardPinPieceAck = "RewardPinPieceAck";
        private const string RmiName_RewardLanePieceAck = "RewardLanePieceAck";
        private const string RmiName_NotifyChangeDiamond = "NotifyChangeDiamond";
        private const string RmiName_MiniGameHiLowStartAck = "MiniGameHiLowStartAck";
        private const string RmiName_MiniGameHiLowPlayAck = "MiniGameHiLowPlayAck";
        private const string RmiName_NotifyMiniGameHiLowRewardAck = "NotifyMiniGameHiLowRewardAck";
        private const string RmiName_NotifyUseItemSkillAck = "NotifyUseItemSkillAck";
        private const string RmiName_NotifyChangeStaminaAck = "NotifyChangeStaminaAck";
        private const string RmiName_NotifyWeeklyChallengeInfo = "NotifyWeeklyChallengeInfo";
        private const string RmiName_NotifyWeeklyChallengeState = "NotifyWeeklyChallengeState";
        private const string RmiName_NotifyWeeklyChallengeReward = "NotifyWeeklyChallengeReward";
        private const string RmiName_NotifyWeeklyChallengeJoinWait = "NotifyWeeklyChallengeJoinWait";
        private const string RmiName_BuyCashStepCheckAck = "BuyCashStepCheckAck";
        private const string RmiName_BuyCashStepApplyAck = "BuyCashStepApplyAck";
        private const string RmiName_NotifyGiftBoxAck = "NotifyGiftBoxAck";
        private const string RmiName_NotifyInsertGift = "NotifyInsertGift";
        private const string RmiName_GiftBoxRecvAck = "GiftBoxRecvAck";
        private const string RmiName_GiftBoxSendAck = "GiftBoxSendAck";
        private const string RmiName_GiftBoxPesterAck = "GiftBoxPesterAck";
        private const string RmiName_NotifyChangeExpireTimeAck = "NotifyChangeExpireTimeAck";
        private const string RmiName_NotifyWeeklyChallengeFriendState = "NotifyWeeklyChallengeFriendState";
        private const string RmiName_CashShopEventInfoAck = "CashShopEventInfoAck";
        private const string RmiName_NotifyFacebookInviteFriendResult = "NotifyFacebookInviteFriendResult";
        private const string RmiName_RequestJackpotKingTopRankingAck = "RequestJackpotKingTopRankingAck";
        private const string RmiName_RequestJackpotKingSeasonInfoAck = "RequestJackpotKingSeasonInfoAck";
        private const string RmiName_JoinJackpotKingGameAck = "JoinJackpotKingGameAck";
        private const string RmiName_NotifyNextPlayJackpotKingGame = "NotifyNextPlayJackpotKingGame";
        private const string RmiName_NotifyEndJackpotKingGame = "NotifyEndJackpotKingGame";
        private const string RmiName_NotifyJackpotKingEntityRecord = "NotifyJackpotKingEntityRecord";
        private const string RmiName_NotifyStartJackpotKingSeason = "NotifyStartJackpotKingSeason";
        private const string RmiName_NotifyEndJackpotKingSeason = "NotifyEndJackpotKingSeason";

        /// <summary>
        /// Sends the login answer to one host. After ID 4001 it writes the result flag, the
        /// caller's CActorInfo, the list of achievements in progress and the server time, in that
        /// order. The remote is wrapped in a new array so that the single-host and multi-host
        /// overloads share one RmiSend path.
        /// </summary>
        public bool RequestLoginAck(HostID remote, RmiContext rmiContext, bool bResult, CActorInfo MyCharInfo, List<CAchievementInProgress> listAchievementInProgress, DateTime serverTime)
        {
            // A fresh Message is created on each call, so two sends never write into the same
            // message object.
            Message __msg = new Message();
            // The ID is a fixed number cast to RmiID. It has to match the multi-host overload
            // below and differ from every other call type in this class, or two calls would be
            // tagged alike.
            RmiID __rmiID = (RmiID)4001;
            // The ID is written before any argument, so it is the first value in the payload,
            // ahead of the bool result.
            __msg.Write(__rmiID);
            // Plain values such as this bool go through the library Marshaler. The actor info, the
            // list and the DateTime that follow go through CMyMarshaler.
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, MyCharInfo);
            CMyMarshaler.Write(__msg, listAchievementInProgress);
            CMyMarshaler.Write(__msg, serverTime);
            // RmiSend takes an array of targets, so the single remote is copied into a one-element
            // array; the HostID[] overload skips this step.
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            // Returns whatever RmiSend returns; this method adds no check of its own on the
            // arguments or on that result.
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLoginAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RequestLoginAck. It uses the same ID 4001 and the same four fields in
        /// the same order, but hands the caller's HostID array to RmiSend unchanged instead of
        /// building one.
        /// </summary>
        public bool RequestLoginAck(HostID[] remotes, RmiContext rmiContext, bool bResult, CActorInfo MyCharInfo, List<CAchievementInProgress> listAchievementInProgress, DateTime serverTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4001;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, MyCharInfo);
            CMyMarshaler.Write(__msg, listAchievementInProgress);
            CMyMarshaler.Write(__msg, serverTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLoginAck, __rmiID);
        }

        /// <summary>
        /// Sends a chat notice to one host. After ID 4002 it writes the int user PID, then the
        /// message string, both through Marshaler. For example, nUserPID 12 with the text "hi"
        /// yields the ID, then 12, then "hi".
        /// </summary>
        public bool NotifySendChat(HostID remote, RmiContext rmiContext, int nUserPID, string strMessage)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4002;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nUserPID);
            Marshaler.Write(__msg, strMessage);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySendChat, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifySendChat, with the same ID 4002 and the same PID-then-string
        /// order. The given array goes to RmiSend as passed, so one call can address several hosts.
        /// </summary>
        public bool NotifySendChat(HostID[] remotes, RmiContext rmiContext, int nUserPID, string strMessage)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4002;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nUserPID);
            Marshaler.Write(__msg, strMessage);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySendChat, __rmiID);
        }

        /// <summary>
        /// Answers a lane join for one host with ID 4003, then the bool result, then the int error
        /// code. Both fields are written on every call, so an error code travels even when bResult
        /// is true, and the reader must consume both.
        /// </summary>
        public bool JoinLaneAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4003;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinLaneAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of JoinLaneAck: ID 4003 followed by the result flag and the error code,
        /// sent to every HostID in the caller's array through one RmiSend call.
        /// </summary>
        public bool JoinLaneAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4003;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinLaneAck, __rmiID);
        }

        /// <summary>
        /// Sends the pre-start data to one host under ID 4004, in ten fields. First come the
        /// opponent info and the equipped ball, pin and lane objects through CMyMarshaler. Then
        /// follow the achievement count as a plain int, the list of completed achievement IDs, two
        /// byte-to-int preset dictionaries, the mission ID and the jackpot rate.
        /// </summary>
        public bool ReadyToStartReq(HostID remote, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, int nJackpotRate)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4004;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, OpponentInfo);
            CMyMarshaler.Write(__msg, EquipBall);
            CMyMarshaler.Write(__msg, EquipPin);
            CMyMarshaler.Write(__msg, EquipLane);
            // The count is written exactly as passed; this method does not compute it from
            // listCompleteAchievement, which is written on the next line.
            Marshaler.Write(__msg, nCompleteAchievementCnt);
            CMyMarshaler.Write(__msg, listCompleteAchievement);
            // Both preset dictionaries have the type Dictionary<byte, int>, so swapping the two
            // arguments still compiles and only changes which one is read first on the other side.
            CMyMarshaler.Write(__msg, dicTrickShotPreset);
            CMyMarshaler.Write(__msg, dicQuestionBoxPreset);
            Marshaler.Write(__msg, nMissionID);
            Marshaler.Write(__msg, nJackpotRate);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_ReadyToStartReq, __rmiID);
        }

        /// <summary>
        /// Multi-host form of ReadyToStartReq. It writes the same ten fields after ID 4004, in the
        /// same order, so the trick-shot preset dictionary still precedes the question-box one.
        /// </summary>
        public bool ReadyToStartReq(HostID[] remotes, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, int nJackpotRate)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4004;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, OpponentInfo);
            CMyMarshaler.Write(__msg, EquipBall);
            CMyMarshaler.Write(__msg, EquipPin);
            CMyMarshaler.Write(__msg, EquipLane);
            Marshaler.Write(__msg, nCompleteAchievementCnt);
            CMyMarshaler.Write(__msg, listCompleteAchievement);
            CMyMarshaler.Write(__msg, dicTrickShotPreset);
            CMyMarshaler.Write(__msg, dicQuestionBoxPreset);
            Marshaler.Write(__msg, nMissionID);
            Marshaler.Write(__msg, nJackpotRate);
            return RmiSend(remotes, rmiContext, __msg, RmiName_ReadyToStartReq, __rmiID);
        }

        /// <summary>
        /// Announces a game start to one host with ID 4005, a ulong lane number, a byte play
        /// sequence, a long entry fee and a long winning prize. For example, lane 7, sequence 1,
        /// fee 100 and prize 190 are written as 7, 1, 100, 190. The byte type limits the sequence
        /// to 0 through 255.
        /// </summary>
        public bool NotifyStartGame(HostID remote, RmiContext rmiContext, ulong ulLaneNumber, byte btPlaySequence, long i64EntryFee, long i64WinningPrize)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4005;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, ulLaneNumber);
            Marshaler.Write(__msg, btPlaySequence);
            Marshaler.Write(__msg, i64EntryFee);
            Marshaler.Write(__msg, i64WinningPrize);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyStartGame, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyStartGame: the same ID 4005 and four fields, handed to RmiSend
        /// with the caller's array.
        /// </summary>
        public bool NotifyStartGame(HostID[] remotes, RmiContext rmiContext, ulong ulLaneNumber, byte btPlaySequence, long i64EntryFee, long i64WinningPrize)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4005;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, ulLaneNumber);
            Marshaler.Write(__msg, btPlaySequence);
            Marshaler.Write(__msg, i64EntryFee);
            Marshaler.Write(__msg, i64WinningPrize);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyStartGame, __rmiID);
        }

        /// <summary>
        /// Sends ID 4006 with no fields to one host; the message type alone carries the notice, so
        /// the payload is just the RmiID.
        /// </summary>
        public bool NotifyExpiredReadyTime(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4006;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredReadyTime, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyExpiredReadyTime; the payload is again only ID 4006.
        /// </summary>
        public bool NotifyExpiredReadyTime(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4006;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredReadyTime, __rmiID);
        }

        /// <summary>
        /// Sends ID 4007 with no fields to one host. As with 4006, nothing but the RmiID is written
        /// before RmiSend.
        /// </summary>
        public bool NotifyExpiredStartAckTime(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4007;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredStartAckTime, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyExpiredStartAckTime, with an ID-only payload of 4007.
        /// </summary>
        public bool NotifyExpiredStartAckTime(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4007;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredStartAckTime, __rmiID);
        }

        /// <summary>
        /// Sends ID 4008 with no fields to one host. No player identifier is written, so the
        /// message names no particular player.
        /// </summary>
        public bool NotifyPlayerLeave(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4008;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerLeave, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPlayerLeave; only ID 4008 is written, whatever the number of
        /// targets.
        /// </summary>
        public bool NotifyPlayerLeave(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4008;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerLeave, __rmiID);
        }

        /// <summary>
        /// Sends ID 4009 followed by one int PID to one host. The PID is written as given, without
        /// any lookup.
        /// </summary>
        public bool NotifyExpiredRemainTime(HostID remote, RmiContext rmiContext, int nPID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4009;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredRemainTime, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyExpiredRemainTime: ID 4009 and the single PID, for every HostID
        /// in the array.
        /// </summary>
        public bool NotifyExpiredRemainTime(HostID[] remotes, RmiContext rmiContext, int nPID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4009;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredRemainTime, __rmiID);
        }

        /// <summary>
        /// Answers a rematch request for one host with ID 4010, then nPID, bResult, nErrorCode and
        /// bIsAllIn. Two bools sit on either side of an int, so swapping bResult and bIsAllIn
        /// compiles and silently changes the meaning on the reading side.
        /// </summary>
        public bool ReBattleAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, bool bIsAllIn)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4010;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, bIsAllIn);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_ReBattleAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of ReBattleAck, with the same ID 4010 and the PID, result, error and
        /// all-in order.
        /// </summary>
        public bool ReBattleAck(HostID[] remotes, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, bool bIsAllIn)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4010;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, bIsAllIn);
            return RmiSend(remotes, rmiContext, __msg, RmiName_ReBattleAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4011 with no fields to one host; only the RmiID is in the payload.
        /// </summary>
        public bool NotifyExpiredReBattleWaittingTime(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4011;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredReBattleWaittingTime, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyExpiredReBattleWaittingTime, sending only ID 4011.
        /// </summary>
        public bool NotifyExpiredReBattleWaittingTime(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4011;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredReBattleWaittingTime, __rmiID);
        }

        /// <summary>
        /// Answers item use for one host with ID 4012, then nPID, bResult, nErrorCode, nItemID and
        /// nRemainCnt. For example, PID 5 using item 300 with 2 left and no error gives 5, true, 0,
        /// 300, 2. The remaining count is sent as passed; nothing here subtracts from it.
        /// </summary>
        public bool UseItemAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nItemID, int nRemainCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4012;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nRemainCnt);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_UseItemAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of UseItemAck: the same ID 4012 and five fields, in the same order.
        /// </summary>
        public bool UseItemAck(HostID[] remotes, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nItemID, int nRemainCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4012;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nRemainCnt);
            return RmiSend(remotes, rmiContext, __msg, RmiName_UseItemAck, __rmiID);
        }

        /// <summary>
        /// Sends one ball position to one host with ID 4013: the target PID, a short index and a
        /// single CBowlingVector. The index is the caller's value; as a short it ranges from -32768
        /// to 32767.
        /// </summary>
        public bool NotifyBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16Index, CBowlingVector vectorPosition)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4013;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16Index);
            CMyMarshaler.Write(__msg, vectorPosition);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBallPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyBallPath: ID 4013, PID, index and one vector, through one
        /// RmiSend call.
        /// </summary>
        public bool NotifyBallPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, short i16Index, CBowlingVector vectorPosition)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4013;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16Index);
            CMyMarshaler.Write(__msg, vectorPosition);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBallPath, __rmiID);
        }

        /// <summary>
        /// Sends pin positions for one index to one host with ID 4014. It uses the same PID and
        /// short-index header as NotifyBallPath but carries a whole list of CBowlingVector, written
        /// through CMyMarshaler.
        /// </summary>
        public bool NotifyPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16Index, List<CBowlingVector> listPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4014;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16Index);
            CMyMarshaler.Write(__msg, listPinPath);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPinPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPinPath, with the same ID 4014, header and list.
        /// </summary>
        public bool NotifyPinPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, short i16Index, List<CBowlingVector> listPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4014;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16Index);
            CMyMarshaler.Write(__msg, listPinPath);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPinPath, __rmiID);
        }

        /// <summary>
        /// Reports a throw result to one host with ID 4015. The payload holds the target PID, then
        /// three bytes for the turn type, score and pin fall count, a list of bool pin states and
        /// finally a bool gutter flag. Each byte field is limited to 0 through 255.
        /// </summary>
        public bool NotifyPlayResult(HostID remote, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<bool> listPinState, bool nIsGutter)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4015;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, btTurnType);
            Marshaler.Write(__msg, btScore);
            Marshaler.Write(__msg, btPinFallCount);
            // The pin-state list is written as passed; its length is not tied to btPinFallCount by
            // this method.
            CMyMarshaler.Write(__msg, listPinState);
            Marshaler.Write(__msg, nIsGutter);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayResult, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPlayResult: ID 4015 and the six fields in the same order,
        /// ending with the gutter flag.
        /// </summary>
        public bool NotifyPlayResult(HostID[] remotes, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<bool> listPinState, bool nIsGutter)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4015;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, btTurnType);
            Marshaler.Write(__msg, btScore);
            Marshaler.Write(__msg, btPinFallCount);
            CMyMarshaler.Write(__msg, listPinState);
            Marshaler.Write(__msg, nIsGutter);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayResult, __rmiID);
        }

        /// <summary>
        /// Sends ID 4016 and one int target PID to one host.
        /// </summary>
        public bool NotifyNextPlayer(HostID remote, RmiContext rmiContext, int nTargetPID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4016;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNextPlayer, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyNextPlayer, with ID 4016 followed by the target PID.
        /// </summary>
        public bool NotifyNextPlayer(HostID[] remotes, RmiContext rmiContext, int nTargetPID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4016;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNextPlayer, __rmiID);
        }

        /// <summary>
        /// Sends the end-of-game result to one host with ID 4017. The payload is a byte end type,
        /// the int winner PID, a long next rematch entry fee, a byte game mode, then three
        /// statistics objects through CMyMarshaler. All three statistics objects are written
        /// whatever btGameMode holds; this method does not pick one by mode.
        /// </summary>
        public bool NotifyGameResult(HostID remote, RmiContext rmiContext, byte btEndType, int nWinnerPID, long i64NextReBattleEntryFee, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4017;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, btEndType);
            Marshaler.Write(__msg, nWinnerPID);
            Marshaler.Write(__msg, i64NextReBattleEntryFee);
            Marshaler.Write(__msg, btGameMode);
            CMyMarshaler.Write(__msg, WCStatistics);
            CMyMarshaler.Write(__msg, FBStatistics);
            CMyMarshaler.Write(__msg, NBStatistics);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyGameResult, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyGameResult: the same ID 4017 and seven fields, with the
        /// weekly-challenge, friend-battle and normal-battle statistics in that order.
        /// </summary>
        public bool NotifyGameResult(HostID[] remotes, RmiContext rmiContext, byte btEndType, int nWinnerPID, long i64NextReBattleEntryFee, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4017;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, btEndType);
            Marshaler.Write(__msg, nWinnerPID);
            Marshaler.Write(__msg, i64NextReBattleEntryFee);
            Marshaler.Write(__msg, btGameMode);
            CMyMarshaler.Write(__msg, WCStatistics);
            CMyMarshaler.Write(__msg, FBStatistics);
            CMyMarshaler.Write(__msg, NBStatistics);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyGameResult, __rmiID);
        }

        /// <summary>
        /// Sends ID 4018 and one long chip value to one host. The value is written as passed; this
        /// method does no arithmetic on it.
        /// </summary>
        public bool NotifyChangeChip(HostID remote, RmiContext rmiContext, long i64RemainChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4018;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64RemainChip);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeChip, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeChip, with ID 4018 and the long value.
        /// </summary>
        public bool NotifyChangeChip(HostID[] remotes, RmiContext rmiContext, long i64RemainChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4018;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64RemainChip);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeChip, __rmiID);
        }

        /// <summary>
        /// Sends ID 4019 and one long gold value to one host, in the same layout as
        /// NotifyChangeChip apart from the ID.
        /// </summary>
        public bool NotifyChangeGold(HostID remote, RmiContext rmiContext, long i64RemainGold)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4019;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64RemainGold);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeGold, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeGold, with ID 4019 and the long value.
        /// </summary>
        public bool NotifyChangeGold(HostID[] remotes, RmiContext rmiContext, long i64RemainGold)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4019;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64RemainGold);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeGold, __rmiID);
        }

        /// <summary>
        /// Sends experience to one host with ID 4020, then the current experience and the current
        /// level's maximum as two ints. For example, 350 and 1000 are written in that order. The
        /// order matters because both fields are ints.
        /// </summary>
        public bool NotifyChangeExp(HostID remote, RmiContext rmiContext, int i32CurExp, int i32CurLevelMaxExp)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4020;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurExp);
            Marshaler.Write(__msg, i32CurLevelMaxExp);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeExp, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeExp: ID 4020, then current and maximum experience.
        /// </summary>
        public bool NotifyChangeExp(HostID[] remotes, RmiContext rmiContext, int i32CurExp, int i32CurLevelMaxExp)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4020;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurExp);
            Marshaler.Write(__msg, i32CurLevelMaxExp);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeExp, __rmiID);
        }

        /// <summary>
        /// Sends ID 4021 and one int level to one host.
        /// </summary>
        public bool NotifyLevelUp(HostID remote, RmiContext rmiContext, int i32CurLevel)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4021;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurLevel);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyLevelUp, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyLevelUp, with ID 4021 and the level.
        /// </summary>
        public bool NotifyLevelUp(HostID[] remotes, RmiContext rmiContext, int i32CurLevel)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4021;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurLevel);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyLevelUp, __rmiID);
        }

        /// <summary>
        /// Sends ID 4022 and one int ticket count to one host.
        /// </summary>
        public bool NotifyChangeTicket(HostID remote, RmiContext rmiContext, int i32RemainTicket)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4022;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainTicket);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeTicket, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeTicket, with ID 4022 and the count.
        /// </summary>
        public bool NotifyChangeTicket(HostID[] remotes, RmiContext rmiContext, int i32RemainTicket)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4022;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainTicket);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeTicket, __rmiID);
        }

        /// <summary>
        /// Sends ID 4023 and one int ladder point value to one host.
        /// </summary>
        public bool NotifyChangeLadderPoint(HostID remote, RmiContext rmiContext, int i32CurLadderPoint)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4023;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurLadderPoint);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeLadderPoint, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeLadderPoint, with ID 4023 and the value.
        /// </summary>
        public bool NotifyChangeLadderPoint(HostID[] remotes, RmiContext rmiContext, int i32CurLadderPoint)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4023;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32CurLadderPoint);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeLadderPoint, __rmiID);
        }

        /// <summary>
        /// Sends ID 4024 and one byte grade to one host; the byte type keeps the grade within 0
        /// through 255.
        /// </summary>
        public bool NotifyChangeGrade(HostID remote, RmiContext rmiContext, byte btCurGrade)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4024;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, btCurGrade);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeGrade, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeGrade, with ID 4024 and the byte.
        /// </summary>
        public bool NotifyChangeGrade(HostID[] remotes, RmiContext rmiContext, byte btCurGrade)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4024;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, btCurGrade);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeGrade, __rmiID);
        }

        /// <summary>
        /// Sends ID 4025 and a whole Dictionary&lt;int, int&gt; of stage user counts to one host.
        /// The map is written in one piece through CMyMarshaler rather than entry by entry here.
        /// </summary>
        public bool StageUserCntAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicStageUser)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4025;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicStageUser);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_StageUserCntAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of StageUserCntAck, with ID 4025 and the dictionary.
        /// </summary>
        public bool StageUserCntAck(HostID[] remotes, RmiContext rmiContext, Dictionary<int, int> dicStageUser)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4025;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicStageUser);
            return RmiSend(remotes, rmiContext, __msg, RmiName_StageUserCntAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4026, the target PID and the ball path as one string to one host. The string is
        /// written through Marshaler as given; this method neither builds nor inspects its content.
        /// </summary>
        public bool NotifyBinaryBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, string strBallPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4026;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, strBallPath);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryBallPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyBinaryBallPath, with ID 4026, the PID and the path string.
        /// </summary>
        public bool NotifyBinaryBallPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, string strBallPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4026;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, strBallPath);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryBallPath, __rmiID);
        }

        /// <summary>
        /// Sends ID 4027, the target PID and the pin path string to one host, in the same layout as
        /// NotifyBinaryBallPath apart from the ID.
        /// </summary>
        public bool NotifyBinaryPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, string strPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4027;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, strPinPath);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryPinPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyBinaryPinPath, with ID 4027, the PID and the string.
        /// </summary>
        public bool NotifyBinaryPinPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, string strPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4027;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, strPinPath);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryPinPath, __rmiID);
        }

        /// <summary>
        /// Sends ID 4028 and one bool result to one host.
        /// </summary>
        public bool RefreshActorDataAck(HostID remote, RmiContext rmiContext, bool bResult)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4028;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefreshActorDataAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RefreshActorDataAck, with ID 4028 and the bool.
        /// </summary>
        public bool RefreshActorDataAck(HostID[] remotes, RmiContext rmiContext, bool bResult)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4028;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefreshActorDataAck, __rmiID);
        }

        /// <summary>
        /// Answers a slot machine play for one host with ID 4029. The payload is the result flag,
        /// the int error code, a byte ticket type, an int probability ID, an int base prize, a byte
        /// extra multiple and the next free play time. For example, a base prize of 500 with
        /// multiple 3 is sent as 500 and 3; no product is computed here.
        /// </summary>
        public bool PlaySlotMachineAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btTicketType, int nProbabilityID, int nBasePrize, byte btExtraMultiple, DateTime dtNextFreeSlotMachineTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4029;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btTicketType);
            Marshaler.Write(__msg, nProbabilityID);
            Marshaler.Write(__msg, nBasePrize);
            Marshaler.Write(__msg, btExtraMultiple);
            // DateTime goes through CMyMarshaler, as it does in every method of this class that
            // sends one.
            CMyMarshaler.Write(__msg, dtNextFreeSlotMachineTime);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_PlaySlotMachineAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of PlaySlotMachineAck: ID 4029 and the seven fields in the same order,
        /// ending with the DateTime.
        /// </summary>
        public bool PlaySlotMachineAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode, byte btTicketType, int nProbabilityID, int nBasePrize, byte btExtraMultiple, DateTime dtNextFreeSlotMachineTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4029;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btTicketType);
            Marshaler.Write(__msg, nProbabilityID);
            Marshaler.Write(__msg, nBasePrize);
            Marshaler.Write(__msg, btExtraMultiple);
            CMyMarshaler.Write(__msg, dtNextFreeSlotMachineTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_PlaySlotMachineAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4030, the bool result and the int error code to one host, in the same two-field
        /// layout as JoinLaneAck.
        /// </summary>
        public bool CollectChipAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4030;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_CollectChipAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of CollectChipAck, with ID 4030, the result and the error code.
        /// </summary>
        public bool CollectChipAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4030;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_CollectChipAck, __rmiID);
        }

        /// <summary>
        /// Reports a reward payment to one host with ID 4031. The payload is the result flag, the
        /// error code, two bytes for reward type and cost type, then the int item ID and the int
        /// count.
        /// </summary>
        public bool NotifyPayReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4031;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btRewardType);
            Marshaler.Write(__msg, btRewardCostType);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nCount);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPayReward, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPayReward: ID 4031 and the six fields in the same order.
        /// </summary>
        public bool NotifyPayReward(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4031;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btRewardType);
            Marshaler.Write(__msg, btRewardCostType);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nCount);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPayReward, __rmiID);
        }

        /// <summary>
        /// Sends ID 4032 and one int achievement ID to one host.
        /// </summary>
        public bool NotifyAchievementComplete(HostID remote, RmiContext rmiContext, int nAchievementID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4032;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nAchievementID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyAchievementComplete, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyAchievementComplete, with ID 4032 and the achievement ID.
        /// </summary>
        public bool NotifyAchievementComplete(HostID[] remotes, RmiContext rmiContext, int nAchievementID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4032;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nAchievementID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyAchievementComplete, __rmiID);
        }

        /// <summary>
        /// Sends ID 4033 and the full list of CFriendInfo to one host, written through CMyMarshaler
        /// in one Write call.
        /// </summary>
        public bool SendFriendsInfo(HostID remote, RmiContext rmiContext, List<CFriendInfo> listFriendsInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4033;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listFriendsInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_SendFriendsInfo, __rmiID);
        }

        /// <summary>
        /// Multi-host form of SendFriendsInfo, with ID 4033 and the list.
        /// </summary>
        public bool SendFriendsInfo(HostID[] remotes, RmiContext rmiContext, List<CFriendInfo> listFriendsInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4033;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listFriendsInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_SendFriendsInfo, __rmiID);
        }

        /// <summary>
        /// Sends ID 4034 and a Dictionary&lt;string, int&gt; of online friends to one host, written
        /// as one value through CMyMarshaler.
        /// </summary>
        public bool NotifyOnlineFriends(HostID remote, RmiContext rmiContext, Dictionary<string, int> dicOnlieFriends)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4034;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicOnlieFriends);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyOnlineFriends, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyOnlineFriends, with ID 4034 and the dictionary.
        /// </summary>
        public bool NotifyOnlineFriends(HostID[] remotes, RmiContext rmiContext, Dictionary<string, int> dicOnlieFriends)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4034;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicOnlieFriends);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyOnlineFriends, __rmiID);
        }

        /// <summary>
        /// Sends ID 4035, a friend UID string and a byte type to one host. The string comes first,
        /// so the byte is read after it.
        /// </summary>
        public bool NotifyChangeFriendOnlineState(HostID remote, RmiContext rmiContext, string strFriendUID, byte btType)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4035;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, btType);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeFriendOnlineState, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeFriendOnlineState, with ID 4035, then the UID and the
        /// type.
        /// </summary>
        public bool NotifyChangeFriendOnlineState(HostID[] remotes, RmiContext rmiContext, string strFriendUID, byte btType)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4035;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, btType);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeFriendOnlineState, __rmiID);
        }

        /// <summary>
        /// Answers an in-game friend invite for one host with ID 4036. It starts with an int friend
        /// PID, then the result and the error code, whereas the accept, refuse, block and unblock
        /// answers below start with a string UID.
        /// </summary>
        public bool InviteInGameFriendAck(HostID remote, RmiContext rmiContext, int nFriendPID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4036;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nFriendPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_InviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of InviteInGameFriendAck: ID 4036, then PID, result and error.
        /// </summary>
        public bool InviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, int nFriendPID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4036;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nFriendPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_InviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Answers acceptance of an invite for one host with ID 4037, then the friend UID string,
        /// the bool result and the int error code.
        /// </summary>
        public bool AcceptInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4037;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_AcceptInviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of AcceptInviteInGameFriendAck, with ID 4037 and the UID, result and
        /// error.
        /// </summary>
        public bool AcceptInviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4037;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_AcceptInviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Answers refusal of an invite for one host with ID 4038. The fields are the same as in
        /// AcceptInviteInGameFriendAck, so only the ID tells the two apart.
        /// </summary>
        public bool RefuseInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4038;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefuseInviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RefuseInviteInGameFriendAck, with ID 4038 and the same three fields.
        /// </summary>
        public bool RefuseInviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4038;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefuseInviteInGameFriendAck, __rmiID);
        }

        /// <summary>
        /// Answers a block request for one host with ID 4039, then the UID, the result and the
        /// error, in the same layout as 4037 and 4038.
        /// </summary>
        public bool BlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4039;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BlockFriendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BlockFriendAck, with ID 4039 and the same three fields.
        /// </summary>
        public bool BlockFriendAck(HostID[] remotes, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4039;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BlockFriendAck, __rmiID);
        }

        /// <summary>
        /// Answers an unblock request for one host with ID 4040 and the same UID, result and error
        /// layout as BlockFriendAck.
        /// </summary>
        public bool UnBlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4040;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_UnBlockFriendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of UnBlockFriendAck, with ID 4040 and the three fields.
        /// </summary>
        public bool UnBlockFriendAck(HostID[] remotes, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4040;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_UnBlockFriendAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4041, the bool result and the int error code to one host for a friend battle
        /// join.
        /// </summary>
        public bool JoinFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4041;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of JoinFriendBattleAck, with ID 4041, the result and the error.
        /// </summary>
        public bool JoinFriendBattleAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4041;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4042 and one CUserMatchingInfo, written through CMyMarshaler, to one host.
        /// </summary>
        public bool NotifyReceiveFriendBattle(HostID remote, RmiContext rmiContext, CUserMatchingInfo info)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4042;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, info);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyReceiveFriendBattle, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyReceiveFriendBattle, with ID 4042 and the matching info.
        /// </summary>
        public bool NotifyReceiveFriendBattle(HostID[] remotes, RmiContext rmiContext, CUserMatchingInfo info)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4042;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, info);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyReceiveFriendBattle, __rmiID);
        }

        /// <summary>
        /// Sends ID 4043, the result and the error code to one host, in the same layout as
        /// JoinFriendBattleAck.
        /// </summary>
        public bool AcceptFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4043;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_AcceptFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of AcceptFriendBattleAck, with ID 4043 and the two fields.
        /// </summary>
        public bool AcceptFriendBattleAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4043;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_AcceptFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4044, the result and the error code to one host; the layout matches 4043 and
        /// only the ID differs.
        /// </summary>
        public bool RefuseFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4044;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefuseFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RefuseFriendBattleAck, with ID 4044 and the two fields.
        /// </summary>
        public bool RefuseFriendBattleAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4044;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RefuseFriendBattleAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4045 with no fields to one host; it carries no UID, unlike
        /// NotifyExpiredFriendBattleWaittingTime.
        /// </summary>
        public bool NotifyRefuseFriendBattle(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4045;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRefuseFriendBattle, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyRefuseFriendBattle, with an ID-only payload of 4045.
        /// </summary>
        public bool NotifyRefuseFriendBattle(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4045;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRefuseFriendBattle, __rmiID);
        }

        /// <summary>
        /// Sends ID 4046 and one friend UID string to one host.
        /// </summary>
        public bool NotifyExpiredFriendBattleWaittingTime(HostID remote, RmiContext rmiContext, string strFriendUID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4046;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredFriendBattleWaittingTime, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyExpiredFriendBattleWaittingTime, with ID 4046 and the UID.
        /// </summary>
        public bool NotifyExpiredFriendBattleWaittingTime(HostID[] remotes, RmiContext rmiContext, string strFriendUID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4046;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyExpiredFriendBattleWaittingTime, __rmiID);
        }

        /// <summary>
        /// Sends ID 4047 and one friend UID string to one host, in the same layout as 4046.
        /// </summary>
        public bool NotifyCancelFriendBattleByRequester(HostID remote, RmiContext rmiContext, string strFriendUID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4047;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyCancelFriendBattleByRequester, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyCancelFriendBattleByRequester, with ID 4047 and the UID.
        /// </summary>
        public bool NotifyCancelFriendBattleByRequester(HostID[] remotes, RmiContext rmiContext, string strFriendUID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4047;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strFriendUID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyCancelFriendBattleByRequester, __rmiID);
        }

        /// <summary>
        /// Answers an equipped ball change for one host with ID 4048, then nPID, bResult,
        /// nErrorCode and a full CEquipBallInfo object. The pin and lane change answers (4066,
        /// 4069) send a plain int ID in that last position instead.
        /// </summary>
        public bool ChangeInGameEquipBallAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, CEquipBallInfo BallInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4048;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            CMyMarshaler.Write(__msg, BallInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipBallAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of ChangeInGameEquipBallAck: ID 4048, PID, result, error and the ball
        /// info object.
        /// </summary>
        public bool ChangeInGameEquipBallAck(HostID[] remotes, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, CEquipBallInfo BallInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4048;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            CMyMarshaler.Write(__msg, BallInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipBallAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4049 and one RankingSeasonInfo, written through CMyMarshaler, to one host.
        /// </summary>
        public bool NotifyRankingSeasonInfoAck(HostID remote, RmiContext rmiContext, RankingSeasonInfo seasonInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4049;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, seasonInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRankingSeasonInfoAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyRankingSeasonInfoAck, with ID 4049 and the season info.
        /// </summary>
        public bool NotifyRankingSeasonInfoAck(HostID[] remotes, RmiContext rmiContext, RankingSeasonInfo seasonInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4049;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, seasonInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRankingSeasonInfoAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4050 and one CRankingInfo to one host.
        /// </summary>
        public bool NotifyPlayerRankingInfoAck(HostID remote, RmiContext rmiContext, CRankingInfo rankingInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4050;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, rankingInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerRankingInfoAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPlayerRankingInfoAck, with ID 4050 and the ranking info.
        /// </summary>
        public bool NotifyPlayerRankingInfoAck(HostID[] remotes, RmiContext rmiContext, CRankingInfo rankingInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4050;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, rankingInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerRankingInfoAck, __rmiID);
        }

        /// <summary>
        /// Sends a ranking list to one host with ID 4051. It writes the RankingType, then the
        /// RankingListResultType, then the list of CRankingUserData.
        /// </summary>
        public bool NotifyRankingList(HostID remote, RmiContext rmiContext, RankingType rankingType, RankingListResultType resultType, List<CRankingUserData> rankingList)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4051;
            __msg.Write(__rmiID);
            // Enum values go through CMyMarshaler, not Marshaler, here and in the roulette and
            // invite-result methods below.
            CMyMarshaler.Write(__msg, rankingType);
            CMyMarshaler.Write(__msg, resultType);
            CMyMarshaler.Write(__msg, rankingList);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRankingList, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyRankingList: ID 4051, the two enums and the list, in the same
        /// order.
        /// </summary>
        public bool NotifyRankingList(HostID[] remotes, RmiContext rmiContext, RankingType rankingType, RankingListResultType resultType, List<CRankingUserData> rankingList)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4051;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, rankingType);
            CMyMarshaler.Write(__msg, resultType);
            CMyMarshaler.Write(__msg, rankingList);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRankingList, __rmiID);
        }

        /// <summary>
        /// Sends ID 4052 to one host, then one CRankingUserHistory and a list of the same type, the
        /// single entry first.
        /// </summary>
        public bool NotifyPlayerRankingHistoryAck(HostID remote, RmiContext rmiContext, CRankingUserHistory rankingHistory, List<CRankingUserHistory> listTopUserRankingHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4052;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, rankingHistory);
            CMyMarshaler.Write(__msg, listTopUserRankingHistory);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerRankingHistoryAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPlayerRankingHistoryAck, with ID 4052, the single history and
        /// the list.
        /// </summary>
        public bool NotifyPlayerRankingHistoryAck(HostID[] remotes, RmiContext rmiContext, CRankingUserHistory rankingHistory, List<CRankingUserHistory> listTopUserRankingHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4052;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, rankingHistory);
            CMyMarshaler.Write(__msg, listTopUserRankingHistory);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPlayerRankingHistoryAck, __rmiID);
        }

        /// <summary>
        /// Reports a periodic reward to one host with ID 4053. The first six fields follow the
        /// order of NotifyPayReward: result, error, reward type, cost type, item ID and count. A
        /// byte reward sequence and an int remaining time are appended after them.
        /// </summary>
        public bool NotifyPayPeriodicReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount, byte btRewardSeq, int nRemainTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4053;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btRewardType);
            Marshaler.Write(__msg, btRewardCostType);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nCount);
            Marshaler.Write(__msg, btRewardSeq);
            Marshaler.Write(__msg, nRemainTime);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPayPeriodicReward, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyPayPeriodicReward: ID 4053 and the eight fields in the same
        /// order.
        /// </summary>
        public bool NotifyPayPeriodicReward(HostID[] remotes, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount, byte btRewardSeq, int nRemainTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4053;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, btRewardType);
            Marshaler.Write(__msg, btRewardCostType);
            Marshaler.Write(__msg, nItemID);
            Marshaler.Write(__msg, nCount);
            Marshaler.Write(__msg, btRewardSeq);
            Marshaler.Write(__msg, nRemainTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyPayPeriodicReward, __rmiID);
        }

        /// <summary>
        /// Sends one ball position to one host with ID 4054: the target PID, a short timeline value
        /// and one CNewBowlingVector. The shape matches NotifyBallPath, but the vector type
        /// differs.
        /// </summary>
        public bool NotifyNewBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4054;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16TimeLine);
            CMyMarshaler.Write(__msg, vectorPosition);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNewBallPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyNewBallPath, with ID 4054, PID, timeline and vector.
        /// </summary>
        public bool NotifyNewBallPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4054;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16TimeLine);
            CMyMarshaler.Write(__msg, vectorPosition);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNewBallPath, __rmiID);
        }

        /// <summary>
        /// Sends ID 4055, the target PID, a short timeline and a list of CBowlingVector to one
        /// host. This list uses the same element type as NotifyPinPath, not CNewBowlingVector.
        /// </summary>
        public bool NotifyNewPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16TimeLine, List<CBowlingVector> listPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4055;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16TimeLine);
            CMyMarshaler.Write(__msg, listPinPath);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNewPinPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyNewPinPath, with ID 4055 and the same three fields.
        /// </summary>
        public bool NotifyNewPinPath(HostID[] remotes, RmiContext rmiContext, int nTargetPID, short i16TimeLine, List<CBowlingVector> listPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4055;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nTargetPID);
            Marshaler.Write(__msg, i16TimeLine);
            CMyMarshaler.Write(__msg, listPinPath);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNewPinPath, __rmiID);
        }

        /// <summary>
        /// Sends a round's paths to one host with ID 4056. The payload is an int AI PID, a bool
        /// classic flag, then the ball path string and the pin path string. Both paths are strings,
        /// so swapping them compiles and only changes which is read first.
        /// </summary>
        public bool NotifyBinaryRoundPath(HostID remote, RmiContext rmiContext, int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4056;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nAIPID);
            Marshaler.Write(__msg, bIsClassic);
            Marshaler.Write(__msg, strBallPath);
            Marshaler.Write(__msg, strPinPath);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryRoundPath, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyBinaryRoundPath: ID 4056, PID, flag, ball path, pin path.
        /// </summary>
        public bool NotifyBinaryRoundPath(HostID[] remotes, RmiContext rmiContext, int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4056;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nAIPID);
            Marshaler.Write(__msg, bIsClassic);
            Marshaler.Write(__msg, strBallPath);
            Marshaler.Write(__msg, strPinPath);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyBinaryRoundPath, __rmiID);
        }

        /// <summary>
        /// Sends ID 4057 to one host, then an address string and an int port. Both are written as
        /// passed, with no parsing or range check in this method.
        /// </summary>
        public bool NotifyMoveGameServer(HostID remote, RmiContext rmiContext, string strMoveIP, int nMovePort)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4057;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strMoveIP);
            Marshaler.Write(__msg, nMovePort);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMoveGameServer, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyMoveGameServer, with ID 4057, the address string and the port.
        /// </summary>
        public bool NotifyMoveGameServer(HostID[] remotes, RmiContext rmiContext, string strMoveIP, int nMovePort)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4057;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strMoveIP);
            Marshaler.Write(__msg, nMovePort);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMoveGameServer, __rmiID);
        }

        /// <summary>
        /// Sends ID 4058, a RouletteResultType enum and a list of CReward to one host, all through
        /// CMyMarshaler.
        /// </summary>
        public bool NotifyRoulette(HostID remote, RmiContext rmiContext, RouletteResultType resultType, List<CReward> listRewardInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4058;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, resultType);
            CMyMarshaler.Write(__msg, listRewardInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRoulette, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyRoulette, with ID 4058, the enum and the reward list.
        /// </summary>
        public bool NotifyRoulette(HostID[] remotes, RmiContext rmiContext, RouletteResultType resultType, List<CReward> listRewardInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4058;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, resultType);
            CMyMarshaler.Write(__msg, listRewardInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyRoulette, __rmiID);
        }

        /// <summary>
        /// Sends ID 4059 and three ints to one host: stage ID, season ID and play count. For
        /// example, stage 12, season 3 and 5 plays are written as 12, 3, 5.
        /// </summary>
        public bool NotifySingleStagePlayInfo(HostID remote, RmiContext rmiContext, int i32StageID, int i32SeasonID, int i32PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4059;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32StageID);
            Marshaler.Write(__msg, i32SeasonID);
            Marshaler.Write(__msg, i32PlayCnt);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySingleStagePlayInfo, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifySingleStagePlayInfo, with ID 4059 and the three ints in the
        /// same order.
        /// </summary>
        public bool NotifySingleStagePlayInfo(HostID[] remotes, RmiContext rmiContext, int i32StageID, int i32SeasonID, int i32PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4059;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32StageID);
            Marshaler.Write(__msg, i32SeasonID);
            Marshaler.Write(__msg, i32PlayCnt);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySingleStagePlayInfo, __rmiID);
        }

        /// <summary>
        /// Answers a ball purchase for one host with ID 4060, then the result, the error code and
        /// the int ball ID. Unlike ChangeInGameEquipBallAck, no PID is written.
        /// </summary>
        public bool BuyInGameEquipBallAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32BallID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4060;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32BallID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipBallAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BuyInGameEquipBallAck, with ID 4060, result, error and ball ID.
        /// </summary>
        public bool BuyInGameEquipBallAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32BallID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4060;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32BallID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipBallAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4061, an int item ID and a short count to one host; the short limits the count
        /// to -32768 through 32767.
        /// </summary>
        public bool NotifyChangeConsumeItem(HostID remote, RmiContext rmiContext, int i32ItemID, short i16Count)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4061;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemID);
            Marshaler.Write(__msg, i16Count);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeConsumeItem, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeConsumeItem, with ID 4061, the item ID and the count.
        /// </summary>
        public bool NotifyChangeConsumeItem(HostID[] remotes, RmiContext rmiContext, int i32ItemID, short i16Count)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4061;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemID);
            Marshaler.Write(__msg, i16Count);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeConsumeItem, __rmiID);
        }

        /// <summary>
        /// Sends ID 4062 and two strings to one host, the caption first and the message second.
        /// Because both are strings, their order is fixed only by the sequence of the Write calls.
        /// </summary>
        public bool NotifySystemPopUp(HostID remote, RmiContext rmiContext, string strCation, string strMessage)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4062;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strCation);
            Marshaler.Write(__msg, strMessage);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySystemPopUp, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifySystemPopUp, with ID 4062, the caption and the message.
        /// </summary>
        public bool NotifySystemPopUp(HostID[] remotes, RmiContext rmiContext, string strCation, string strMessage)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4062;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, strCation);
            Marshaler.Write(__msg, strMessage);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySystemPopUp, __rmiID);
        }

        /// <summary>
        /// Sends ID 4063 and a list of CSearchPlayerInfo to one host in one CMyMarshaler call.
        /// </summary>
        public bool NotifySearchPlayer(HostID remote, RmiContext rmiContext, List<CSearchPlayerInfo> searchPlayers)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4063;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, searchPlayers);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySearchPlayer, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifySearchPlayer, with ID 4063 and the list.
        /// </summary>
        public bool NotifySearchPlayer(HostID[] remotes, RmiContext rmiContext, List<CSearchPlayerInfo> searchPlayers)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4063;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, searchPlayers);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifySearchPlayer, __rmiID);
        }

        /// <summary>
        /// Sends ID 4064 and a Dictionary&lt;int, int&gt; of ping values to one host, in the same
        /// dictionary shape as StageUserCntAck.
        /// </summary>
        public bool UserPingAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicUserPing)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4064;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicUserPing);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_UserPingAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of UserPingAck, with ID 4064 and the dictionary.
        /// </summary>
        public bool UserPingAck(HostID[] remotes, RmiContext rmiContext, Dictionary<int, int> dicUserPing)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4064;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dicUserPing);
            return RmiSend(remotes, rmiContext, __msg, RmiName_UserPingAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4065, a bool result and an int start frame index to one host.
        /// </summary>
        public bool RollBackFrameAck(HostID remote, RmiContext rmiContext, bool bResult, int nStartFrameIdx)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4065;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nStartFrameIdx);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RollBackFrameAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RollBackFrameAck, with ID 4065, the result and the frame index.
        /// </summary>
        public bool RollBackFrameAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int nStartFrameIdx)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4065;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nStartFrameIdx);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RollBackFrameAck, __rmiID);
        }

        /// <summary>
        /// Answers an equipped pin change for one host with ID 4066, then nPID, bResult, nErrorCode
        /// and an int pin ID.
        /// </summary>
        public bool ChangeInGameEquipPinAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nPinID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4066;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nPinID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipPinAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of ChangeInGameEquipPinAck: ID 4066, then PID, result, error and pin ID.
        /// </summary>
        public bool ChangeInGameEquipPinAck(HostID[] remotes, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nPinID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4066;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nPinID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipPinAck, __rmiID);
        }

        /// <summary>
        /// Answers a pin purchase for one host with ID 4067, then the result, the error code and
        /// the int pin ID, mirroring BuyInGameEquipBallAck.
        /// </summary>
        public bool BuyInGameEquipPinAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4067;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32PinID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipPinAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BuyInGameEquipPinAck, with ID 4067 and the three fields.
        /// </summary>
        public bool BuyInGameEquipPinAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4067;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32PinID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipPinAck, __rmiID);
        }

        /// <summary>
        /// Sends mission progress to one host with ID 4068, then the mission ID, the progress value
        /// and the completion flag. The flag is written as passed; this method does not derive it
        /// from nProgress.
        /// </summary>
        public bool NotifyMissionProgress(HostID remote, RmiContext rmiContext, int nMissionID, int nProgress, bool bComplete)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4068;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nMissionID);
            Marshaler.Write(__msg, nProgress);
            Marshaler.Write(__msg, bComplete);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMissionProgress, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyMissionProgress, with ID 4068, the mission ID, progress and
        /// flag.
        /// </summary>
        public bool NotifyMissionProgress(HostID[] remotes, RmiContext rmiContext, int nMissionID, int nProgress, bool bComplete)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4068;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nMissionID);
            Marshaler.Write(__msg, nProgress);
            Marshaler.Write(__msg, bComplete);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMissionProgress, __rmiID);
        }

        /// <summary>
        /// Answers an equipped lane change for one host with ID 4069 in the same layout as
        /// ChangeInGameEquipPinAck, ending in an int lane ID.
        /// </summary>
        public bool ChangeInGameEquipLaneAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nLaneID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4069;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nLaneID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipLaneAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of ChangeInGameEquipLaneAck, with ID 4069 and the four fields.
        /// </summary>
        public bool ChangeInGameEquipLaneAck(HostID[] remotes, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nLaneID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4069;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, nPID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, nErrorCode);
            Marshaler.Write(__msg, nLaneID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeInGameEquipLaneAck, __rmiID);
        }

        /// <summary>
        /// Answers a lane purchase for one host with ID 4070, then the result, the error code and
        /// the int lane ID.
        /// </summary>
        public bool BuyInGameEquipLaneAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4070;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipLaneAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BuyInGameEquipLaneAck, with ID 4070 and the three fields.
        /// </summary>
        public bool BuyInGameEquipLaneAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4070;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyInGameEquipLaneAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4071 to one host with the result, error code, int i32LaneID, a collection
        /// string and a byte gain slot. RewardLanePieceAck below uses the identical field list, so
        /// only the ID separates the two.
        /// </summary>
        public bool RewardPinPieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4071;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            Marshaler.Write(__msg, strCollection);
            Marshaler.Write(__msg, btGainSlot);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RewardPinPieceAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RewardPinPieceAck, with ID 4071 and the five fields in the same
        /// order.
        /// </summary>
        public bool RewardPinPieceAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4071;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            Marshaler.Write(__msg, strCollection);
            Marshaler.Write(__msg, btGainSlot);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RewardPinPieceAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4072 to one host with the same five fields as RewardPinPieceAck: result, error,
        /// lane ID, collection string and gain slot byte.
        /// </summary>
        public bool RewardLanePieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4072;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            Marshaler.Write(__msg, strCollection);
            Marshaler.Write(__msg, btGainSlot);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RewardLanePieceAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RewardLanePieceAck, with ID 4072 and the five fields.
        /// </summary>
        public bool RewardLanePieceAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4072;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, ErrorCode);
            Marshaler.Write(__msg, i32LaneID);
            Marshaler.Write(__msg, strCollection);
            Marshaler.Write(__msg, btGainSlot);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RewardLanePieceAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4073 and the diamond value as an int to one host; chip and gold use a long, so
        /// this value is limited to the int range.
        /// </summary>
        public bool NotifyChangeDiamond(HostID remote, RmiContext rmiContext, int i32RemainDiamond)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4073;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainDiamond);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeDiamond, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeDiamond, with ID 4073 and the int.
        /// </summary>
        public bool NotifyChangeDiamond(HostID[] remotes, RmiContext rmiContext, int i32RemainDiamond)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4073;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainDiamond);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeDiamond, __rmiID);
        }

        /// <summary>
        /// Sends ID 4074 and one CNetHiLowDelearPlayInfo, written through CMyMarshaler, to one
        /// host.
        /// </summary>
        public bool MiniGameHiLowStartAck(HostID remote, RmiContext rmiContext, CNetHiLowDelearPlayInfo DelearPlayInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4074;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, DelearPlayInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_MiniGameHiLowStartAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of MiniGameHiLowStartAck, with ID 4074 and the play info.
        /// </summary>
        public bool MiniGameHiLowStartAck(HostID[] remotes, RmiContext rmiContext, CNetHiLowDelearPlayInfo DelearPlayInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4074;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, DelearPlayInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_MiniGameHiLowStartAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4075 and one CNetHiLowGamblerPlayInfo to one host.
        /// </summary>
        public bool MiniGameHiLowPlayAck(HostID remote, RmiContext rmiContext, CNetHiLowGamblerPlayInfo GamblerPlayInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4075;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, GamblerPlayInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_MiniGameHiLowPlayAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of MiniGameHiLowPlayAck, with ID 4075 and the play info.
        /// </summary>
        public bool MiniGameHiLowPlayAck(HostID[] remotes, RmiContext rmiContext, CNetHiLowGamblerPlayInfo GamblerPlayInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4075;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, GamblerPlayInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_MiniGameHiLowPlayAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4076 and three ints to one host: item key, amount and reward chip. For example,
        /// key 40, amount 2 and chip 1000 are written in that order.
        /// </summary>
        public bool NotifyMiniGameHiLowRewardAck(HostID remote, RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4076;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemKey);
            Marshaler.Write(__msg, i32Amount);
            Marshaler.Write(__msg, i32RewardChip);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMiniGameHiLowRewardAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyMiniGameHiLowRewardAck, with ID 4076 and the three ints.
        /// </summary>
        public bool NotifyMiniGameHiLowRewardAck(HostID[] remotes, RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4076;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemKey);
            Marshaler.Write(__msg, i32Amount);
            Marshaler.Write(__msg, i32RewardChip);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMiniGameHiLowRewardAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4077 to one host, then a bool result, the int PID of the user and an int effect
        /// ID.
        /// </summary>
        public bool NotifyUseItemSkillAck(HostID remote, RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4077;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32UsePID);
            Marshaler.Write(__msg, i32EffectID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyUseItemSkillAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyUseItemSkillAck, with ID 4077, the result, the user PID and the
        /// effect ID.
        /// </summary>
        public bool NotifyUseItemSkillAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4077;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32UsePID);
            Marshaler.Write(__msg, i32EffectID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyUseItemSkillAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4078 to one host, then the stamina as an int and the time until the next
        /// recovery as a long, both as passed.
        /// </summary>
        public bool NotifyChangeStaminaAck(HostID remote, RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4078;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainStamina);
            Marshaler.Write(__msg, i64NextRecoveryRemainTime);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeStaminaAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeStaminaAck, with ID 4078, the stamina and the long time.
        /// </summary>
        public bool NotifyChangeStaminaAck(HostID[] remotes, RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4078;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32RemainStamina);
            Marshaler.Write(__msg, i64NextRecoveryRemainTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeStaminaAck, __rmiID);
        }

        /// <summary>
        /// Sends weekly challenge data to one host with ID 4079: a long time until the next update,
        /// then the list of CNetWeeklyChallenge. The long comes first, so it precedes the list in
        /// the payload.
        /// </summary>
        public bool NotifyWeeklyChallengeInfo(HostID remote, RmiContext rmiContext, long i64NextUpdateRemainTime, List<CNetWeeklyChallenge> listWeeklyChallengeInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4079;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64NextUpdateRemainTime);
            CMyMarshaler.Write(__msg, listWeeklyChallengeInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeInfo, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyWeeklyChallengeInfo, with ID 4079, the long and the list.
        /// </summary>
        public bool NotifyWeeklyChallengeInfo(HostID[] remotes, RmiContext rmiContext, long i64NextUpdateRemainTime, List<CNetWeeklyChallenge> listWeeklyChallengeInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4079;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i64NextUpdateRemainTime);
            CMyMarshaler.Write(__msg, listWeeklyChallengeInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeInfo, __rmiID);
        }

        /// <summary>
        /// Sends ID 4080 and a list of CNetWeeklyChallengeState to one host.
        /// </summary>
        public bool NotifyWeeklyChallengeState(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeState> listWeeklyChallengeState)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4080;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listWeeklyChallengeState);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeState, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyWeeklyChallengeState, with ID 4080 and the list.
        /// </summary>
        public bool NotifyWeeklyChallengeState(HostID[] remotes, RmiContext rmiContext, List<CNetWeeklyChallengeState> listWeeklyChallengeState)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4080;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listWeeklyChallengeState);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeState, __rmiID);
        }

        /// <summary>
        /// Sends ID 4081 and a list of CReward to one host; this is the same element type that
        /// NotifyRoulette sends.
        /// </summary>
        public bool NotifyWeeklyChallengeReward(HostID remote, RmiContext rmiContext, List<CReward> listReward)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4081;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listReward);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeReward, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyWeeklyChallengeReward, with ID 4081 and the reward list.
        /// </summary>
        public bool NotifyWeeklyChallengeReward(HostID[] remotes, RmiContext rmiContext, List<CReward> listReward)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4081;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listReward);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeReward, __rmiID);
        }

        /// <summary>
        /// Sends ID 4082 with no fields to one host.
        /// </summary>
        public bool NotifyWeeklyChallengeJoinWait(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4082;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeJoinWait, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyWeeklyChallengeJoinWait; only ID 4082 is written.
        /// </summary>
        public bool NotifyWeeklyChallengeJoinWait(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4082;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeJoinWait, __rmiID);
        }

        /// <summary>
        /// Sends ID 4083, a bool result and the purchase token string to one host. The token is
        /// written unchanged through Marshaler.
        /// </summary>
        public bool BuyCashStepCheckAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4083;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, strPurchaseToken);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyCashStepCheckAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BuyCashStepCheckAck, with ID 4083, the result and the token.
        /// </summary>
        public bool BuyCashStepCheckAck(HostID[] remotes, RmiContext rmiContext, bool bResult, string strPurchaseToken)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4083;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, strPurchaseToken);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyCashStepCheckAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4084, a bool result and the purchase token string to one host, in the same
        /// layout as BuyCashStepCheckAck.
        /// </summary>
        public bool BuyCashStepApplyAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4084;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, strPurchaseToken);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyCashStepApplyAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of BuyCashStepApplyAck, with ID 4084, the result and the token.
        /// </summary>
        public bool BuyCashStepApplyAck(HostID[] remotes, RmiContext rmiContext, bool bResult, string strPurchaseToken)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4084;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, strPurchaseToken);
            return RmiSend(remotes, rmiContext, __msg, RmiName_BuyCashStepApplyAck, __rmiID);
        }

        /// <summary>
        /// Sends the gift box contents to one host with ID 4085. The payload is the result flag,
        /// dicGiftBoxInfo as a List of CGiftBoxInfo, then two lists of CGiftBoxHistory, the send
        /// history before the pester history. The two history lists share a type, so swapping them
        /// compiles.
        /// </summary>
        public bool NotifyGiftBoxAck(HostID remote, RmiContext rmiContext, bool bResult, List<CGiftBoxInfo> dicGiftBoxInfo, List<CGiftBoxHistory> listSendGiftHistory, List<CGiftBoxHistory> listPesterGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4085;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, dicGiftBoxInfo);
            CMyMarshaler.Write(__msg, listSendGiftHistory);
            CMyMarshaler.Write(__msg, listPesterGiftHistory);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyGiftBoxAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyGiftBoxAck, with ID 4085, the flag and the three lists in the
        /// same order.
        /// </summary>
        public bool NotifyGiftBoxAck(HostID[] remotes, RmiContext rmiContext, bool bResult, List<CGiftBoxInfo> dicGiftBoxInfo, List<CGiftBoxHistory> listSendGiftHistory, List<CGiftBoxHistory> listPesterGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4085;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, dicGiftBoxInfo);
            CMyMarshaler.Write(__msg, listSendGiftHistory);
            CMyMarshaler.Write(__msg, listPesterGiftHistory);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyGiftBoxAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4086, a bool result and one CGiftBoxInfo to one host.
        /// </summary>
        public bool NotifyInsertGift(HostID remote, RmiContext rmiContext, bool bResult, CGiftBoxInfo cGiftBoxInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4086;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, cGiftBoxInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyInsertGift, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyInsertGift, with ID 4086, the flag and the gift info.
        /// </summary>
        public bool NotifyInsertGift(HostID[] remotes, RmiContext rmiContext, bool bResult, CGiftBoxInfo cGiftBoxInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4086;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, cGiftBoxInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyInsertGift, __rmiID);
        }

        /// <summary>
        /// Answers a gift receipt for one host with ID 4087, then the result, the int error code
        /// and the long gift index.
        /// </summary>
        public bool GiftBoxRecvAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4087;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i64GiftIdx);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxRecvAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of GiftBoxRecvAck, with ID 4087, result, error and index.
        /// </summary>
        public bool GiftBoxRecvAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4087;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i64GiftIdx);
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxRecvAck, __rmiID);
        }

        /// <summary>
        /// Answers a gift send for one host with ID 4088, then the result, the error code and one
        /// CGiftBoxHistory entry.
        /// </summary>
        public bool GiftBoxSendAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cSendGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4088;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            CMyMarshaler.Write(__msg, cSendGiftHistory);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxSendAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of GiftBoxSendAck, with ID 4088 and the three fields.
        /// </summary>
        public bool GiftBoxSendAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cSendGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4088;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            CMyMarshaler.Write(__msg, cSendGiftHistory);
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxSendAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4089, the result, the error code and one CGiftBoxHistory entry to one host, in
        /// the same layout as GiftBoxSendAck.
        /// </summary>
        public bool GiftBoxPesterAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cPesterGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4089;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            CMyMarshaler.Write(__msg, cPesterGiftHistory);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxPesterAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of GiftBoxPesterAck, with ID 4089 and the three fields.
        /// </summary>
        public bool GiftBoxPesterAck(HostID[] remotes, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cPesterGiftHistory)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4089;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            Marshaler.Write(__msg, i32ErrorCode);
            CMyMarshaler.Write(__msg, cPesterGiftHistory);
            return RmiSend(remotes, rmiContext, __msg, RmiName_GiftBoxPesterAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4090, an int item ID and the new expiry time to one host. The DateTime goes
        /// through CMyMarshaler after the int.
        /// </summary>
        public bool NotifyChangeExpireTimeAck(HostID remote, RmiContext rmiContext, int i32ItemID, DateTime dtExpireTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4090;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemID);
            CMyMarshaler.Write(__msg, dtExpireTime);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeExpireTimeAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyChangeExpireTimeAck, with ID 4090, the item ID and the
        /// DateTime.
        /// </summary>
        public bool NotifyChangeExpireTimeAck(HostID[] remotes, RmiContext rmiContext, int i32ItemID, DateTime dtExpireTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4090;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ItemID);
            CMyMarshaler.Write(__msg, dtExpireTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyChangeExpireTimeAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4091 and a list of CNetWeeklyChallengeFriendState to one host.
        /// </summary>
        public bool NotifyWeeklyChallengeFriendState(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeFriendState> listWCFriendState)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4091;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listWCFriendState);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeFriendState, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyWeeklyChallengeFriendState, with ID 4091 and the list.
        /// </summary>
        public bool NotifyWeeklyChallengeFriendState(HostID[] remotes, RmiContext rmiContext, List<CNetWeeklyChallengeFriendState> listWCFriendState)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4091;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listWCFriendState);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyWeeklyChallengeFriendState, __rmiID);
        }

        /// <summary>
        /// Sends ID 4092 and a list of CCashShopEventInfo to one host.
        /// </summary>
        public bool CashShopEventInfoAck(HostID remote, RmiContext rmiContext, List<CCashShopEventInfo> listCashShopEventInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4092;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listCashShopEventInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_CashShopEventInfoAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of CashShopEventInfoAck, with ID 4092 and the list.
        /// </summary>
        public bool CashShopEventInfoAck(HostID[] remotes, RmiContext rmiContext, List<CCashShopEventInfo> listCashShopEventInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4092;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, listCashShopEventInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_CashShopEventInfoAck, __rmiID);
        }

        /// <summary>
        /// Reports an invite result to one host with ID 4093. The payload is the bool result, a
        /// RewardType enum through CMyMarshaler, then three ints: reward count, total invite count
        /// and daily invite count. For example, 1 reward with 10 total and 3 daily invites gives 1,
        /// 10, 3.
        /// </summary>
        public bool NotifyFacebookInviteFriendResult(HostID remote, RmiContext rmiContext, bool bResult, RewardType rewardType, int i32RewardCnt, int i32TotalInviteCnt, int i32DailyInviteCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4093;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, rewardType);
            Marshaler.Write(__msg, i32RewardCnt);
            Marshaler.Write(__msg, i32TotalInviteCnt);
            Marshaler.Write(__msg, i32DailyInviteCnt);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyFacebookInviteFriendResult, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyFacebookInviteFriendResult, with ID 4093 and the five fields in
        /// the same order.
        /// </summary>
        public bool NotifyFacebookInviteFriendResult(HostID[] remotes, RmiContext rmiContext, bool bResult, RewardType rewardType, int i32RewardCnt, int i32TotalInviteCnt, int i32DailyInviteCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4093;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, bResult);
            CMyMarshaler.Write(__msg, rewardType);
            Marshaler.Write(__msg, i32RewardCnt);
            Marshaler.Write(__msg, i32TotalInviteCnt);
            Marshaler.Write(__msg, i32DailyInviteCnt);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyFacebookInviteFriendResult, __rmiID);
        }

        /// <summary>
        /// Sends ID 4094 and one CJackpotKingTopRankInfo to one host.
        /// </summary>
        public bool RequestJackpotKingTopRankingAck(HostID remote, RmiContext rmiContext, CJackpotKingTopRankInfo cTopRankInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4094;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, cTopRankInfo);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJackpotKingTopRankingAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RequestJackpotKingTopRankingAck, with ID 4094 and the rank info.
        /// </summary>
        public bool RequestJackpotKingTopRankingAck(HostID[] remotes, RmiContext rmiContext, CJackpotKingTopRankInfo cTopRankInfo)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4094;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, cTopRankInfo);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJackpotKingTopRankingAck, __rmiID);
        }

        /// <summary>
        /// Sends season info to one host with ID 4095. The payload is the start and end DateTimes,
        /// a CJackpotKingTopRankInfo (the same type that 4094 sends), a CJackpotKingSeasonHistory,
        /// then two shorts for best score and play count. The two trailing shorts match the payload
        /// of NotifyJackpotKingEntityRecord.
        /// </summary>
        public bool RequestJackpotKingSeasonInfoAck(HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, short i16BestScore, short i16PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4095;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dtStartDate);
            CMyMarshaler.Write(__msg, dtEndDate);
            CMyMarshaler.Write(__msg, cTopRankInfo);
            CMyMarshaler.Write(__msg, cHistory);
            Marshaler.Write(__msg, i16BestScore);
            Marshaler.Write(__msg, i16PlayCnt);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJackpotKingSeasonInfoAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of RequestJackpotKingSeasonInfoAck, with ID 4095 and the six fields,
        /// start date first.
        /// </summary>
        public bool RequestJackpotKingSeasonInfoAck(HostID[] remotes, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, short i16BestScore, short i16PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4095;
            __msg.Write(__rmiID);
            CMyMarshaler.Write(__msg, dtStartDate);
            CMyMarshaler.Write(__msg, dtEndDate);
            CMyMarshaler.Write(__msg, cTopRankInfo);
            CMyMarshaler.Write(__msg, cHistory);
            Marshaler.Write(__msg, i16BestScore);
            Marshaler.Write(__msg, i16PlayCnt);
            return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJackpotKingSeasonInfoAck, __rmiID);
        }

        /// <summary>
        /// Answers a jackpot game join for one host with ID 4096. The int error code is the first
        /// field because no bool result is written. The stage ID, a byte-to-int preset dictionary
        /// and a DateTime follow.
        /// </summary>
        public bool JoinJackpotKingGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32StageID, Dictionary<byte, int> DicTrickShotPresetID, DateTime dtRefreshPlayTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4096;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i32StageID);
            CMyMarshaler.Write(__msg, DicTrickShotPresetID);
            CMyMarshaler.Write(__msg, dtRefreshPlayTime);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinJackpotKingGameAck, __rmiID);
        }

        /// <summary>
        /// Multi-host form of JoinJackpotKingGameAck, with ID 4096, error, stage, dictionary and
        /// time.
        /// </summary>
        public bool JoinJackpotKingGameAck(HostID[] remotes, RmiContext rmiContext, int i32ErrorCode, int i32StageID, Dictionary<byte, int> DicTrickShotPresetID, DateTime dtRefreshPlayTime)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4096;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i32StageID);
            CMyMarshaler.Write(__msg, DicTrickShotPresetID);
            CMyMarshaler.Write(__msg, dtRefreshPlayTime);
            return RmiSend(remotes, rmiContext, __msg, RmiName_JoinJackpotKingGameAck, __rmiID);
        }

        /// <summary>
        /// Sends ID 4097, an int error code and two bytes to one host, the next frame then the turn
        /// type, each limited to 0 through 255.
        /// </summary>
        public bool NotifyNextPlayJackpotKingGame(HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4097;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, btNextFrame);
            Marshaler.Write(__msg, btTurnType);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNextPlayJackpotKingGame, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyNextPlayJackpotKingGame, with ID 4097, the error and the two
        /// bytes.
        /// </summary>
        public bool NotifyNextPlayJackpotKingGame(HostID[] remotes, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4097;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, btNextFrame);
            Marshaler.Write(__msg, btTurnType);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyNextPlayJackpotKingGame, __rmiID);
        }

        /// <summary>
        /// Sends ID 4098, an int error code, a short score and an int reward chip amount to one
        /// host; the short keeps the score within -32768 through 32767.
        /// </summary>
        public bool NotifyEndJackpotKingGame(HostID remote, RmiContext rmiContext, int i32ErrorCode, short i16Score, int i32RewardChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4098;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i16Score);
            Marshaler.Write(__msg, i32RewardChip);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyEndJackpotKingGame, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyEndJackpotKingGame, with ID 4098, error, score and chip.
        /// </summary>
        public bool NotifyEndJackpotKingGame(HostID[] remotes, RmiContext rmiContext, int i32ErrorCode, short i16Score, int i32RewardChip)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4098;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i32ErrorCode);
            Marshaler.Write(__msg, i16Score);
            Marshaler.Write(__msg, i32RewardChip);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyEndJackpotKingGame, __rmiID);
        }

        /// <summary>
        /// Sends ID 4099 and two shorts, best score then play count, to one host.
        /// </summary>
        public bool NotifyJackpotKingEntityRecord(HostID remote, RmiContext rmiContext, short i16BestScore, short i16PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4099;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i16BestScore);
            Marshaler.Write(__msg, i16PlayCnt);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyJackpotKingEntityRecord, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyJackpotKingEntityRecord, with ID 4099 and the two shorts.
        /// </summary>
        public bool NotifyJackpotKingEntityRecord(HostID[] remotes, RmiContext rmiContext, short i16BestScore, short i16PlayCnt)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4099;
            __msg.Write(__rmiID);
            Marshaler.Write(__msg, i16BestScore);
            Marshaler.Write(__msg, i16PlayCnt);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyJackpotKingEntityRecord, __rmiID);
        }

        /// <summary>
        /// Sends ID 4100 with no fields to one host.
        /// </summary>
        public bool NotifyStartJackpotKingSeason(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4100;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyStartJackpotKingSeason, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyStartJackpotKingSeason; only ID 4100 is written.
        /// </summary>
        public bool NotifyStartJackpotKingSeason(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4100;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyStartJackpotKingSeason, __rmiID);
        }

        /// <summary>
        /// Sends ID 4101, the highest ID in this class, with no fields to one host.
        /// </summary>
        public bool NotifyEndJackpotKingSeason(HostID remote, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4101;
            __msg.Write(__rmiID);
            HostID[] remotes = new HostID[1];
            remotes[0]=remote;
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyEndJackpotKingSeason, __rmiID);
        }

        /// <summary>
        /// Multi-host form of NotifyEndJackpotKingSeason; only ID 4101 is written.
        /// </summary>
        public bool NotifyEndJackpotKingSeason(HostID[] remotes, RmiContext rmiContext)
        {
            Message __msg = new Message();
            RmiID __rmiID = (RmiID)4101;
            __msg.Write(__rmiID);
            return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyEndJackpotKingSeason, __rmiID);
        }

        /// <summary>
        /// Answers the base class's request for this proxy's IDs with Common.RmiIDList. The IDs
        /// used by the send methods above are not collected or compared with that list here, so a
        /// new call type has to be reflected there as well as in this class.
        /// </summary>
        public override RmiID[] GetRmiIDList()
        {
            return Common.RmiIDList;
        }
    };
}
