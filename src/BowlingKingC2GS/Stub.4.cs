using System;
using System.Collections.Generic;

using Nettention.Proud;
using Nettention.Serializer;


//ProudNet generated code.
namespace BowlingKingC2GS
{
	//RMI Stub
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Each delegate is the handler signature for one request. It receives the sending host and
		/// the ProudNet call context, followed by the message fields in declared order. Field order
		/// and types form the wire layout, so reordering or retyping a parameter breaks
		/// compatibility with the peer that serializes it.
		/// </summary>
		public delegate bool AcceptFriendBattleReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nStageID);
		public delegate bool AcceptInviteInGameFriendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nFriendPID);
		public delegate bool BlockFriendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID);
		/// <summary>
		/// The purchase is split into a check step and an apply step, each answered by its own ack
		/// ID, BuyCashStepCheckAck and BuyCashStepApplyAck. The apply step additionally carries the
		/// store type byte and the purchase token and info strings.
		/// </summary>
		public delegate bool BuyCashStepApplyReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strToUID, Int32 i32ProductID, Byte btStoreType, String strPurchaseToken, String strPurchaseInfo);
		/// <summary>
		/// The check step sends only the recipient UID and product ID. The token and store fields
		/// exist only on the apply request.
		/// </summary>
		public delegate bool BuyCashStepCheckReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strToUID, Int32 i32ProductID);
		public delegate bool BuyInGameEquipBallReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32BallID);
		/// <summary>
		/// Lane and pin purchases carry a direct-buy flag, but the ball purchase just above has no
		/// such flag. The three signatures are not interchangeable.
		/// </summary>
		public delegate bool BuyInGameEquipLaneReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32LaneID, Boolean bDirectBuy);
		public delegate bool BuyInGameEquipPinReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32PinID, Boolean bDirectBuy);
		public delegate bool CashShopEventInfoReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The option value travels as a string whatever the option type, so any parsing by type
		/// happens in the handler.
		/// </summary>
		public delegate bool ChangeActorOptionDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btOptionType, String strValue);
		public delegate bool ChangeInGameEquipBallReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int32 nBallID);
		public delegate bool ChangeInGameEquipLaneReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int32 nLaneID);
		public delegate bool ChangeInGameEquipPinReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int32 nPinID);
		public delegate bool CollectChipReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btCollectType);
		public delegate bool GiftBoxInfoReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The reward type is a MelmeRen enum serialized as part of the message. Its
		/// underlying values must match on both sides.
		/// </summary>
		public delegate bool GiftBoxPesterReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strTargetUID, MelmeRen.RewardType rewardType);
		/// <summary>
		/// The gift index is 64-bit, unlike the 32-bit IDs used elsewhere.
		/// </summary>
		public delegate bool GiftBoxRecvReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int64 i64GiftIDX);
		public delegate bool GiftBoxSendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strRecvUID, MelmeRen.RewardType rewardType);
		public delegate bool InviteInGameFriendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nFriendPID);
		/// <summary>
		/// The same request carries a flag that distinguishes a friend battle from a plain join.
		/// </summary>
		public delegate bool JoinFriendBattleReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nFriendPID, Int32 nStageID, Boolean bIsFriendBattle);
		public delegate bool JoinJackpotKingGameReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Boolean bFreeForVideoAD);
		/// <summary>
		/// Several flags and a challenge ID ride with every join. Callers that are not joining a
		/// challenge still have to supply some value for i32ChallengeID.
		/// </summary>
		public delegate bool JoinLaneReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btGameType, Int32 nStageID, Boolean bIsNewJoin, Boolean bIsPrePay, Int32 i32ChallengeID);
		public delegate bool LogoutNotifyDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool MiniGameHiLowEndReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool MiniGameHiLowPlayReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btChoiceRule);
		public delegate bool MiniGameHiLowStartReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btSectionID);
		/// <summary>
		/// The New path variants send one position per call, keyed by a 16-bit timeline value.
		/// Int16 limits the timeline to -32768..32767.
		/// </summary>
		public delegate bool NewSendBallPathDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int16 i16TimeLine, MelmeRen.CNewBowlingVector vectorPosition);
		/// <summary>
		/// The list may hold any number of vectors, including none. Its element type is
		/// CBowlingVector, while the ball variant above uses CNewBowlingVector.
		/// </summary>
		public delegate bool NewSendPinPathDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int16 i16TimeLine, List<MelmeRen.CBowlingVector> listPinPath);
		public delegate bool NotifyADRewardDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32Type);
		public delegate bool NotifyAchievementDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btAchievementType);
		public delegate bool NotifyCancelFriendBattleDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nStageID);
		public delegate bool NotifyCancelJoinLaneDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID);
		public delegate bool NotifyChangeStageDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btState);
		public delegate bool NotifyFacebookFeedMsgDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The list of UIDs may be empty. Each entry is a separate Facebook UID string.
		/// </summary>
		public delegate bool NotifyFacebookInviteFriendsDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, List<String> listFacebookUID);
		/// <summary>
		/// The parameter name here lacks the str prefix used elsewhere. Only the position and type
		/// matter on the wire.
		/// </summary>
		public delegate bool NotifyFacebookInviteQuiescenceFriendsDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String FacebookUID);
		public delegate bool NotifyFacebookLikeItDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyFacebookLoginDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFacebookUID, String strNickName);
		public delegate bool NotifyLeaveLaneDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID);
		public delegate bool NotifyPickupQuestionBoxDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32BoxItemID);
		/// <summary>
		/// The fallen-pin count is a single byte, 0..255.
		/// </summary>
		public delegate bool NotifyPlayJackpotKingGameDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btFallPinCnt);
		public delegate bool NotifyStoreRateDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool NotifyTwitterFeedMsgDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btFeedType);
		public delegate bool NotifyTwitterLoginDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool PeriodicRewardReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btPeriodicRewardType);
		public delegate bool PlaySlotMachineReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Byte btTicketType);
		public delegate bool ReBattleReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID);
		public delegate bool ReadyToStartAckDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Boolean bResult);
		/// <summary>
		/// Each byte in the list selects one actor data type to refresh. An empty list is still a
		/// valid message.
		/// </summary>
		public delegate bool RefreshActorDataReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, List<Byte> listActorDataType);
		/// <summary>
		/// Unlike the accept request, the refuse request also carries the server ID.
		/// </summary>
		public delegate bool RefuseFriendBattleReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nServerID, Int32 nStageID);
		public delegate bool RefuseInviteInGameFriendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID, Int32 nFriendPID);
		/// <summary>
		/// The Reqeuest spelling is part of the generated name. Renaming it here alone would no
		/// longer match the generated proxy and dispatch code.
		/// </summary>
		public delegate bool ReqeuestRouletteStartDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32SectionID, Int32 i32AutoCount);
		public delegate bool ReqeuestSearchPlayerDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strName);
		public delegate bool RequestAutoTestClientLoginDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool RequestFriendsInfoDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, List<String> listFacebookFriends);
		public delegate bool RequestJackpotKingSeasonInfoReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool RequestJackpotKingTopRankingReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The token is sent as a 32-bit integer alongside the user name string.
		/// </summary>
		public delegate bool RequestLoginDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strUserName, Int32 nToken);
		public delegate bool RequestOnlineFriendStageInfoDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The ranking range is given by start and end indices as Int32. The shown code places no
		/// constraint on their relation.
		/// </summary>
		public delegate bool RequestRankingListDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, MelmeRen.RankingType rankingType, Int32 startIndex, Int32 endIndex);
		public delegate bool RequestRankingRewardDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The reselect count is a byte, so at most 255.
		/// </summary>
		public delegate bool ReselectRewardPieceReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32StageID, Int32 i32EquipID, Byte btReselectCnt);
		public delegate bool RollBackFrameReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// In the older path messages the Int16 is an index rather than a timeline. Their server
		/// replies, NotifyBallPath and NotifyPinPath, use IDs separate from the New and Binary
		/// variants.
		/// </summary>
		public delegate bool SendBallPathDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int16 i16Index, MelmeRen.CBowlingVector vectorPosition);
		public delegate bool SendChatDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, String strMessage);
		public delegate bool SendFrameInfo_TestDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFrameInfo);
		public delegate bool SendPinPathDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int16 i16Index, List<MelmeRen.CBowlingVector> listPinPath);
		/// <summary>
		/// The score, turn type and fallen-pin count are each one byte. The pin state list carries
		/// one Boolean per pin, and its length is not fixed by the signature.
		/// </summary>
		public delegate bool SendScoreDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Byte btTurnType, Byte btScore, Byte btPinFallCount, List<Boolean> listPinState, Boolean bIsGutter);
		public delegate bool StageUserCntReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool StartRoundDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool UnBlockFriendReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, String strFriendUID);
		/// <summary>
		/// One request covers both using an owned item and buying one, chosen by bIsPurchase.
		/// </summary>
		public delegate bool UseItemReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 nPID, Int32 nItemID, Boolean bIsPurchase);
		public delegate bool UseItemSkillReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32ItemID, Int32 i32EffectID);
		/// <summary>
		/// The user list may be empty. Its entries are Int32 values.
		/// </summary>
		public delegate bool UserPingReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, List<Int32> listUser);
		public delegate bool WeeklyChallengeRewardReqDelegate(HostID remote,Nettention.Proud.RmiContext rmiContext, Int32 i32ChallengeID);
		
		/// <summary>
		/// The stub reports the IDs in the Common class of this namespace as the ones it handles.
		/// Any request ID missing from that list will not be routed to these delegates.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	};
};
