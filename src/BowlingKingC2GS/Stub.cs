/*
 * Declares one private string constant per remote method name, inside a partial class derived from
 * RmiStub. Each constant's text repeats its identifier after the RmiName_ prefix, and
 * RmiName_First holds the same text as RmiName_RequestLogin. The constants carry no logic and
 * share no state. Because they are const, each value is fixed at compile time and copied into
 * every place that uses it. Because they are private, only code inside the Stub class can reach
 * them, including its other partial declarations. Declaration order changes no value.
 */
using Nettention.Proud;

namespace BowlingKingC2GS
{
public partial class Stub : Nettention.Proud.RmiStub
{
    // RMI name declarations. Those are used at runtime of both caller and callee code.

    private const string RmiName_RequestLogin = "RequestLogin";
    /// <summary>
    /// Repeats the literal of RmiName_RequestLogin instead of referring to that constant, so the
    /// two stay equal only while both literals are edited together. Apart from this pair, no two
    /// constants in the class share a value.
    /// </summary>
    private const string RmiName_First = "RequestLogin";

    /// <summary>
    /// From here on, each value spells its identifier's suffix exactly. C# string equality is
    /// ordinal and case-sensitive, so "logoutnotify" would not equal RmiName_LogoutNotify.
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
    /// <summary>
    /// Like every entry, this is a plain compile-time literal. Renaming the identifier leaves the
    /// text unchanged, while editing the text changes what any comparison against the constant
    /// matches.
    /// </summary>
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
    /// <summary>
    /// NewSendBallPath and NewSendPinPath are distinct values from SendBallPath and SendPinPath.
    /// Sharing a suffix makes them neither equal nor related as strings.
    /// </summary>
    private const string RmiName_NewSendBallPath = "NewSendBallPath";
    private const string RmiName_NewSendPinPath = "NewSendPinPath";
    /// <summary>
    /// The value copies the identifier's spelling character for character, so any name compared
    /// against it has to use exactly this spelling.
    /// </summary>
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
    /// <summary>
    /// These three MiniGameHiLow entries differ only in their Start, Play and End suffixes. A
    /// change to one suffix produces a separate name and leaves the other two untouched.
    /// </summary>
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
    /// <summary>
    /// This is the last declared name. Because every entry is an independent const field, adding
    /// another constant after it alters no existing value and needs no change to RmiName_First.
    /// </summary>
    private const string RmiName_NotifyPlayJackpotKingGame = "NotifyPlayJackpotKingGame";

}

}
