namespace BowlingKingC2GS
{
	 public partial class Stub : Nettention.Proud.RmiStub
	{

		/// <summary>
		/// Runs after each handled call with a summary of it. The default does nothing, so a
		/// replacement is optional, and it may also be left as it is when no per-call tracing is
		/// wanted.
		/// </summary>
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = (Nettention.Proud.AfterRmiSummary summary) => {};
		/// <summary>
		/// Runs before each handler is invoked, with a summary of the incoming call. The no-op
		/// default keeps the field non-null, so it can be called without a null check.
		/// </summary>
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = (Nettention.Proud.BeforeRmiSummary summary) => {};


		/// <summary>
		/// Each remote call has three members. A "Delegate" type takes the sending host and the
		/// call context, an "InvokeDelegate" type takes only the context, and a public field holds
		/// the handler itself. A handler returns true when it has handled the call. Every default
		/// handler returns false, so a call counts as unhandled until the field is replaced.
		/// </summary>
		public delegate bool RequestLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strUserName,int nToken);
		public delegate void RequestLoginInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strUserName,int nToken);
		/// <summary>
		/// Replace this field to accept logins. The name and token arrive exactly as the remote
		/// side sent them, so any check on them belongs in the handler.
		/// </summary>
		public RequestLoginDelegate	RequestLogin = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strUserName,int nToken) => {  return false; };


		public delegate bool LogoutNotifyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void LogoutNotifyInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// Takes only the host and context, so the handler has to identify the leaving user from
		/// the remote host ID.
		/// </summary>
		public LogoutNotifyDelegate	LogoutNotify = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// The join request carries its game type, stage, challenge ID and the new-join and prepay
		/// flags. How these combine is left entirely to the assigned handler.
		/// </summary>
		public delegate bool JoinLaneReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btGameType,int nStageID,bool bIsNewJoin,bool bIsPrePay,int i32ChallengeID);
		public delegate void JoinLaneReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btGameType,int nStageID,bool bIsNewJoin,bool bIsPrePay,int i32ChallengeID);
		/// <summary>
		/// Left at its default, every lane join request is reported as unhandled.
		/// </summary>
		public JoinLaneReqDelegate	JoinLaneReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btGameType,int nStageID,bool bIsNewJoin,bool bIsPrePay,int i32ChallengeID) => {  return false; };


		/// <summary>
		/// The cancel, leave, rebattle and ready handlers below all carry an nPID alongside the
		/// sender's host ID. A handler can compare the two if it relies on the nPID.
		/// </summary>
		public delegate bool NotifyCancelJoinLaneDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID);
		public delegate void NotifyCancelJoinLaneInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID);
		public NotifyCancelJoinLaneDelegate	NotifyCancelJoinLane = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID) => {  return false; };


		public delegate bool NotifyLeaveLaneDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID);
		public delegate void NotifyLeaveLaneInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID);
		public NotifyLeaveLaneDelegate	NotifyLeaveLane = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID) => {  return false; };


		public delegate bool ReBattleReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID);
		public delegate void ReBattleReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID);
		public ReBattleReqDelegate	ReBattleReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID) => {  return false; };


		public delegate bool ReadyToStartAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,bool bResult);
		public delegate void ReadyToStartAckInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,bool bResult);
		/// <summary>
		/// bResult carries the remote side's ready outcome. The default ignores it and returns
		/// false.
		/// </summary>
		public ReadyToStartAckDelegate	ReadyToStartAck = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,bool bResult) => {  return false; };


		public delegate bool UseItemReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,int nItemID,bool bIsPurchase);
		public delegate void UseItemReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,int nItemID,bool bIsPurchase);
		/// <summary>
		/// bIsPurchase separates using an item from buying it at the point of use. Both paths go
		/// through this single handler.
		/// </summary>
		public UseItemReqDelegate	UseItemReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,int nItemID,bool bIsPurchase) => {  return false; };


		/// <summary>
		/// i16Index is a short, so it holds values from -32768 to 32767. Order and gaps in the path
		/// are up to the handler to deal with.
		/// </summary>
		public delegate bool SendBallPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,MelmeRen.CBowlingVector vectorPosition);
		public delegate void SendBallPathInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,MelmeRen.CBowlingVector vectorPosition);
		public SendBallPathDelegate	SendBallPath = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,MelmeRen.CBowlingVector vectorPosition) => {  return false; };


		/// <summary>
		/// listPinPath arrives as a list of vectors. An empty list is a valid value for the handler
		/// to decide on.
		/// </summary>
		public delegate bool SendPinPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath);
		public delegate void SendPinPathInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath);
		public SendPinPathDelegate	SendPinPath = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,short i16Index,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath) => {  return false; };


		/// <summary>
		/// The score fields are bytes, so each holds 0 to 255. listPinState has one bool per entry,
		/// and its length is not fixed by this signature.
		/// </summary>
		public delegate bool SendScoreDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,byte btTurnType,byte btScore,byte btPinFallCount,System.Collections.Generic.List<bool> listPinState,bool bIsGutter);
		public delegate void SendScoreInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,byte btTurnType,byte btScore,byte btPinFallCount,System.Collections.Generic.List<bool> listPinState,bool bIsGutter);
		public SendScoreDelegate	SendScore = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,byte btTurnType,byte btScore,byte btPinFallCount,System.Collections.Generic.List<bool> listPinState,bool bIsGutter) => {  return false; };


		/// <summary>
		/// strMessage is passed through unchanged, so any length limit or filtering is the
		/// handler's job.
		/// </summary>
		public delegate bool SendChatDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,string strMessage);
		public delegate void SendChatInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,string strMessage);
		public SendChatDelegate	SendChat = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,string strMessage) => {  return false; };


		public delegate bool StageUserCntReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void StageUserCntReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public StageUserCntReqDelegate	StageUserCntReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// A login path with no credential parameters. Only the remote host ID and the context tell
		/// one caller from another.
		/// </summary>
		public delegate bool RequestAutoTestClientLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RequestAutoTestClientLoginInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RequestAutoTestClientLoginDelegate	RequestAutoTestClientLogin = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// Takes the frame information as a single string. How it is parsed is left to the handler.
		/// </summary>
		public delegate bool SendFrameInfo_TestDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFrameInfo);
		public delegate void SendFrameInfo_TestInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFrameInfo);
		public SendFrameInfo_TestDelegate	SendFrameInfo_Test = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFrameInfo) => {  return false; };


		/// <summary>
		/// listActorDataType lists which kinds of actor data to refresh. It may be empty or contain
		/// duplicates.
		/// </summary>
		public delegate bool RefreshActorDataReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<byte> listActorDataType);
		public delegate void RefreshActorDataReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<byte> listActorDataType);
		public RefreshActorDataReqDelegate	RefreshActorDataReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<byte> listActorDataType) => {  return false; };


		public delegate bool PlaySlotMachineReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btTicketType);
		public delegate void PlaySlotMachineReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btTicketType);
		public PlaySlotMachineReqDelegate	PlaySlotMachineReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btTicketType) => {  return false; };


		public delegate bool CollectChipReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btCollectType);
		public delegate void CollectChipReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btCollectType);
		public CollectChipReqDelegate	CollectChipReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btCollectType) => {  return false; };


		/// <summary>
		/// Carries a list of Facebook UIDs. A handler should expect an empty list or repeated IDs.
		/// </summary>
		public delegate bool NotifyFacebookInviteFriendsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookUID);
		public delegate void NotifyFacebookInviteFriendsInvokeDelegate(Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookUID);
		public NotifyFacebookInviteFriendsDelegate	NotifyFacebookInviteFriends = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookUID) => {  return false; };


		public delegate bool NotifyStoreRateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void NotifyStoreRateInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public NotifyStoreRateDelegate	NotifyStoreRate = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// The Facebook UID and nickname both come from the remote side as plain strings.
		/// </summary>
		public delegate bool NotifyFacebookLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFacebookUID,string strNickName);
		public delegate void NotifyFacebookLoginInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFacebookUID,string strNickName);
		public NotifyFacebookLoginDelegate	NotifyFacebookLogin = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFacebookUID,string strNickName) => {  return false; };


		public delegate bool NotifyFacebookLikeItDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void NotifyFacebookLikeItInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public NotifyFacebookLikeItDelegate	NotifyFacebookLikeIt = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool NotifyFacebookFeedMsgDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void NotifyFacebookFeedMsgInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public NotifyFacebookFeedMsgDelegate	NotifyFacebookFeedMsg = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool NotifyAchievementDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btAchievementType);
		public delegate void NotifyAchievementInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btAchievementType);
		public NotifyAchievementDelegate	NotifyAchievement = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btAchievementType) => {  return false; };


		/// <summary>
		/// The friend list is sent as strings. Its size is set only by the sender.
		/// </summary>
		public delegate bool RequestFriendsInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookFriends);
		public delegate void RequestFriendsInfoInvokeDelegate(Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookFriends);
		public RequestFriendsInfoDelegate	RequestFriendsInfo = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<string> listFacebookFriends) => {  return false; };


		public delegate bool InviteInGameFriendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nFriendPID);
		public delegate void InviteInGameFriendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nFriendPID);
		public InviteInGameFriendReqDelegate	InviteInGameFriendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nFriendPID) => {  return false; };


		public delegate bool AcceptInviteInGameFriendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID);
		public delegate void AcceptInviteInGameFriendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID);
		public AcceptInviteInGameFriendReqDelegate	AcceptInviteInGameFriendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID) => {  return false; };


		public delegate bool RefuseInviteInGameFriendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID);
		public delegate void RefuseInviteInGameFriendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID);
		public RefuseInviteInGameFriendReqDelegate	RefuseInviteInGameFriendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID) => {  return false; };


		public delegate bool BlockFriendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID);
		public delegate void BlockFriendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID);
		public BlockFriendReqDelegate	BlockFriendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID) => {  return false; };


		public delegate bool UnBlockFriendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID);
		public delegate void UnBlockFriendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID);
		public UnBlockFriendReqDelegate	UnBlockFriendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID) => {  return false; };


		public delegate bool JoinFriendBattleReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID,int nStageID,bool bIsFriendBattle);
		public delegate void JoinFriendBattleReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID,int nStageID,bool bIsFriendBattle);
		public JoinFriendBattleReqDelegate	JoinFriendBattleReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nFriendPID,int nStageID,bool bIsFriendBattle) => {  return false; };


		public delegate bool NotifyCancelFriendBattleDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID);
		public delegate void NotifyCancelFriendBattleInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID);
		public NotifyCancelFriendBattleDelegate	NotifyCancelFriendBattle = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID) => {  return false; };


		public delegate bool AcceptFriendBattleReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID);
		public delegate void AcceptFriendBattleReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID);
		public AcceptFriendBattleReqDelegate	AcceptFriendBattleReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nStageID) => {  return false; };


		/// <summary>
		/// This is the only friend-battle call that also carries nServerID.
		/// </summary>
		public delegate bool RefuseFriendBattleReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nServerID,int nStageID);
		public delegate void RefuseFriendBattleReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nServerID,int nStageID);
		public RefuseFriendBattleReqDelegate	RefuseFriendBattleReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strFriendUID,int nServerID,int nStageID) => {  return false; };


		public delegate bool NotifyTwitterLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void NotifyTwitterLoginInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public NotifyTwitterLoginDelegate	NotifyTwitterLogin = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool NotifyChangeStageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btState);
		public delegate void NotifyChangeStageInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btState);
		public NotifyChangeStageDelegate	NotifyChangeStage = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btState) => {  return false; };


		public delegate bool RequestOnlineFriendStageInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RequestOnlineFriendStageInfoInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RequestOnlineFriendStageInfoDelegate	RequestOnlineFriendStageInfo = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool ChangeInGameEquipBallReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,int nBallID);
		public delegate void ChangeInGameEquipBallReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,int nBallID);
		public ChangeInGameEquipBallReqDelegate	ChangeInGameEquipBallReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,int nBallID) => {  return false; };


		public delegate bool NotifyADRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32Type);
		public delegate void NotifyADRewardInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32Type);
		public NotifyADRewardDelegate	NotifyADReward = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32Type) => {  return false; };


		/// <summary>
		/// startIndex and endIndex define the requested range. Nothing here enforces that start is
		/// less than or equal to end, or that either is non-negative.
		/// </summary>
		public delegate bool RequestRankingListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,MelmeRen.RankingType rankingType,int startIndex,int endIndex);
		public delegate void RequestRankingListInvokeDelegate(Nettention.Proud.RmiContext rmiContext,MelmeRen.RankingType rankingType,int startIndex,int endIndex);
		public RequestRankingListDelegate	RequestRankingList = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,MelmeRen.RankingType rankingType,int startIndex,int endIndex) => {  return false; };


		public delegate bool NotifyTwitterFeedMsgDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btFeedType);
		public delegate void NotifyTwitterFeedMsgInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btFeedType);
		public NotifyTwitterFeedMsgDelegate	NotifyTwitterFeedMsg = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btFeedType) => {  return false; };


		public delegate bool RequestRankingRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RequestRankingRewardInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RequestRankingRewardDelegate	RequestRankingReward = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// This path call uses a CNewBowlingVector and an i16TimeLine in place of the index used by
		/// SendBallPath. Both handlers exist side by side, and each one needs its own replacement.
		/// </summary>
		public delegate bool NewSendBallPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,MelmeRen.CNewBowlingVector vectorPosition);
		public delegate void NewSendBallPathInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,MelmeRen.CNewBowlingVector vectorPosition);
		public NewSendBallPathDelegate	NewSendBallPath = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,MelmeRen.CNewBowlingVector vectorPosition) => {  return false; };


		/// <summary>
		/// The pin path list still uses CBowlingVector, unlike NewSendBallPath above.
		/// </summary>
		public delegate bool NewSendPinPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath);
		public delegate void NewSendPinPathInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath);
		public NewSendPinPathDelegate	NewSendPinPath = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,short i16TimeLine,System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath) => {  return false; };


		/// <summary>
		/// The member names are kept exactly as they are spelled here, because a renamed field
		/// would no longer match the code that assigns it.
		/// </summary>
		public delegate bool ReqeuestRouletteStartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32SectionID,int i32AutoCount);
		public delegate void ReqeuestRouletteStartInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32SectionID,int i32AutoCount);
		/// <summary>
		/// i32AutoCount is an int and may be zero or negative as sent.
		/// </summary>
		public ReqeuestRouletteStartDelegate	ReqeuestRouletteStart = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32SectionID,int i32AutoCount) => {  return false; };


		public delegate bool BuyInGameEquipBallReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32BallID);
		public delegate void BuyInGameEquipBallReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32BallID);
		public BuyInGameEquipBallReqDelegate	BuyInGameEquipBallReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32BallID) => {  return false; };


		public delegate bool NotifyPickupQuestionBoxDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32BoxItemID);
		public delegate void NotifyPickupQuestionBoxInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32BoxItemID);
		public NotifyPickupQuestionBoxDelegate	NotifyPickupQuestionBox = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32BoxItemID) => {  return false; };


		public delegate bool StartRoundDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void StartRoundInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public StartRoundDelegate	StartRound = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool ReqeuestSearchPlayerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strName);
		public delegate void ReqeuestSearchPlayerInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strName);
		public ReqeuestSearchPlayerDelegate	ReqeuestSearchPlayer = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strName) => {  return false; };


		/// <summary>
		/// listUser holds int user IDs to ping. It may be empty.
		/// </summary>
		public delegate bool UserPingReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> listUser);
		public delegate void UserPingReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> listUser);
		public UserPingReqDelegate	UserPingReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> listUser) => {  return false; };


		public delegate bool RollBackFrameReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RollBackFrameReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RollBackFrameReqDelegate	RollBackFrameReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool ChangeInGameEquipPinReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,int nPinID);
		public delegate void ChangeInGameEquipPinReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,int nPinID);
		public ChangeInGameEquipPinReqDelegate	ChangeInGameEquipPinReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,int nPinID) => {  return false; };


		/// <summary>
		/// bDirectBuy is passed through to the handler. The same flag appears on
		/// BuyInGameEquipLaneReq.
		/// </summary>
		public delegate bool BuyInGameEquipPinReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32PinID,bool bDirectBuy);
		public delegate void BuyInGameEquipPinReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32PinID,bool bDirectBuy);
		public BuyInGameEquipPinReqDelegate	BuyInGameEquipPinReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32PinID,bool bDirectBuy) => {  return false; };


		public delegate bool NotifyFacebookInviteQuiescenceFriendsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string FacebookUID);
		public delegate void NotifyFacebookInviteQuiescenceFriendsInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string FacebookUID);
		public NotifyFacebookInviteQuiescenceFriendsDelegate	NotifyFacebookInviteQuiescenceFriends = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string FacebookUID) => {  return false; };


		/// <summary>
		/// The option value arrives as a string for every btOptionType. Converting it to the right
		/// type is up to the handler.
		/// </summary>
		public delegate bool ChangeActorOptionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btOptionType,string strValue);
		public delegate void ChangeActorOptionInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btOptionType,string strValue);
		public ChangeActorOptionDelegate	ChangeActorOption = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btOptionType,string strValue) => {  return false; };


		public delegate bool ChangeInGameEquipLaneReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int nPID,int nLaneID);
		public delegate void ChangeInGameEquipLaneReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int nPID,int nLaneID);
		public ChangeInGameEquipLaneReqDelegate	ChangeInGameEquipLaneReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int nPID,int nLaneID) => {  return false; };


		public delegate bool BuyInGameEquipLaneReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32LaneID,bool bDirectBuy);
		public delegate void BuyInGameEquipLaneReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32LaneID,bool bDirectBuy);
		public BuyInGameEquipLaneReqDelegate	BuyInGameEquipLaneReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32LaneID,bool bDirectBuy) => {  return false; };


		/// <summary>
		/// btReselectCnt is a byte, so it holds 0 to 255.
		/// </summary>
		public delegate bool ReselectRewardPieceReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32StageID,int i32EquipID,byte btReselectCnt);
		public delegate void ReselectRewardPieceReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32StageID,int i32EquipID,byte btReselectCnt);
		public ReselectRewardPieceReqDelegate	ReselectRewardPieceReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32StageID,int i32EquipID,byte btReselectCnt) => {  return false; };


		public delegate bool MiniGameHiLowStartReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btSectionID);
		public delegate void MiniGameHiLowStartReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btSectionID);
		public MiniGameHiLowStartReqDelegate	MiniGameHiLowStartReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btSectionID) => {  return false; };


		public delegate bool MiniGameHiLowPlayReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btChoiceRule);
		public delegate void MiniGameHiLowPlayReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btChoiceRule);
		public MiniGameHiLowPlayReqDelegate	MiniGameHiLowPlayReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btChoiceRule) => {  return false; };


		public delegate bool MiniGameHiLowEndReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void MiniGameHiLowEndReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public MiniGameHiLowEndReqDelegate	MiniGameHiLowEndReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool UseItemSkillReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32ItemID,int i32EffectID);
		public delegate void UseItemSkillReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32ItemID,int i32EffectID);
		public UseItemSkillReqDelegate	UseItemSkillReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32ItemID,int i32EffectID) => {  return false; };


		public delegate bool WeeklyChallengeRewardReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int i32ChallengeID);
		public delegate void WeeklyChallengeRewardReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,int i32ChallengeID);
		public WeeklyChallengeRewardReqDelegate	WeeklyChallengeRewardReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int i32ChallengeID) => {  return false; };


		/// <summary>
		/// Purchases run in two calls: a check step here and an apply step in BuyCashStepApplyReq.
		/// Both carry the recipient UID and the product ID.
		/// </summary>
		public delegate bool BuyCashStepCheckReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID);
		public delegate void BuyCashStepCheckReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID);
		public BuyCashStepCheckReqDelegate	BuyCashStepCheckReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID) => {  return false; };


		/// <summary>
		/// The apply step adds the store type, the purchase token and the purchase info strings.
		/// Validating them is entirely up to the handler.
		/// </summary>
		public delegate bool BuyCashStepApplyReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID,byte btStoreType,string strPurchaseToken,string strPurchaseInfo);
		public delegate void BuyCashStepApplyReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID,byte btStoreType,string strPurchaseToken,string strPurchaseInfo);
		public BuyCashStepApplyReqDelegate	BuyCashStepApplyReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strToUID,int i32ProductID,byte btStoreType,string strPurchaseToken,string strPurchaseInfo) => {  return false; };


		public delegate bool GiftBoxInfoReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void GiftBoxInfoReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public GiftBoxInfoReqDelegate	GiftBoxInfoReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// The gift index is a long, unlike the int IDs used elsewhere in this class.
		/// </summary>
		public delegate bool GiftBoxRecvReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long i64GiftIDX);
		public delegate void GiftBoxRecvReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,long i64GiftIDX);
		public GiftBoxRecvReqDelegate	GiftBoxRecvReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long i64GiftIDX) => {  return false; };


		/// <summary>
		/// The pester and send gift calls take a target UID and a RewardType.
		/// </summary>
		public delegate bool GiftBoxPesterReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strTargetUID,MelmeRen.RewardType rewardType);
		public delegate void GiftBoxPesterReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strTargetUID,MelmeRen.RewardType rewardType);
		public GiftBoxPesterReqDelegate	GiftBoxPesterReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strTargetUID,MelmeRen.RewardType rewardType) => {  return false; };


		public delegate bool GiftBoxSendReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string strRecvUID,MelmeRen.RewardType rewardType);
		public delegate void GiftBoxSendReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,string strRecvUID,MelmeRen.RewardType rewardType);
		public GiftBoxSendReqDelegate	GiftBoxSendReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string strRecvUID,MelmeRen.RewardType rewardType) => {  return false; };


		public delegate bool CashShopEventInfoReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void CashShopEventInfoReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public CashShopEventInfoReqDelegate	CashShopEventInfoReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool PeriodicRewardReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btPeriodicRewardType);
		public delegate void PeriodicRewardReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btPeriodicRewardType);
		public PeriodicRewardReqDelegate	PeriodicRewardReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btPeriodicRewardType) => {  return false; };


		public delegate bool RequestJackpotKingTopRankingReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RequestJackpotKingTopRankingReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RequestJackpotKingTopRankingReqDelegate	RequestJackpotKingTopRankingReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		public delegate bool RequestJackpotKingSeasonInfoReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate void RequestJackpotKingSeasonInfoReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext);
		public RequestJackpotKingSeasonInfoReqDelegate	RequestJackpotKingSeasonInfoReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext) => {  return false; };


		/// <summary>
		/// bFreeForVideoAD marks an entry requested as free in return for a video ad.
		/// </summary>
		public delegate bool JoinJackpotKingGameReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,bool bFreeForVideoAD);
		public delegate void JoinJackpotKingGameReqInvokeDelegate(Nettention.Proud.RmiContext rmiContext,bool bFreeForVideoAD);
		public JoinJackpotKingGameReqDelegate	JoinJackpotKingGameReq = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,bool bFreeForVideoAD) => {  return false; };


		/// <summary>
		/// btFallPinCnt is a byte, so it holds 0 to 255. Nothing here limits it to a real pin
		/// count.
		/// </summary>
		public delegate bool NotifyPlayJackpotKingGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,byte btFallPinCnt);
		public delegate void NotifyPlayJackpotKingGameInvokeDelegate(Nettention.Proud.RmiContext rmiContext,byte btFallPinCnt);
		public NotifyPlayJackpotKingGameDelegate	NotifyPlayJackpotKingGame = (Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte btFallPinCnt) => {  return false; };


	}


}
