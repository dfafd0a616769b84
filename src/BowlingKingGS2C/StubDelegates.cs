/*
 * Holds the receive handlers of a ProudNet RMI stub: for each incoming message there is a delegate
 * type and a public field holding an instance of it. Every message field starts with an anonymous
 * method that ignores its arguments and returns false, and the two invocation hooks start as empty
 * methods. Application code customizes reception by assigning its own methods to these fields;
 * they are not readonly, so they can be swapped at any time or combined with +=. Each delegate
 * type, its field and the default body must keep identical parameter lists for the class to
 * compile.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace BowlingKingGS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		//!< E_TO_C_REQUEST_LOGIN_ACK
		public delegate bool RequestLoginAckDelegate( Nettention.Proud.HostID remote,  Nettention.Proud.RmiContext rmiContext , bool bResult , MelmeRen.CActorInfo MyCharInfo , List<MelmeRen.CAchievementInProgress> listAchievementInProgress , System.DateTime serverTime );
		/// <summary>
		/// Parameters here spell out Nettention.Proud.HostID and Nettention.Proud.RmiContext, while
		/// later handlers use the short names brought in by the using directive. Both spellings
		/// name the same types, so a replacement handler may use either. The default is created by
		/// a field initializer, which runs before any constructor body, so every Stub instance
		/// starts with it.
		/// </summary>
		public RequestLoginAckDelegate RequestLoginAck = new RequestLoginAckDelegate(
			delegate(  Nettention.Proud.HostID remote,  Nettention.Proud.RmiContext rmiContext , bool bResult , MelmeRen.CActorInfo MyCharInfo , List<MelmeRen.CAchievementInProgress> listAchievementInProgress , System.DateTime serverTime )
			{ 
				// The default never reads bResult, MyCharInfo, the achievement list or serverTime,
				// so a null object or an empty list reaches it without error. The false result
				// goes back to whoever invokes the field; an assigned handler chooses its own
				// return value.
				return false;
			}
		);
		/// <summary>
		/// Unlike the message fields, this hook returns void, so the empty body is a complete no-op
		/// default. If subscribers are added with +=, each runs in list order, and an exception
		/// thrown by one stops the ones after it.
		/// </summary>
		public AfterRmiInvocationDelegate AfterRmiInvocation = new AfterRmiInvocationDelegate(
			delegate(AfterRmiSummary summary)
			{
			}
		);
		/// <summary>
		/// Same shape as the after hook but takes a BeforeRmiSummary. Replacing it with = discards
		/// the empty default, while += keeps it in the invocation list, which costs nothing because
		/// it does no work.
		/// </summary>
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = new BeforeRmiInvocationDelegate(
			delegate(BeforeRmiSummary summary)
			{
			}
		);
		//!< E_TO_C_NOTIFY_SEND_CHAT
		public delegate bool NotifySendChatDelegate(HostID remote, RmiContext rmiContext , int nUserPID , System.String strMessage );
		/// <summary>
		/// System.String in this signature is the same type as the string keyword used elsewhere in
		/// the class, so a handler written with either spelling matches.
		/// </summary>
		public NotifySendChatDelegate NotifySendChat = new NotifySendChatDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nUserPID , System.String strMessage )
			{ 
				// The chat text is dropped here: strMessage is never read, so a null or empty
				// message causes no error in the default.
				return false;
			}
		);

		//!< E_TO_C_JOIN_LANE_ACK
		public delegate bool JoinLaneAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode );
		/// <summary>
		/// Many acknowledgements in this class pair a bool bResult with an int error code. The
		/// default reads neither, so success and failure are treated alike until a handler is
		/// assigned.
		/// </summary>
		public JoinLaneAckDelegate JoinLaneAck = new JoinLaneAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_READY_TO_START_REQ
		public delegate bool ReadyToStartReqDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CActorInfo_Opponent OpponentInfo , MelmeRen.CEquipBallInfo EquipBall , MelmeRen.CEquipPinInfo EquipPin , MelmeRen.CEquipLaneInfo EquipLane , int nCompleteAchievementCnt , System.Collections.Generic.List<System.Int32> listCompleteAchievement , System.Collections.Generic.Dictionary<byte, int> dicTrickShotPreset , System.Collections.Generic.Dictionary<byte, int> dicQuestionBoxPreset , int nMissionID , int nJackpotRate );
		/// <summary>
		/// This message carries twelve arguments, the most of any handler in the class. The
		/// anonymous method must repeat them in the same order and with the same types, so adding a
		/// value to the message means editing both the delegate type above and this parameter list.
		/// </summary>
		public ReadyToStartReqDelegate ReadyToStartReq = new ReadyToStartReqDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CActorInfo_Opponent OpponentInfo , MelmeRen.CEquipBallInfo EquipBall , MelmeRen.CEquipPinInfo EquipPin , MelmeRen.CEquipLaneInfo EquipLane , int nCompleteAchievementCnt , System.Collections.Generic.List<System.Int32> listCompleteAchievement , System.Collections.Generic.Dictionary<byte, int> dicTrickShotPreset , System.Collections.Generic.Dictionary<byte, int> dicQuestionBoxPreset , int nMissionID , int nJackpotRate )
			{ 
				// nCompleteAchievementCnt arrives separately from listCompleteAchievement and
				// nothing here checks that they agree. Both preset dictionaries are keyed by byte,
				// so each holds at most 256 distinct keys; the default inspects none of them.
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_START_GAME
		public delegate bool NotifyStartGameDelegate( HostID remote, RmiContext rmiContext , ulong ulLaneNumber , byte btPlaySequence , long i64EntryFee , long i64WinningPrize );
		/// <summary>
		/// The lane number is an unsigned 64-bit value and the fee and prize are signed 64-bit
		/// values, so a handler that stores them in int must check the range first. btPlaySequence,
		/// as a byte, is limited to 0 through 255.
		/// </summary>
		public NotifyStartGameDelegate NotifyStartGame = new NotifyStartGameDelegate(
			delegate( HostID remote, RmiContext rmiContext , ulong ulLaneNumber , byte btPlaySequence , long i64EntryFee , long i64WinningPrize )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_EXPIRED_READY_TIME
		public delegate bool NotifyExpiredReadyTimeDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Only the two routing arguments are passed; the arrival of the call is the whole signal,
		/// so a handler has no payload to read.
		/// </summary>
		public NotifyExpiredReadyTimeDelegate NotifyExpiredReadyTime = new NotifyExpiredReadyTimeDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_EXPIRED_START_ACK_TIME
		public delegate bool NotifyExpiredStartAckTimeDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// This shares the two-argument shape of NotifyExpiredReadyTime, but the two fields hold
		/// distinct delegate types. An instance of one cannot be assigned to the other directly; a
		/// method group or lambda can be assigned to either.
		/// </summary>
		public NotifyExpiredStartAckTimeDelegate NotifyExpiredStartAckTime = new NotifyExpiredStartAckTimeDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PLAYER_LEAVE
		public delegate bool NotifyPlayerLeaveDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Another payload-free notification; the remote and rmiContext arguments are the only
		/// values a handler receives.
		/// </summary>
		public NotifyPlayerLeaveDelegate NotifyPlayerLeave = new NotifyPlayerLeaveDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_EXPIRED_REMAIN_TIME
		public delegate bool NotifyExpiredRemainTimeDelegate( HostID remote, RmiContext rmiContext , int nPID );
		/// <summary>
		/// Unlike the other expiry notices, this one names a player through nPID, so a handler can
		/// tell whose remaining time ran out.
		/// </summary>
		public NotifyExpiredRemainTimeDelegate NotifyExpiredRemainTime = new NotifyExpiredRemainTimeDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID )
			{ 
				return false;
			}
		);

		//!< E_TO_C_PLAYER_REBATTLE_ACK
		public delegate bool ReBattleAckDelegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , bool bIsAllIn );
		/// <summary>
		/// Combines the result pair with nPID and bIsAllIn; the default ignores all four values and
		/// returns false.
		/// </summary>
		public ReBattleAckDelegate ReBattleAck = new ReBattleAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , bool bIsAllIn )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_EXPIRED_REBATTLE_WAITTING_TIME
		public delegate bool NotifyExpiredReBattleWaittingTimeDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Payload-free like the ready and start-ack expiry notices, with its own delegate type so
		/// handlers cannot be shared by plain delegate assignment.
		/// </summary>
		public NotifyExpiredReBattleWaittingTimeDelegate NotifyExpiredReBattleWaittingTime = new NotifyExpiredReBattleWaittingTimeDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{ 
				return false;
			}
		);

		//!< E_TO_C_USE_ITEM_ACK
		public delegate bool UseItemAckDelegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nItemID , int nRemainCnt );
		/// <summary>
		/// nRemainCnt is an int count sent with the item id; the default does not store it, so
		/// nothing in this class tracks item counts.
		/// </summary>
		public UseItemAckDelegate UseItemAck = new UseItemAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nItemID , int nRemainCnt )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_BALL_PATH
		public delegate bool NotifyBallPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16Index , MelmeRen.CBowlingVector vectorPosition );
		/// <summary>
		/// Each call carries a single CBowlingVector plus a short index, whose range is -32768 to
		/// 32767. Ordering several points is up to an assigned handler, which would use i16Index to
		/// do so.
		/// </summary>
		public NotifyBallPathDelegate NotifyBallPath = new NotifyBallPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16Index , MelmeRen.CBowlingVector vectorPosition )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PIN_PATH
		public delegate bool NotifyPinPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16Index , System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath );
		/// <summary>
		/// Same target and index arguments as NotifyBallPath, but the positions arrive as a list in
		/// one call; an empty list is accepted because the default never reads it.
		/// </summary>
		public NotifyPinPathDelegate NotifyPinPath = new NotifyPinPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16Index , System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PLAY_RESULT
		public delegate bool NotifyPlayResultDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , byte btTurnType , byte btScore , byte btPinFallCount , System.Collections.Generic.List<System.Boolean> listPinState , bool nIsGutter );
		/// <summary>
		/// btScore and btPinFallCount are bytes, so each is limited to 0 through 255. Nothing here
		/// fixes the length of listPinState or checks it against btPinFallCount.
		/// </summary>
		public NotifyPlayResultDelegate NotifyPlayResult = new NotifyPlayResultDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , byte btTurnType , byte btScore , byte btPinFallCount , System.Collections.Generic.List<System.Boolean> listPinState , bool nIsGutter )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_NEXT_PLAYER
		public delegate bool NotifyNextPlayerDelegate( HostID remote, RmiContext rmiContext , int nTargetPID );
		/// <summary>
		/// Carries only the target id; the default leaves any turn state in the application
		/// unchanged.
		/// </summary>
		public NotifyNextPlayerDelegate NotifyNextPlayer = new NotifyNextPlayerDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_GAME_RESULT
		public delegate bool NotifyGameResultDelegate( HostID remote, RmiContext rmiContext , byte btEndType , int nWinnerPID , long i64NextReBattleEntryFee , byte btGameMode ,  MelmeRen.CPCWeeklyChallengeStatistics_CS WCStatistics,  MelmeRen.CPCFriendBattleStatistics_CS FBStatistics,  MelmeRen.CPCNormalBattleStatistics_CS NBStatistics );
		/// <summary>
		/// All three statistics objects are parameters on every call. The default reads none of
		/// them, so any that arrive null cause no error here; a handler must check for null before
		/// using them.
		/// </summary>
		public NotifyGameResultDelegate NotifyGameResult = new NotifyGameResultDelegate(
			delegate( HostID remote, RmiContext rmiContext , byte btEndType , int nWinnerPID , long i64NextReBattleEntryFee , byte btGameMode ,  MelmeRen.CPCWeeklyChallengeStatistics_CS WCStatistics,  MelmeRen.CPCFriendBattleStatistics_CS FBStatistics,  MelmeRen.CPCNormalBattleStatistics_CS NBStatistics )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_CHIP
		public delegate bool NotifyChangeChipDelegate( HostID remote, RmiContext rmiContext , long i64RemainChip );
		/// <summary>
		/// The chip amount is a signed 64-bit value; a handler that narrows it to int can overflow
		/// for values above 2147483647.
		/// </summary>
		public NotifyChangeChipDelegate NotifyChangeChip = new NotifyChangeChipDelegate(
			delegate( HostID remote, RmiContext rmiContext , long i64RemainChip )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_GOLD
		public delegate bool NotifyChangeGoldDelegate( HostID remote, RmiContext rmiContext , long i64RemainGold );
		/// <summary>
		/// Gold, like chips, is sent as a long remaining amount, which suggests an absolute value
		/// rather than a change; the default discards it either way.
		/// </summary>
		public NotifyChangeGoldDelegate NotifyChangeGold = new NotifyChangeGoldDelegate(
			delegate( HostID remote, RmiContext rmiContext , long i64RemainGold )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_EXPERIENCE
		public delegate bool NotifyChangeExpDelegate( HostID remote, RmiContext rmiContext , int i32CurExp , int i32CurLevelMaxExp );
		/// <summary>
		/// Current experience and the current level's maximum arrive together as ints, so a handler
		/// can compute progress as i32CurExp divided by i32CurLevelMaxExp; for example 300 and 1200
		/// give 25 percent. A zero maximum would need a guard.
		/// </summary>
		public NotifyChangeExpDelegate NotifyChangeExp = new NotifyChangeExpDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32CurExp , int i32CurLevelMaxExp )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_LEVEL_UP
		public delegate bool NotifyLevelUpDelegate( HostID remote, RmiContext rmiContext , int i32CurLevel );
		/// <summary>
		/// Only the new level is passed, as an int; the default does nothing with it.
		/// </summary>
		public NotifyLevelUpDelegate NotifyLevelUp = new NotifyLevelUpDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32CurLevel )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_TICKET
		public delegate bool NotifyChangeTicketDelegate( HostID remote, RmiContext rmiContext , int i32RemainTicket );
		/// <summary>
		/// The ticket count arrives as an int, unlike chips and gold, which use long.
		/// </summary>
		public NotifyChangeTicketDelegate NotifyChangeTicket = new NotifyChangeTicketDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32RemainTicket )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_LADDERPOINT
		public delegate bool NotifyChangeLadderPointDelegate( HostID remote, RmiContext rmiContext , int i32CurLadderPoint );
		/// <summary>
		/// The ladder point value is an int and is passed as the current total.
		/// </summary>
		public NotifyChangeLadderPointDelegate NotifyChangeLadderPoint = new NotifyChangeLadderPointDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32CurLadderPoint )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_GRADE
		public delegate bool NotifyChangeGradeDelegate( HostID remote, RmiContext rmiContext , byte btCurGrade );
		/// <summary>
		/// The grade is a byte, so it can only hold values from 0 through 255.
		/// </summary>
		public NotifyChangeGradeDelegate NotifyChangeGrade = new NotifyChangeGradeDelegate(
			delegate( HostID remote, RmiContext rmiContext , byte btCurGrade )
			{ 
				return false;
			}
		);

		//!< E_TO_C_STAGE_USER_CNT_ACK
		public delegate bool StageUserCntAckDelegate( HostID remote, RmiContext rmiContext , Dictionary< int , int > dicStageUser );
		/// <summary>
		/// The generic arguments are written with spaces inside the angle brackets, which is still
		/// the ordinary Dictionary of int to int. Keys are unique, so each stage id can appear once
		/// per message.
		/// </summary>
		public StageUserCntAckDelegate StageUserCntAck = new StageUserCntAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , Dictionary< int , int > dicStageUser )
			{ 
				return false;
			}
		);

		//!< E_TO_C_BINARY_BALL_PATH
		public delegate bool NotifyBinaryBallPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , string strBallPath );
		/// <summary>
		/// The path arrives as a single string; the default does not parse it, so its format is
		/// left entirely to an assigned handler.
		/// </summary>
		public NotifyBinaryBallPathDelegate NotifyBinaryBallPath = new NotifyBinaryBallPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , string strBallPath )
			{ 
				return false;
			}
		);

		//!< E_TO_C_BINARY_PIN_PATH
		public delegate bool NotifyBinaryPinPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , string strPinPath );
		/// <summary>
		/// Mirrors NotifyBinaryBallPath with a pin path string; the two delegate types are separate
		/// even though their parameter lists match.
		/// </summary>
		public NotifyBinaryPinPathDelegate NotifyBinaryPinPath = new NotifyBinaryPinPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , string strPinPath )
			{ 
				return false;
			}
		);

		//!< E_TO_C_REFRESH_ACTOR_DATA_ACK
		public delegate bool RefreshActorDataAckDelegate( HostID remote, RmiContext rmiContext , bool bResult );
		/// <summary>
		/// Only a bool result is passed, with no error code, unlike most acknowledgements in this
		/// class.
		/// </summary>
		public RefreshActorDataAckDelegate RefreshActorDataAck = new RefreshActorDataAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult )
			{ 
				return false;
			}
		);

		//!< E_TO_C_PLAY_SLOT_MACHINE_ACK
		public delegate bool PlaySlotMachineAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btTicketType , int nProbabilityID , int nBasePrize , byte btExtraMultiple , System.DateTime dtNextFreeSlotMachineTime );
		/// <summary>
		/// dtNextFreeSlotMachineTime is a DateTime value type, so it can never be null. The byte
		/// btExtraMultiple is limited to 0 through 255.
		/// </summary>
		public PlaySlotMachineAckDelegate PlaySlotMachineAck = new PlaySlotMachineAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btTicketType , int nProbabilityID , int nBasePrize , byte btExtraMultiple , System.DateTime dtNextFreeSlotMachineTime )
			{ 
				return false;
			}
		);

		//!< E_TO_C_COLLECT_CHIP_ACK
		public delegate bool CollectChipAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode );
		/// <summary>
		/// Another result and error code pair with no payload; the default ignores both.
		/// </summary>
		public CollectChipAckDelegate CollectChipAck = new CollectChipAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PAY_REWARD
		public delegate bool NotifyPayRewardDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount );
		/// <summary>
		/// The reward type and cost type are bytes sent next to an int item id and count; the
		/// default applies no reward.
		/// </summary>
		public NotifyPayRewardDelegate NotifyPayReward = new NotifyPayRewardDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_ACHIEVEMENT_COMPLETE
		public delegate bool NotifyAchievementCompleteDelegate( HostID remote, RmiContext rmiContext , int nAchievementID );
		/// <summary>
		/// Only the achievement id is passed; nothing here removes it from any in-progress list
		/// received at login.
		/// </summary>
		public NotifyAchievementCompleteDelegate NotifyAchievementComplete = new NotifyAchievementCompleteDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nAchievementID )
			{ 
				return false;
			}
		);

		////-----------------------------------------------------------------
		//// Friend
		////-----------------------------------------------------------------

		//!< E_TO_C_SEND_FRIENDS_INFO
		public delegate bool SendFriendsInfoDelegate( HostID remote, RmiContext rmiContext , System.Collections.Generic.List<MelmeRen.CFriendInfo> listFriendsInfo );
		/// <summary>
		/// The friends list may be empty; the default returns false without reading it.
		/// </summary>
		public SendFriendsInfoDelegate SendFriendsInfo = new SendFriendsInfoDelegate(
			delegate( HostID remote, RmiContext rmiContext , System.Collections.Generic.List<MelmeRen.CFriendInfo> listFriendsInfo )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_ONLINE_FRIENDS
		public delegate bool NotifyOnlineFriendsDelegate( HostID remote, RmiContext rmiContext , Dictionary< string , int > dicOnlieFriends );
		/// <summary>
		/// The delegate type writes Dictionary&lt; string , int &gt; and the anonymous method
		/// writes System.Collections.Generic.Dictionary&lt;System.String,System.Int32&gt;; these
		/// are the same type, which is why the field initializer compiles.
		/// </summary>
		public NotifyOnlineFriendsDelegate NotifyOnlineFriends = new NotifyOnlineFriendsDelegate(
			delegate( HostID remote, RmiContext rmiContext , System.Collections.Generic.Dictionary<System.String,System.Int32> dicOnlieFriends )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_FRIEND_ONLINE_STATE
		public delegate bool NotifyChangeFriendOnlineStateDelegate( HostID remote, RmiContext rmiContext , string strFriendUID , byte btType );
		/// <summary>
		/// The friend is identified by the string strFriendUID and the new state by the byte
		/// btType.
		/// </summary>
		public NotifyChangeFriendOnlineStateDelegate NotifyChangeFriendOnlineState = new NotifyChangeFriendOnlineStateDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID , byte btType )
			{ 
				return false;
			}
		);

		//!< E_TO_C_INVITE_INGAME_FRIEND_ACK
		public delegate bool InviteInGameFriendAckDelegate( HostID remote, RmiContext rmiContext , int nFriendPID , bool bResult , int nErrorCode );
		/// <summary>
		/// This acknowledgement names the friend by int nFriendPID, while the accept, refuse, block
		/// and unblock acknowledgements that follow use the string strFriendUID.
		/// </summary>
		public InviteInGameFriendAckDelegate InviteInGameFriendAck = new InviteInGameFriendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nFriendPID , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_ACCEPT_INVITE_INGAME_FRIEND_ACK
		public delegate bool AcceptInviteInGameFriendAckDelegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode );
		/// <summary>
		/// Same parameter list as the refuse, block and unblock acknowledgements, each with its own
		/// delegate type.
		/// </summary>
		public AcceptInviteInGameFriendAckDelegate AcceptInviteInGameFriendAck = new AcceptInviteInGameFriendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_REFUSE_INVITE_INGAME_FRIEND_ACK
		public delegate bool RefuseInviteInGameFriendAckDelegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode );
		/// <summary>
		/// The default returns false without reading strFriendUID, so an empty id causes no error
		/// here.
		/// </summary>
		public RefuseInviteInGameFriendAckDelegate RefuseInviteInGameFriendAck = new RefuseInviteInGameFriendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_BLOCK_FRIEND_ACK
		public delegate bool BlockFriendAckDelegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode );
		/// <summary>
		/// Block and unblock share one parameter list but are separate fields, so each must be
		/// assigned on its own.
		/// </summary>
		public BlockFriendAckDelegate BlockFriendAck = new BlockFriendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_UNBLOCK_FRIEND_ACK
		public delegate bool UnBlockFriendAckDelegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode );
		/// <summary>
		/// Unassigned, this leaves any block state in the application untouched.
		/// </summary>
		public UnBlockFriendAckDelegate UnBlockFriendAck = new UnBlockFriendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_JOIN_FRIEND_BATTLE_ACK
		public delegate bool JoinFriendBattleAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode );
		/// <summary>
		/// Result and error code only; no battle details travel with this acknowledgement.
		/// </summary>
		public JoinFriendBattleAckDelegate JoinFriendBattleAck = new JoinFriendBattleAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_RECEIVE_FRIEND_BATTLE
		public delegate bool NotifyReceiveFriendBattleDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CUserMatchingInfo info );
		/// <summary>
		/// The whole invitation arrives as one CUserMatchingInfo object; the default never reads
		/// it, so null is tolerated here.
		/// </summary>
		public NotifyReceiveFriendBattleDelegate NotifyReceiveFriendBattle = new NotifyReceiveFriendBattleDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CUserMatchingInfo info )
			{ 
				return false;
			}
		);

		//!< E_TO_C_ACCEPT_FRIEND_BATTLE_ACK
		public delegate bool AcceptFriendBattleAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode );
		/// <summary>
		/// Same shape as JoinFriendBattleAck and RefuseFriendBattleAck, each a separate delegate
		/// type.
		/// </summary>
		public AcceptFriendBattleAckDelegate AcceptFriendBattleAck = new AcceptFriendBattleAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_REFUSE_FRIEND_BATTLE_ACK
		public delegate bool RefuseFriendBattleAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode );
		public RefuseFriendBattleAckDelegate RefuseFriendBattleAck = new RefuseFriendBattleAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_REFUSE_FRIEND_BATTLE
		public delegate bool NotifyRefuseFriendBattleDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Payload-free, so a handler cannot learn from the arguments who refused.
		/// </summary>
		public NotifyRefuseFriendBattleDelegate NotifyRefuseFriendBattle = new NotifyRefuseFriendBattleDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_EXPIRED_FRIEND_BATTLE_WAITTING_TIME
		public delegate bool NotifyExpiredFriendBattleWaittingTimeDelegate( HostID remote, RmiContext rmiContext , string strFriendUID );
		/// <summary>
		/// Names the friend by strFriendUID, unlike the payload-free refuse notification above.
		/// </summary>
		public NotifyExpiredFriendBattleWaittingTimeDelegate NotifyExpiredFriendBattleWaittingTime = new NotifyExpiredFriendBattleWaittingTimeDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_FRIEND_BATTLE_BY_REQUESTER
		public delegate bool NotifyCancelFriendBattleByRequesterDelegate( HostID remote, RmiContext rmiContext , string strFriendUID );
		/// <summary>
		/// Same single string argument as the preceding expiry notice, held in a separate field.
		/// </summary>
		public NotifyCancelFriendBattleByRequesterDelegate NotifyCancelFriendBattleByRequester = new NotifyCancelFriendBattleByRequesterDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strFriendUID )
			{ 
				return false;
			}
		);

		////-----------------------------------------------------------------
		//// [Cash] InGame
		////-----------------------------------------------------------------

		//!< E_TO_C_CHANGE_INGAME_EQUIP_BALL_ACK
		public delegate bool ChangeInGameEquipBallAckDelegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , MelmeRen.CEquipBallInfo BallInfo );
		/// <summary>
		/// The confirmed ball arrives as a CEquipBallInfo object next to nPID, while the pin and
		/// lane change acknowledgements later in the class send only an int id.
		/// </summary>
		public ChangeInGameEquipBallAckDelegate ChangeInGameEquipBallAck = new ChangeInGameEquipBallAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , MelmeRen.CEquipBallInfo BallInfo )
			{ 
				return false;
			}
		);

		////-----------------------------------------------------------------
		//// [Cash] Ranking
		////-----------------------------------------------------------------

		//!< E_TO_C_NOTIFY_RANKING_SEASON_INFO_ACK
		public delegate bool NotifyRankingSeasonInfoAckDelegate( HostID remote, RmiContext rmiContext , MelmeRen.RankingSeasonInfo seasonInfo );
		/// <summary>
		/// The season information is one object; the default ignores it.
		/// </summary>
		public NotifyRankingSeasonInfoAckDelegate NotifyRankingSeasonInfoAck = new NotifyRankingSeasonInfoAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.RankingSeasonInfo seasonInfo )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PLAYER_RANKING_INFO_ACK
		public delegate bool NotifyPlayerRankingInfoAckDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CRankingInfo rankingInfo );
		/// <summary>
		/// Carries a single CRankingInfo for the player; the default returns false without touching
		/// it.
		/// </summary>
		public NotifyPlayerRankingInfoAckDelegate NotifyPlayerRankingInfoAck = new NotifyPlayerRankingInfoAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CRankingInfo rankingInfo )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_RANKING_LIST
		public delegate bool NotifyRankingListDelegate( HostID remote, RmiContext rmiContext , MelmeRen.RankingType rankingType , MelmeRen.RankingListResultType resultType , System.Collections.Generic.List<MelmeRen.CRankingUserData> rankingList );
		/// <summary>
		/// The ranking type and result type are typed enums rather than bytes, so a handler can
		/// switch on named values; the list may be empty.
		/// </summary>
		public NotifyRankingListDelegate NotifyRankingList = new NotifyRankingListDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.RankingType rankingType , MelmeRen.RankingListResultType resultType , System.Collections.Generic.List<MelmeRen.CRankingUserData> rankingList )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PLAYER_RANKING_HISTORY_ACK
		public delegate bool NotifyPlayerRankingHistoryAckDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CRankingUserHistory rankingHistory , System.Collections.Generic.List<MelmeRen.CRankingUserHistory> listTopUserRankingHistory );
		/// <summary>
		/// One history entry for the player plus a list for top users; the default reads neither.
		/// </summary>
		public NotifyPlayerRankingHistoryAckDelegate NotifyPlayerRankingHistoryAck = new NotifyPlayerRankingHistoryAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CRankingUserHistory rankingHistory , System.Collections.Generic.List<MelmeRen.CRankingUserHistory> listTopUserRankingHistory )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_PAY_PERIODIC_REWARD
		public delegate bool NotifyPayPeriodicRewardDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount , byte btRewardSeq , int nRemainTime );
		/// <summary>
		/// Extends the NotifyPayReward argument list with btRewardSeq and nRemainTime, giving ten
		/// arguments in all.
		/// </summary>
		public NotifyPayPeriodicRewardDelegate NotifyPayPeriodicReward = new NotifyPayPeriodicRewardDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount , byte btRewardSeq , int nRemainTime )
			{ 
				return false;
			}
		);

		//시간 기반 궤적 정보
		//!< E_TO_C_NOTIFY_NEW_BALL_PATH
		public delegate bool NotifyNewBallPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16TimeLine , MelmeRen.CNewBowlingVector vectorPosition );
		/// <summary>
		/// The ball position uses CNewBowlingVector and the index is named i16TimeLine, while
		/// NotifyBallPath uses CBowlingVector with i16Index; a handler written for one will not
		/// match the other.
		/// </summary>
		public NotifyNewBallPathDelegate NotifyNewBallPath = new NotifyNewBallPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16TimeLine , MelmeRen.CNewBowlingVector vectorPosition )
			{ 
				return false;
			}
		);
		//!< E_TO_C_NOTIFY_NEW_PIN_PATH
		public delegate bool NotifyNewPinPathDelegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16TimeLine , System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath );
		/// <summary>
		/// Takes a list of CBowlingVector, the same element type as NotifyPinPath, with a short
		/// timeline value instead of an index.
		/// </summary>
		public NotifyNewPinPathDelegate NotifyNewPinPath = new NotifyNewPinPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nTargetPID , short i16TimeLine , System.Collections.Generic.List<MelmeRen.CBowlingVector> listPinPath )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_BINARY_ROUND_PATH
		public delegate bool NotifyBinaryRoundPathDelegate( HostID remote, RmiContext rmiContext , int nAIPID , bool bIsClassic , string strBallPath , string strPinPath );
		/// <summary>
		/// Carries both path strings in one call plus bIsClassic and nAIPID; the default parses
		/// neither string.
		/// </summary>
		public NotifyBinaryRoundPathDelegate NotifyBinaryRoundPath = new NotifyBinaryRoundPathDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nAIPID , bool bIsClassic , string strBallPath , string strPinPath )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_MOVE_GAME_SERVER
		public delegate bool NotifyMoveGameServerDelegate( HostID remote, RmiContext rmiContext , string strMoveIP , int nMovePort );
		/// <summary>
		/// The address arrives as a string and the port as an int; the default does not reconnect,
		/// so an unassigned stub ignores this message.
		/// </summary>
		public NotifyMoveGameServerDelegate NotifyMoveGameServer = new NotifyMoveGameServerDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strMoveIP , int nMovePort )
			{ 
				return false;
			}
		);
		//!< E_TO_C_NOTIFY_ROULETTE
		public delegate bool NotifyRouletteDelegate( HostID remote, RmiContext rmiContext , MelmeRen.RouletteResultType resultType , System.Collections.Generic.List<MelmeRen.CReward> listRewardInfo );
		/// <summary>
		/// The result type is an enum and the rewards a list; the default grants nothing.
		/// </summary>
		public NotifyRouletteDelegate NotifyRoulette = new NotifyRouletteDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.RouletteResultType resultType , System.Collections.Generic.List<MelmeRen.CReward> listRewardInfo )
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_SINGLE_STAGE_PLAYINFO
		public delegate bool NotifySingleStagePlayInfoDelegate( HostID remote, RmiContext rmiContext , int i32StageID , int i32SeasonID , int i32PlayCnt );
		/// <summary>
		/// Stage id, season id and play count are all ints passed together.
		/// </summary>
		public NotifySingleStagePlayInfoDelegate NotifySingleStagePlayInfo = new NotifySingleStagePlayInfoDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32StageID , int i32SeasonID , int i32PlayCnt )
			{ 
				return false;
			}
		);

		//!< E_TO_C_BUY_INGAME_EQUIP_BALL_ACK
		public delegate bool BuyInGameEquipBallAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32BallID );
		/// <summary>
		/// The error code parameter is named ErrorCode here; parameter names do not have to match
		/// between a delegate type and the method assigned to it, only the types and order do.
		/// </summary>
		public BuyInGameEquipBallAckDelegate BuyInGameEquipBallAck = new BuyInGameEquipBallAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32BallID )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_CONSUME_ITEM
		public delegate bool NotifyChangeConsumeItemDelegate( HostID remote, RmiContext rmiContext , int i32ItemID , Int16 i16Count );
		/// <summary>
		/// The count is an Int16, limited to -32768 through 32767, smaller than the int counts used
		/// by UseItemAck.
		/// </summary>
		public NotifyChangeConsumeItemDelegate NotifyChangeConsumeItem = new NotifyChangeConsumeItemDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32ItemID , Int16 i16Count )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_SYSTEM_ACCOUNT_MESSAGE
		public delegate bool NotifySystemPopUpDelegate( HostID remote, RmiContext rmiContext , string strCation , string strMessage );
		/// <summary>
		/// Both caption and message are strings; the default shows nothing.
		/// </summary>
		public NotifySystemPopUpDelegate NotifySystemPopUp = new NotifySystemPopUpDelegate(
			delegate( HostID remote, RmiContext rmiContext , string strCation , string strMessage )
			{
				return false;
			}
		);

		/// <summary>
		/// Unlike its neighbours, this delegate type has no message tag above it. It takes only the
		/// list of CSearchPlayerInfo entries besides the routing arguments.
		/// </summary>
		public delegate bool NotifySearchPlayerDelegate( HostID remote, RmiContext rmiContext , List<MelmeRen.CSearchPlayerInfo> searchPlayers );
		/// <summary>
		/// The anonymous method's spacing differs from the declaration, which has no effect; types
		/// and order match, so it compiles.
		/// </summary>
		public NotifySearchPlayerDelegate NotifySearchPlayer = new NotifySearchPlayerDelegate(
			delegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CSearchPlayerInfo> searchPlayers)
			{
				return false;
			}
		);

		//!< E_TO_C_USER_PING_ACK
		public delegate bool UserPingAckDelegate( HostID remote, RmiContext rmiContext , Dictionary< int , int > dicUserPing );
		/// <summary>
		/// Keys are unique, so each int key appears at most once per message.
		/// </summary>
		public UserPingAckDelegate UserPingAck = new UserPingAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , Dictionary< int , int > dicUserPing )
			{
				return false;
			}
		);

		//!< E_TO_C_ROLLBACK_FRAME_ACK
		public delegate bool RollBackFrameAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int nStartFrameIdx );
		/// <summary>
		/// nStartFrameIdx is an int passed with the result; the default ignores both.
		/// </summary>
		public RollBackFrameAckDelegate RollBackFrameAck = new RollBackFrameAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int nStartFrameIdx )
			{ 
				return false;
			}
		);

		//!< E_TO_C_CHANGE_INGAME_EQUIP_PIN_ACK
		public delegate bool ChangeInGameEquipPinAckDelegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nPinID );
		/// <summary>
		/// Unlike ChangeInGameEquipBallAck, the confirmed pin is given only by the int nPinID.
		/// </summary>
		public ChangeInGameEquipPinAckDelegate ChangeInGameEquipPinAck = new ChangeInGameEquipPinAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nPinID )
			{ 
				return false;
			}
		);

		//!< E_TO_C_BUY_INGAME_EQUIP_PIN_ACK
		public delegate bool BuyInGameEquipPinAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32PinID );
		/// <summary>
		/// Same shape as BuyInGameEquipBallAck with a pin id, in a separate delegate type.
		/// </summary>
		public BuyInGameEquipPinAckDelegate BuyInGameEquipPinAck = new BuyInGameEquipPinAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32PinID)
			{ 
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_MISSION_PROGRESS
		public delegate bool NotifyMissionProgressDelegate( HostID remote, RmiContext rmiContext , int nMissionID , int nProgress, bool bComplete);
		/// <summary>
		/// Progress and completion arrive together, so a handler can update and close a mission
		/// from one call.
		/// </summary>
		public NotifyMissionProgressDelegate NotifyMissionProgress = new NotifyMissionProgressDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nMissionID, int nProgress, bool bComplete)
			{ 
				return false;
			}
		);

		//!< E_TO_C_CHANGE_INGAME_EQUIP_LANE_ACK
		public delegate bool ChangeInGameEquipLaneAckDelegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nLaneID );
		/// <summary>
		/// Matches ChangeInGameEquipPinAck except the last int is nLaneID.
		/// </summary>
		public ChangeInGameEquipLaneAckDelegate ChangeInGameEquipLaneAck = new ChangeInGameEquipLaneAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nLaneID )
			{
				return false;
			}
		);

		//!< E_TO_C_BUY_INGAME_EQUIP_LANE_ACK
		public delegate bool BuyInGameEquipLaneAckDelegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32LaneID );
		/// <summary>
		/// Same argument list as the ball and pin purchase acknowledgements, with a lane id.
		/// </summary>
		public BuyInGameEquipLaneAckDelegate BuyInGameEquipLaneAck = new BuyInGameEquipLaneAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult , int ErrorCode , int i32LaneID )
			{
				return false;
			}
		);

		//!< E_TO_C_REWARD_PIN_PIECE_ACK
		public delegate bool RewardPinPieceAckDelegate( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot );
		/// <summary>
		/// Same parameter list as RewardLanePieceAck, including the int named i32LaneID and the
		/// byte btGainSlot, yet a separate delegate type.
		/// </summary>
		public RewardPinPieceAckDelegate RewardPinPieceAck = new RewardPinPieceAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
			{
				return false;
			}
		);

		//!< E_TO_C_REWARD_LANE_PIECE_ACK
		public delegate bool RewardLanePieceAckDelegate( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode,int i32LaneID, string strCollection, byte btGainSlot );
		/// <summary>
		/// btGainSlot is a byte, limited to 0 through 255; the default does not read strCollection.
		/// </summary>
		public RewardLanePieceAckDelegate RewardLanePieceAck = new RewardLanePieceAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode,int i32LaneID, string strCollection, byte btGainSlot )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_DIAMOND
		public delegate bool NotifyChangeDiamondDelegate( HostID remote, RmiContext rmiContext , int i32RemainDiamond );
		/// <summary>
		/// The diamond balance is an int, unlike gold and chips, which use long.
		/// </summary>
		public NotifyChangeDiamondDelegate NotifyChangeDiamond = new NotifyChangeDiamondDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32RemainDiamond)
			{
				return false;
			}
		);

		//!< E_TO_C_MINIGAME_HIGH_LOW_START_ACK
		public delegate bool MiniGameHiLowStartAckDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CNetHiLowDelearPlayInfo DelearPlayInfo );
		/// <summary>
		/// The whole dealer state arrives in a single CNetHiLowDelearPlayInfo object.
		/// </summary>
		public MiniGameHiLowStartAckDelegate MiniGameHiLowStartAck = new MiniGameHiLowStartAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CNetHiLowDelearPlayInfo DelearPlayInfo)
			{
				return false;
			}
		);

		//!< E_TO_C_MINIGAME_HIGH_LOW_PLAY_ACK
		public delegate bool MiniGameHiLowPlayAckDelegate( HostID remote, RmiContext rmiContext , MelmeRen.CNetHiLowGamblerPlayInfo GamblerPlayInfo );
		/// <summary>
		/// The gambler's result arrives as one CNetHiLowGamblerPlayInfo object; the default ignores
		/// it.
		/// </summary>
		public MiniGameHiLowPlayAckDelegate MiniGameHiLowPlayAck = new MiniGameHiLowPlayAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , MelmeRen.CNetHiLowGamblerPlayInfo GamblerPlayInfo)
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_MINIGAME_HIGH_LOW_REWARD_ACK
		public delegate bool NotifyMiniGameHiLowRewardAckDelegate( HostID remote, RmiContext rmiContext , int i32ItemKey , int i32Amount , int i32RewardChip );
		/// <summary>
		/// Item key, amount and reward chips are three ints; the chip reward is int here although
		/// the chip balance in NotifyChangeChip is long.
		/// </summary>
		public NotifyMiniGameHiLowRewardAckDelegate NotifyMiniGameHiLowRewardAck = new NotifyMiniGameHiLowRewardAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32ItemKey , int i32Amount , int i32RewardChip)
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_USE_ITEMSKILL_ACK
		public delegate bool NotifyUseItemSkillAckDelegate( HostID remote, RmiContext rmiContext, bool bResult , int i32UsePID , int i32EffectID );
		/// <summary>
		/// This acknowledgement puts bResult after rmiContext but has no error code, only the user
		/// id and effect id.
		/// </summary>
		public NotifyUseItemSkillAckDelegate NotifyUseItemSkillAck = new NotifyUseItemSkillAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult , int i32UsePID , int i32EffectID)
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_STAMINA_ACK
		public delegate bool NotifyChangeStaminaAckDelegate( HostID remote, RmiContext rmiContext , int i32RemainStamina , long i64NextRecoveryRemainTime);
		/// <summary>
		/// The remaining stamina is an int and the time until recovery a long; the default keeps
		/// neither.
		/// </summary>
		public NotifyChangeStaminaAckDelegate NotifyChangeStaminaAck = new NotifyChangeStaminaAckDelegate(
			delegate( HostID remote, RmiContext rmiContext , int i32RemainStamina , long i64NextRecoveryRemainTime)
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_WEEKLY_CHALLENGE_INFO
		public delegate bool NotifyWeeklyChallengeInfoDelegate( HostID remote, RmiContext rmiContext, long i64NextUpdateRemainTime, List<MelmeRen.CNetWeeklyChallenge> listWeeklyChallengeInfo);
		/// <summary>
		/// The next-update time is a long sent before the challenge list, which may be empty.
		/// </summary>
		public NotifyWeeklyChallengeInfoDelegate NotifyWeeklyChallengeInfo = new NotifyWeeklyChallengeInfoDelegate(
			delegate( HostID remote, RmiContext rmiContext, long i64NextUpdateRemainTime, List<MelmeRen.CNetWeeklyChallenge> listWeeklyChallengeInfo )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_WEEKLY_CHALLENGE_STATE
		public delegate bool NotifyWeeklyChallengeStateDelegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CNetWeeklyChallengeState> listWeeklyChallengeState);
		/// <summary>
		/// Only a list of state entries is passed; the default reads none.
		/// </summary>
		public NotifyWeeklyChallengeStateDelegate NotifyWeeklyChallengeState = new NotifyWeeklyChallengeStateDelegate(
			delegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CNetWeeklyChallengeState> listWeeklyChallengeState )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_WEEKLY_CHALLENGE_REWARD
		public delegate bool NotifyWeeklyChallengeRewardDelegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CReward> listReward);
		/// <summary>
		/// Rewards use the same CReward element type as NotifyRoulette.
		/// </summary>
		public NotifyWeeklyChallengeRewardDelegate NotifyWeeklyChallengeReward = new NotifyWeeklyChallengeRewardDelegate(
			delegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CReward> listReward )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_WEEKLY_CHALLENGE_JOIN_WAIT
		public delegate bool NotifyWeeklyChallengeJoinWaitDelegate( HostID remote, RmiContext rmiContext);
		/// <summary>
		/// Payload-free; the call itself is the whole signal.
		/// </summary>
		public NotifyWeeklyChallengeJoinWaitDelegate NotifyWeeklyChallengeJoinWait = new NotifyWeeklyChallengeJoinWaitDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{
				return false;
			}
		);

		//!< E_TO_C_BUY_CASH_STEP_CHECK_ACK
		public delegate bool BuyCashStepCheckAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken);
		/// <summary>
		/// The result arrives with a purchase token string; the default stores neither.
		/// </summary>
		public BuyCashStepCheckAckDelegate BuyCashStepCheckAck = new BuyCashStepCheckAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken )
			{
				return false;
			}
		);

		//!< E_TO_C_BUY_CASH_STEP_APPLY_ACK
		public delegate bool BuyCashStepApplyAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken);
		/// <summary>
		/// Same parameter list as BuyCashStepCheckAck in a separate delegate type, so each must be
		/// assigned separately.
		/// </summary>
		public BuyCashStepApplyAckDelegate BuyCashStepApplyAck = new BuyCashStepApplyAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_GIFT_BOX_ACK
		public delegate bool NotifyGiftBoxAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, List<MelmeRen.CGiftBoxInfo> dicGiftBoxInfo, List<MelmeRen.CGiftBoxHistory> listSendGiftHistory, List<MelmeRen.CGiftBoxHistory> listPesterGiftHistory );
		/// <summary>
		/// dicGiftBoxInfo is a List of CGiftBoxInfo, not a dictionary, so it is read by index and
		/// can hold repeated entries. Two history lists of the same element type follow it.
		/// </summary>
		public NotifyGiftBoxAckDelegate NotifyGiftBoxAck = new NotifyGiftBoxAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, List<MelmeRen.CGiftBoxInfo> dicGiftBoxInfo, List<MelmeRen.CGiftBoxHistory> listSendGiftHistory, List<MelmeRen.CGiftBoxHistory> listPesterGiftHistory )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_INSERT_GIFT
		public delegate bool NotifyInsertGiftDelegate( HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.CGiftBoxInfo cGiftBoxInfo );
		/// <summary>
		/// A single CGiftBoxInfo arrives with bResult; the default adds nothing to any gift list.
		/// </summary>
		public NotifyInsertGiftDelegate NotifyInsertGift = new NotifyInsertGiftDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.CGiftBoxInfo cGiftBoxInfo )
			{
				return false;
			}
		);

		//!< E_TO_C_GIFT_BOX_RECV_ACK
		public delegate bool GiftBoxRecvAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx );
		/// <summary>
		/// The gift is identified by the long i64GiftIdx, a wider type than the int ids used for
		/// items.
		/// </summary>
		public GiftBoxRecvAckDelegate GiftBoxRecvAck = new GiftBoxRecvAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx )
			{
				return false;
			}
		);

		//!< E_TO_C_GIFT_BOX_SEND_ACK
		public delegate bool GiftBoxSendAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, MelmeRen.CGiftBoxHistory cSendGiftHistory );
		/// <summary>
		/// The send acknowledgement returns one CGiftBoxHistory entry with the result pair.
		/// </summary>
		public GiftBoxSendAckDelegate GiftBoxSendAck = new GiftBoxSendAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, MelmeRen.CGiftBoxHistory cSendGiftHistory )
			{
				return false;
			}
		);

		//!< E_TO_C_GIFT_BOX_PESTER_ACK
		public delegate bool GiftBoxPesterAckDelegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, MelmeRen.CGiftBoxHistory cPesterGiftHistory );
		/// <summary>
		/// Same parameter list as GiftBoxSendAck, kept as its own delegate type.
		/// </summary>
		public GiftBoxPesterAckDelegate GiftBoxPesterAck = new GiftBoxPesterAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, MelmeRen.CGiftBoxHistory cPesterGiftHistory )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_CHANGE_EXPIRE_TIME_ACK
		public delegate bool NotifyChangeExpireTimeAckDelegate( HostID remote, RmiContext rmiContext, int i32ItemID, DateTime dtExpireTime );
		/// <summary>
		/// dtExpireTime is a DateTime value type and cannot be null.
		/// </summary>
		public NotifyChangeExpireTimeAckDelegate NotifyChangeExpireTimeAck = new NotifyChangeExpireTimeAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, int i32ItemID, DateTime dtExpireTime )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_WEEKLY_CHALLENGE_FRIEND_STATE
		public delegate bool NotifyWeeklyChallengeFriendStateDelegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CNetWeeklyChallengeFriendState> listWCFriendState);
		/// <summary>
		/// The friend state list may be empty; the default returns false without reading it.
		/// </summary>
		public NotifyWeeklyChallengeFriendStateDelegate NotifyWeeklyChallengeFriendState = new NotifyWeeklyChallengeFriendStateDelegate(
			delegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CNetWeeklyChallengeFriendState> listWCFriendState )
			{
				return false;
			}
		);

		//!< E_TO_C_CASH_SHOP_EVENT_INFO_ACK
		public delegate bool CashShopEventInfoAckDelegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CCashShopEventInfo> listCashShopEventInfo );
		/// <summary>
		/// Only the event list is passed, with no result flag.
		/// </summary>
		public CashShopEventInfoAckDelegate CashShopEventInfoAck = new CashShopEventInfoAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, List<MelmeRen.CCashShopEventInfo> listCashShopEventInfo )
			{
				return false;
			}
		);

		//!< E_TO_C_NOTIFY_FACEBOOK_INVITE_FRIEND_RESULT
		public delegate bool NotifyFacebookInviteFriendResultDelegate( HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.RewardType rewardType , int i32RewardCnt , int i32TotalInviteCnt , int i32DailyInviteCnt );
		/// <summary>
		/// The reward type is an enum, followed by three int counts; the default ignores all of
		/// them.
		/// </summary>
		public NotifyFacebookInviteFriendResultDelegate NotifyFacebookInviteFriendResult = new NotifyFacebookInviteFriendResultDelegate(
			delegate( HostID remote, RmiContext rmiContext, bool bResult, MelmeRen.RewardType rewardType , int i32RewardCnt , int i32TotalInviteCnt , int i32DailyInviteCnt )
			{
				return false;
			}
		);

		//!< E_TO_C_REQUEST_JACKPOTKING_TOP_RANKNIG_ACK
		public delegate bool RequestJackpotKingTopRankingAckDelegate( HostID remote, RmiContext rmiContext, MelmeRen.CJackpotKingTopRankInfo cTopRankInfo );
		/// <summary>
		/// The top rank information arrives as a single object, the same type later passed to
		/// RequestJackpotKingSeasonInfoAck.
		/// </summary>
		public RequestJackpotKingTopRankingAckDelegate RequestJackpotKingTopRankingAck = new RequestJackpotKingTopRankingAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, MelmeRen.CJackpotKingTopRankInfo cTopRankInfo )
			{
				return false;
			}
		);

		//!< E_TO_C_REQUEST_JACKPOTKING_SEASON_INFO_ACK
		public delegate bool RequestJackpotKingSeasonInfoAckDelegate( HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, MelmeRen.CJackpotKingTopRankInfo cTopRankInfo, MelmeRen.CJackpotKingSeasonHistory cHistory, Int16 i16BestScore, Int16 i16PlayCnt );
		/// <summary>
		/// Start and end dates are DateTime values and cannot be null; the best score and play
		/// count are Int16, limited to 32767.
		/// </summary>
		public RequestJackpotKingSeasonInfoAckDelegate RequestJackpotKingSeasonInfoAck = new RequestJackpotKingSeasonInfoAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, MelmeRen.CJackpotKingTopRankInfo cTopRankInfo, MelmeRen.CJackpotKingSeasonHistory cHistory, Int16 i16BestScore, Int16 i16PlayCnt )
			{
				return false;
			}
		);

		//!< E_TO_C_JOIN_JACKPOTKING_INGAME_ACK
		public delegate bool JoinJackpotKingGameAckDelegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32StageID , Dictionary< byte,int > DicTrickShotPresetID ,  DateTime dtRefreshPlayTime );
		/// <summary>
		/// Unlike most acknowledgements, this one has an error code but no bool result. Its preset
		/// dictionary is keyed by byte, as in ReadyToStartReq.
		/// </summary>
		public JoinJackpotKingGameAckDelegate JoinJackpotKingGameAck = new JoinJackpotKingGameAckDelegate(
			delegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32StageID, Dictionary< byte,int > DicTrickShotPresetID, DateTime dtRefreshPlayTime )
			{
				return false;
			}
		);

		//!< E_TO_C_Notify_NEXT_PLAY_JACKPOTKING_GAME
		public delegate bool NotifyNextPlayJackpotKingGameDelegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType );
		/// <summary>
		/// The next frame and turn type are bytes, so each ranges from 0 through 255.
		/// </summary>
		public NotifyNextPlayJackpotKingGameDelegate NotifyNextPlayJackpotKingGame = new NotifyNextPlayJackpotKingGameDelegate(
			delegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType )
			{
				return false;
			}
		);

		//!< E_TO_C_Notify_END_JACKPOTKING_GAME
		public delegate bool NotifyEndJackpotKingGameDelegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, Int16 i16Score, int i32RewardChip );
		/// <summary>
		/// The score is an Int16 and the chip reward an int; the default grants nothing.
		/// </summary>
		public NotifyEndJackpotKingGameDelegate NotifyEndJackpotKingGame = new NotifyEndJackpotKingGameDelegate(
			delegate( HostID remote, RmiContext rmiContext, int i32ErrorCode, Int16 i16Score, int i32RewardChip)
			{
				return false;
			}
		);

		/// <summary>
		/// This delegate type has no message tag above it. It takes the same best score and play
		/// count pair as RequestJackpotKingSeasonInfoAck, both Int16.
		/// </summary>
		public delegate bool NotifyJackpotKingEntityRecordDelegate( HostID remote, RmiContext rmiContext, Int16 i16BestScore, Int16 i16PlayCnt );
		/// <summary>
		/// The default returns false without reading either count.
		/// </summary>
		public NotifyJackpotKingEntityRecordDelegate NotifyJackpotKingEntityRecord = new NotifyJackpotKingEntityRecordDelegate(
			delegate( HostID remote, RmiContext rmiContext, Int16 i16BestScore, Int16 i16PlayCnt )
			{
				return false;
			}
		);

		/// <summary>
		/// A payload-free season start notice with no message tag above it.
		/// </summary>
		public delegate bool NotifyStartJackpotKingSeasonDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Unassigned, the start of a season produces no action in the application.
		/// </summary>
		public NotifyStartJackpotKingSeasonDelegate NotifyStartJackpotKingSeason = new NotifyStartJackpotKingSeasonDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{
				return false;
			}
		);

		/// <summary>
		/// Same two-argument shape as the start notice, but a distinct delegate type, so one
		/// handler instance cannot be assigned to both fields directly.
		/// </summary>
		public delegate bool NotifyEndJackpotKingSeasonDelegate( HostID remote, RmiContext rmiContext );
		/// <summary>
		/// Like every message field in this class, the default returns false until a handler is
		/// assigned.
		/// </summary>
		public NotifyEndJackpotKingSeasonDelegate NotifyEndJackpotKingSeason = new NotifyEndJackpotKingSeasonDelegate(
			delegate( HostID remote, RmiContext rmiContext )
			{
				return false;
			}
		);
	}
}
