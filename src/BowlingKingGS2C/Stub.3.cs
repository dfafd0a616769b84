using Nettention.Proud;
using MelmeRen;
using System;
using System.Collections.Generic;

namespace BowlingKingGS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Returns the shared ID list from Common, so the stub and the matching proxy agree on
		/// which message IDs this side answers.
		/// </summary>
		public override RmiID[] GetRmiIDList{ get{ return Common.RmiIDList; } }

		/// <summary>
		/// Each delegate is the shape of one server-to-client message handler. The first two
		/// parameters are always the sender host and the RMI context, followed by the message
		/// fields in wire order.
		/// </summary>
		public delegate bool AcceptFriendBattleAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode);
		/// <summary>
		/// The friend UID is echoed back so the client can tell which pending invite this reply
		/// settles when several are open.
		/// </summary>
		public delegate bool AcceptInviteInGameFriendAckDelegate(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode);
		public delegate bool BlockFriendAckDelegate(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode);
		/// <summary>
		/// The purchase token is returned with the result so the client can match this reply to the
		/// store transaction that started it.
		/// </summary>
		public delegate bool BuyCashStepApplyAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken);
		/// <summary>
		/// The check step carries the same token as the apply step, which lets the two replies be
		/// paired for one purchase.
		/// </summary>
		public delegate bool BuyCashStepCheckAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken);
		/// <summary>
		/// The ErrorCode parameter is spelled without the Hungarian prefix used elsewhere. Keep the
		/// name as it is so existing handler signatures still line up.
		/// </summary>
		public delegate bool BuyInGameEquipBallAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32BallID);
		public delegate bool BuyInGameEquipLaneAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID);
		public delegate bool BuyInGameEquipPinAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID);
		public delegate bool CashShopEventInfoAckDelegate(HostID remote, RmiContext rmiContext, List<MelmeRen.CCashShopEventInfo> listCashShopEventInfo);
		/// <summary>
		/// nPID identifies which player changed equipment, so the same reply can update either the
		/// local player or an opponent.
		/// </summary>
		public delegate bool ChangeInGameEquipBallAckDelegate(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, MelmeRen.CEquipBallInfo BallInfo);
		public delegate bool ChangeInGameEquipLaneAckDelegate(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nLaneID);
		public delegate bool ChangeInGameEquipPinAckDelegate(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nPinID);
		public delegate bool CollectChipAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode);
		public delegate bool GiftBoxPesterAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cPesterGiftHistory);
		/// <summary>
		/// The gift index is a 64-bit value. Storing it in an int would truncate large indexes.
		/// </summary>
		public delegate bool GiftBoxRecvAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, Int64 i64GiftIdx);
		public delegate bool GiftBoxSendAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cSendGiftHistory);
		public delegate bool InviteInGameFriendAckDelegate(HostID remote, RmiContext rmiContext, int nFriendPID, bool bResult, int nErrorCode);
		public delegate bool JoinFriendBattleAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode);
		/// <summary>
		/// The trick-shot preset dictionary is keyed by a byte slot index, and its values are
		/// preset IDs.
		/// </summary>
		public delegate bool JoinJackpotKingGameAckDelegate(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32StageID, Dictionary<byte, int> DicTrickShotPresetID, DateTime dtRefreshPlayTime);
		public delegate bool JoinLaneAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode);
		public delegate bool MiniGameHiLowPlayAckDelegate(HostID remote, RmiContext rmiContext, MelmeRen.CNetHiLowGamblerPlayInfo GamblerPlayInfo);
		public delegate bool MiniGameHiLowStartAckDelegate(HostID remote, RmiContext rmiContext, MelmeRen.CNetHiLowDelearPlayInfo DelearPlayInfo);
		public delegate bool NotifyAchievementCompleteDelegate(HostID remote, RmiContext rmiContext, int nAchievementID);
		/// <summary>
		/// i16Index orders the ball-path points. Path samples for one target PID are placed by this
		/// index, not by arrival order.
		/// </summary>
		public delegate bool NotifyBallPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16Index, MelmeRen.CBowlingVector vectorPosition);
		/// <summary>
		/// The binary path variants carry the whole path packed into a string, in place of one
		/// message per point.
		/// </summary>
		public delegate bool NotifyBinaryBallPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, string strBallPath);
		public delegate bool NotifyBinaryPinPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, string strPinPath);
		/// <summary>
		/// A single message carries both the ball and pin paths for a round played by the AI player
		/// nAIPID.
		/// </summary>
		public delegate bool NotifyBinaryRoundPathDelegate(HostID remote, RmiContext rmiContext, int nAIPID, bool bIsClassic, string strBallPath, string strPinPath);
		public delegate bool NotifyCancelFriendBattleByRequesterDelegate(HostID remote, RmiContext rmiContext, string strFriendUID);
		/// <summary>
		/// Chip and gold balances are 64-bit, while diamonds, tickets and stamina are 32-bit. Keep
		/// these widths in handlers to avoid overflow.
		/// </summary>
		public delegate bool NotifyChangeChipDelegate(HostID remote, RmiContext rmiContext, long i64RemainChip);
		public delegate bool NotifyChangeConsumeItemDelegate(HostID remote, RmiContext rmiContext, int i32ItemID, Int16 i16Count);
		public delegate bool NotifyChangeDiamondDelegate(HostID remote, RmiContext rmiContext, int i32RemainDiamond);
		public delegate bool NotifyChangeExpDelegate(HostID remote, RmiContext rmiContext, int i32CurExp, int i32CurLevelMaxExp);
		public delegate bool NotifyChangeExpireTimeAckDelegate(HostID remote, RmiContext rmiContext, int i32ItemID, DateTime dtExpireTime);
		public delegate bool NotifyChangeFriendOnlineStateDelegate(HostID remote, RmiContext rmiContext, string strFriendUID, byte btType);
		public delegate bool NotifyChangeGoldDelegate(HostID remote, RmiContext rmiContext, long i64RemainGold);
		public delegate bool NotifyChangeGradeDelegate(HostID remote, RmiContext rmiContext, byte btCurGrade);
		public delegate bool NotifyChangeLadderPointDelegate(HostID remote, RmiContext rmiContext, int i32CurLadderPoint);
		/// <summary>
		/// The stamina notify sends the remaining amount together with the time left until the next
		/// recovery, as a 64-bit count.
		/// </summary>
		public delegate bool NotifyChangeStaminaAckDelegate(HostID remote, RmiContext rmiContext, int i32RemainStamina, Int64 i64NextRecoveryRemainTime);
		public delegate bool NotifyChangeTicketDelegate(HostID remote, RmiContext rmiContext, int i32RemainTicket);
		public delegate bool NotifyEndJackpotKingGameDelegate(HostID remote, RmiContext rmiContext, int i32ErrorCode, Int16 i16Score, int i32RewardChip);
		public delegate bool NotifyEndJackpotKingSeasonDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyExpiredFriendBattleWaittingTimeDelegate(HostID remote, RmiContext rmiContext, string strFriendUID);
		public delegate bool NotifyExpiredReBattleWaittingTimeDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyExpiredReadyTimeDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyExpiredRemainTimeDelegate(HostID remote, RmiContext rmiContext, int nPID);
		public delegate bool NotifyExpiredStartAckTimeDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyFacebookInviteFriendResultDelegate(HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.RewardType rewardType, int i32RewardCnt, int i32TotalInviteCnt, int i32DailyInviteCnt);
		/// <summary>
		/// Only the statistics object that matches btGameMode is relevant to the result. The other
		/// two arrive in the same message.
		/// </summary>
		public delegate bool NotifyGameResultDelegate(HostID remote, RmiContext rmiContext, byte btEndType, int nWinnerPID, Int64 i64NextReBattleEntryFee, byte btGameMode, MelmeRen.CPCWeeklyChallengeStatistics_CS WCStatistics, MelmeRen.CPCFriendBattleStatistics_CS FBStatistics, MelmeRen.CPCNormalBattleStatistics_CS NBStatistics);
		/// <summary>
		/// The parameter is named dic but its type is a List. Handlers must treat it as an ordered
		/// list, not a keyed lookup.
		/// </summary>
		public delegate bool NotifyGiftBoxAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, List<CGiftBoxInfo> dicGiftBoxInfo, List<MelmeRen.CGiftBoxHistory> listSendGiftHistory, List<MelmeRen.CGiftBoxHistory> listPesterGiftHistory);
		public delegate bool NotifyInsertGiftDelegate(HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.CGiftBoxInfo cGiftBoxInfo);
		public delegate bool NotifyJackpotKingEntityRecordDelegate(HostID remote, RmiContext rmiContext, Int16 i16BestScore, Int16 i16PlayCnt);
		public delegate bool NotifyLevelUpDelegate(HostID remote, RmiContext rmiContext, int i32CurLevel);
		public delegate bool NotifyMiniGameHiLowRewardAckDelegate(HostID remote, RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip);
		public delegate bool NotifyMissionProgressDelegate(HostID remote, RmiContext rmiContext, int nMissionID, int nProgress, bool bComplete);
		public delegate bool NotifyMoveGameServerDelegate(HostID remote, RmiContext rmiContext, string strMoveIP, int nMovePort);
		/// <summary>
		/// The New path messages use i16TimeLine in place of a sequence index, and their vector
		/// type differs from the older path messages.
		/// </summary>
		public delegate bool NotifyNewBallPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16TimeLine, MelmeRen.CNewBowlingVector vectorPosition);
		public delegate bool NotifyNewPinPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16TimeLine, List<CBowlingVector> listPinPath);
		public delegate bool NotifyNextPlayJackpotKingGameDelegate(HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType);
		public delegate bool NotifyNextPlayerDelegate(HostID remote, RmiContext rmiContext, int nTargetPID);
		/// <summary>
		/// Keys are friend UIDs, mapped to an int per friend.
		/// </summary>
		public delegate bool NotifyOnlineFriendsDelegate(HostID remote, RmiContext rmiContext, Dictionary<String, int> dicOnlieFriends);
		public delegate bool NotifyPayPeriodicRewardDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, Byte btRewardType, Byte btRewardCostType, int nItemID, int nCount, Byte btRewardSeq, int nRemainTime);
		public delegate bool NotifyPayRewardDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, Byte btRewardType, Byte btRewardCostType, int nItemID, int nCount);
		public delegate bool NotifyPinPathDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16Index, List<MelmeRen.CBowlingVector> listPinPath);
		/// <summary>
		/// listPinState holds one bool per pin. nIsGutter is a bool despite its int-style prefix.
		/// </summary>
		public delegate bool NotifyPlayResultDelegate(HostID remote, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<bool> listPinState, bool nIsGutter);
		public delegate bool NotifyPlayerLeaveDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyPlayerRankingHistoryAckDelegate(HostID remote, RmiContext rmiContext, CRankingUserHistory rankingHistory, List<CRankingUserHistory> listTopUserRankingHistory);
		public delegate bool NotifyPlayerRankingInfoAckDelegate(HostID remote, RmiContext rmiContext, CRankingInfo rankingInfo);
		public delegate bool NotifyRankingListDelegate(HostID remote, RmiContext rmiContext, RankingType rankingType, RankingListResultType resultType, List<CRankingUserData> rankingList);
		public delegate bool NotifyRankingSeasonInfoAckDelegate(HostID remote, RmiContext rmiContext, RankingSeasonInfo seasonInfo);
		public delegate bool NotifyReceiveFriendBattleDelegate(HostID remote, RmiContext rmiContext, MelmeRen.CUserMatchingInfo info);
		public delegate bool NotifyRefuseFriendBattleDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyRouletteDelegate(HostID remote, RmiContext rmiContext, RouletteResultType resultType, List<CReward> listRewardInfo);
		public delegate bool NotifySearchPlayerDelegate(HostID remote, RmiContext rmiContext, List<CSearchPlayerInfo> searchPlayers);
		public delegate bool NotifySendChatDelegate(HostID remote, RmiContext rmiContext, int nUserPID, string strMessage);
		public delegate bool NotifySingleStagePlayInfoDelegate(HostID remote, RmiContext rmiContext, int i32StageID, int i32SeasonID, int i32PlayCnt);
		/// <summary>
		/// The lane number is unsigned 64-bit. Converting it to a signed type can turn large values
		/// negative.
		/// </summary>
		public delegate bool NotifyStartGameDelegate(HostID remote, RmiContext rmiContext, UInt64 ulLaneNumber, byte btPlaySequence, Int64 i64EntryFee, Int64 i64WinningPrize);
		public delegate bool NotifyStartJackpotKingSeasonDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifySystemPopUpDelegate(HostID remote, RmiContext rmiContext, string strCation, string strMessage);
		public delegate bool NotifyUseItemSkillAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID);
		public delegate bool NotifyWeeklyChallengeFriendStateDelegate(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeFriendState> listWCFriendState);
		public delegate bool NotifyWeeklyChallengeInfoDelegate(HostID remote, RmiContext rmiContext, long i64NextUpdateRemainTime, List<CNetWeeklyChallenge> listWeeklyChallengeInfo);
		public delegate bool NotifyWeeklyChallengeJoinWaitDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool NotifyWeeklyChallengeRewardDelegate(HostID remote, RmiContext rmiContext, List<CReward> listReward);
		public delegate bool NotifyWeeklyChallengeStateDelegate(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeState> listWeeklyChallengeState);
		/// <summary>
		/// dtNextFreeSlotMachineTime is sent with every play result so the free-spin timer can be
		/// reset from the server value.
		/// </summary>
		public delegate bool PlaySlotMachineAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btTicketType, int nProbabilityID, int nBasePrize, byte btExtraMultiple, DateTime dtNextFreeSlotMachineTime);
		public delegate bool ReBattleAckDelegate(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, bool bIsAllIn);
		/// <summary>
		/// The achievement count is sent alongside the list. Handlers should not assume the two
		/// always agree without checking.
		/// </summary>
		public delegate bool ReadyToStartReqDelegate(HostID remote, RmiContext rmiContext, MelmeRen.CActorInfo_Opponent OpponentInfo, MelmeRen.CEquipBallInfo EquipBall, MelmeRen.CEquipPinInfo EquipPin, MelmeRen.CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, int nJackpotRate);
		public delegate bool RefreshActorDataAckDelegate(HostID remote, RmiContext rmiContext, bool bResult);
		public delegate bool RefuseFriendBattleAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode);
		public delegate bool RefuseInviteInGameFriendAckDelegate(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode);
		public delegate bool RequestJackpotKingSeasonInfoAckDelegate(HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, Int16 i16BestScore, Int16 i16PlayCnt);
		public delegate bool RequestJackpotKingTopRankingAckDelegate(HostID remote, RmiContext rmiContext, CJackpotKingTopRankInfo cTopRankInfo);
		/// <summary>
		/// serverTime arrives at login, so client timers can be based on server time instead of the
		/// device clock.
		/// </summary>
		public delegate bool RequestLoginAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, CActorInfo MyCharInfo, List<CAchievementInProgress> listAchievementInProgress, DateTime serverTime);
		public delegate bool RewardLanePieceAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot);
		/// <summary>
		/// The pin-piece reply reuses the field name i32LaneID. Its value is whatever the server
		/// puts in that slot.
		/// </summary>
		public delegate bool RewardPinPieceAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot);
		/// <summary>
		/// nStartFrameIdx is the frame the game rolls back to. Frames from that index onward are to
		/// be replayed.
		/// </summary>
		public delegate bool RollBackFrameAckDelegate(HostID remote, RmiContext rmiContext, bool bResult, int nStartFrameIdx);
		public delegate bool SendFriendsInfoDelegate(HostID remote, RmiContext rmiContext, List<CFriendInfo> listFriendsInfo);
		public delegate bool StageUserCntAckDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicStageUser);
		public delegate bool UnBlockFriendAckDelegate(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode);
		public delegate bool UseItemAckDelegate(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nItemID, int nRemainCnt);
		public delegate bool UserPingAckDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicUserPing);
	};
};
