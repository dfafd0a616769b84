/*
 * Keeps the game's one connection to the game server. A MonoBehaviour that survives scene loads
 * owns an UnBrokenSocket client, sends requests through the C2GS proxy and receives server
 * messages through the GS2C stub, whose handlers InitStub wires on each Init. Outgoing methods are
 * thin wrappers that add the local PID and a secure reliable send context, while incoming handlers
 * update the account, equipment, friend, ranking and UI managers and then call whatever callback a
 * screen registered. Two state machines drive it: NetState follows connecting, login and server
 * moves, and LaneState follows a match from join to result, with Update pumping messages and
 * advancing the ready steps each frame. Callbacks are registered in three ways: Add and Delete
 * methods chain several listeners, setters and Set methods replace a single one, and some request
 * methods store a one-shot listener that the matching handler clears after it fires.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using BowlingKingCommon;
using Nettention.Proud;
using MelmeRen;
using BowlingKingGS2C;
using BowlingKingC2GS;
using UnBrokenSocket;

public partial class SelroTo : MonoBehaviour
{
	// Lane
	public enum LaneState
	{
		/// <summary>
		/// A match normally goes from None to WaitPlayer when the join is accepted, to WaitAction
		/// once ReadyToStartReq is handled, to Ready after the ready animation is reported, to
		/// WaitServer when ReadyToStartAck is sent, to Game on NotifyStartGame and to Result on
		/// NotifyGameResult. Joins, cancels, leaves, refusals, timeouts and disconnection all put
		/// it back to None.
		/// </summary>
		None,
		WaitPlayer,
		WaitAction,
		Ready,
		WaitServer,
		Game,
		Result
	}

	// NetStates
	public enum NetState
	{
		/// <summary>
		/// Connect sets Connecting, a successful join sets Connected and Login sets Logining. The
		/// state reaches Login only when the friend list arrives in OnSendFriendsInfo. ChangeServer
		/// is entered when the client starts a server move, and Disconnected also resets the lane
		/// state.
		/// </summary>
		None,
		Connecting,
		Connected,
		Disconnected,
		Logining,
		Login,
		ChangeServer
	}

	// Delegates
	public delegate void NotifyBallPathDelegate(int nTargetPID, int index, Vector3 position, Quaternion rotation);
	public delegate void NotifyNewBallPathDelegate(int nTargetPID, float time, Vector3 position);
	public delegate void NotifyPinPathDelegate(int nTargetPID, int index, List<Vector3> positions, List<Quaternion> rotations);
	public delegate void NotifyNewPinPathDelegate(int nTargetPID, float time, List<Vector3> positions, List<Quaternion> rotations);
	public delegate void NotifyBinaryBallRoundDelegate(int nTargetPID, bool isClassic, string strBallPath, string strPinPath);
	public delegate void NotifySendChatDelegate(int nUserPID, string strMessage);
	public delegate void UseItemAckDelegete(int nPID, bool bResult, int nItemID, int nRemainCnt);
	public delegate void NotifyUseItemSkillAckDelegate(bool bResult, int i32UsePID, int i32EffectID);
	public delegate void NotifyPlayResultDelegate(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter);
	public delegate void NotifyGameResultDelegate(eLaneEndType btEndType, int nWinnerPID, long entryChip, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics);
	public delegate void NotifyNextPlayerDelegate(int nTargetPID);

	public delegate void JoinLaneAckDelegate(bool bResult, int nErrorCode);
	public delegate void ReBattleAckDelegate(int nPID);
	public delegate void NotifyExpiredReBattleWaittingTimeDelegate();
	public delegate void RefreshActorDataAckDelegate();
	public delegate void PlaySlotMachineAckDelegate(bool isSuccess, int errorCode, CommonDefine.SlotMachineTicketType ticketType, int iconId, int basePrize, int bonus, DateTime NextFreeSlotMachineTime);
	public delegate void HiLowStartAckDelegate(int currentSectionID, int currentPlayStep, int DealerCard);
	public delegate void HiLowPlayAckDelegate(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin);
	public delegate void NotifyHiLowRewardAckDelegate(int rewardChip);
	public delegate void NotifyWeeklyChallengeRewardDelegate(List<CReward> listReward);
	public delegate void UpdateEquipAckDelegate();
	public delegate void UpdateSendItemAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime);
	public delegate void UpdateReqItemAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime);

	public delegate void UpdateSendItemCountAckDelegate();

	public delegate void UpdateReqItemCountAckDelegate();

	public delegate void CollectChipAckDelegate();
	public delegate void NotifyPayRewardDelegate(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count);

	public delegate void NotifyPayPeriodicRewardDelegate(CommonDefine.PeriodicRewardType rewardType);

	public delegate void JoinFriendBattleAckDelegate(bool isSuccess, int nErrorCode);
	public delegate void AcceptFriendBattleAckDelegate(bool isSuccess, int nErrorCode);
	public delegate void NotifyReceiveFriendBattleDelegate(string uid, int pid, string name, string fbuid, string countryCode, int nStageID, int nRemainSec, int serverID, bool bChangeServer, string strServerIP, int nPort);

	public delegate void RouletteStartAckDelegate(RouletteResultType resultType, CReward rewardInfo);

	public delegate void SearchPlayerAckDelegate(List<CSearchPlayerInfo> searchPlayers);
	public delegate void UserPingAckDelegate(Dictionary<int, int> dicUserPing);

	public delegate void RollBackFrameAckDelegate(bool bResult, int nStartFrameIdx, bool bIsSkillRollBack);

	public delegate void CashShopEventInfoAckDelegate();

	public delegate void RequestJackpotKingTopRankingAckDelegate(CJackpotKingTopRankInfo cTopRankInfo);
	public delegate void RequestJackpotKingSeasonInfoAckDelegate(DateTime dtStartDate, DateTime dtEndDate, CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, short i16BestScore, short i16PlayCnt);
	public delegate void JoinJackpotKingGameAckDelegate(int i32ErrorCode, int i32StageID, Dictionary<Byte, int> DicTrickShotPresetID, DateTime dtRefreshPlayTime);
	public delegate void NotifyNextPlayJackpotKingGameDelegate(int i32ErrorCode, byte btNextFrame, byte btTurnType);
	public delegate void NotifyEndJackpotKingGameDelegate(int i32ErrorCode, short i16Score, int i32RewardChip);
	public delegate void NotifyJackpotKingEntityRecordDelegate(short i16BestScore, short i16PlayCnt);
	public delegate void NotifyStartJackpotKingSeasonDelegate();
	public delegate void NotifyEndJackpotKingSeasonDelegate();

	/// <summary>
	/// Number of objects preallocated in each of the two vector pools in Start. A pooled object is
	/// handed out again after this many further calls to its pool's getter.
	/// </summary>
	private const int bowlingvector_maxcount = 20;

	// Network
	private UnBrokenSocket.Client m_client = null;
	/// <summary>
	/// Proxy and stub are rebuilt by Init on every Connect, so the handlers in InitStub are
	/// attached to each new stub.
	/// </summary>
	private BowlingKingC2GSProxy m_proxy = null;
	private BowlingKingGS2CStub m_stub = null;
	private NetState m_netState = NetState.None;

	// Lane
	private LaneState m_laneState = LaneState.None;
	private NotifyBallPathDelegate m_notifyBallPath = null;
	private NotifyPinPathDelegate m_notifyPinPath = null;
	private NotifyNewBallPathDelegate m_notifyNewBallPath = null;
	private NotifyNewPinPathDelegate m_notifyNewPinPath = null;
	private NotifyBinaryBallRoundDelegate m_notifyBinaryRoundPath = null;
	private NotifySendChatDelegate m_notifySendChat = null;
	private UseItemAckDelegete m_useItemAck = null;
	private NotifyPlayResultDelegate m_notifyPlayResult = null;
	private NotifyGameResultDelegate m_notifyGameResult = null;
	private NotifyNextPlayerDelegate m_notifyNextPlayer = null;

	/// <summary>
	/// Offset of the server clock over the local clock. It is set at a successful login and added
	/// to DateTime.Now by ServerTime, and it stays zero until then.
	/// </summary>
	private TimeSpan m_serverClientTimeSpan = new TimeSpan();

	// LaneUser

	private JoinLaneAckDelegate m_joinLaneAck = null;
	private ReBattleAckDelegate m_reBattleAck = null;
	private NotifyExpiredReBattleWaittingTimeDelegate m_notifyExpiredReBattleWaittingTime = null;
	private RefreshActorDataAckDelegate m_refreshActorDataAck = null;
	private PlaySlotMachineAckDelegate m_playSlotMachineAck = null;
	private HiLowStartAckDelegate m_HiLowStartAck = null;
	private HiLowPlayAckDelegate m_HiLowPlayAck = null;
	private NotifyHiLowRewardAckDelegate m_HiLowRewardAck = null;
	private NotifyUseItemSkillAckDelegate m_UseSkillAck = null;
	private NotifyWeeklyChallengeRewardDelegate m_WeeklyChallengeReward = null;
	private UpdateEquipAckDelegate m_UpdateEquipAckDelegate = null;
	private UpdateSendItemAckDelegate m_UpdateSendItemAckDelegate = null;
	private UpdateReqItemAckDelegate m_UpdateReqItemAckDelegate = null;
	public UpdateSendItemCountAckDelegate m_UpdateSendItemCountAckDelegate = null;
	public UpdateReqItemCountAckDelegate m_UpdateReqItemCountAckDelegate = null;

	// PeriodicRewardReq
	private CollectChipAckDelegate m_collectChipAck = null;
	private NotifyPayRewardDelegate m_notifyPayReward = null;
	private NotifyPayPeriodicRewardDelegate m_notifyPayPeriodicReward = null;

	// Play With Friends
	private JoinFriendBattleAckDelegate m_joinFriendBattleAck = null;
	private AcceptFriendBattleAckDelegate m_acceptFriendBattleAck = null;
	private NotifyReceiveFriendBattleDelegate m_notifyReceiveFriendBattle = null;

	// Roulette
	private RouletteStartAckDelegate m_rouletteStartAck = null;

	private SearchPlayerAckDelegate m_searchPlayerAck = null;

	private UserPingAckDelegate m_userPingAck = null;

	private RollBackFrameAckDelegate m_rollBackFrameAck = null;

	private CashShopEventInfoAckDelegate m_CashShopEventInfoAck = null;

	// Jackpot King
	private RequestJackpotKingTopRankingAckDelegate m_JackpotKingTopRankingAck = null;
	private RequestJackpotKingSeasonInfoAckDelegate m_JackpotKingSeasonInfoAck = null;
	private JoinJackpotKingGameAckDelegate m_JoinJackpotKingGameAck = null;
	private NotifyNextPlayJackpotKingGameDelegate m_NotifyNextPlayJackpotKingGameAck = null;
	private NotifyEndJackpotKingGameDelegate m_NotifyEndJackpotKingGameAck = null;
	private NotifyJackpotKingEntityRecordDelegate m_NotifyJackpotKingEntityRecordAck = null;
	private NotifyStartJackpotKingSeasonDelegate m_NotifyStartJackpotKingSeasonAck = null;
	private NotifyEndJackpotKingSeasonDelegate m_NotifyEndJackpotKingSeasonAck = null;

	/// <summary>
	/// Set by GameReadyComplete. UpdateLane consumes it in the Ready state only once the stage
	/// loader has finished.
	/// </summary>
	private bool m_isGameReadyComplete = false;
	/// <summary>
	/// Set by GameReadyActionComplete. UpdateLane turns it into the move from WaitAction to Ready
	/// and then clears it.
	/// </summary>
	private bool m_isGameReadyActionComplete = false;
	/// <summary>
	/// Set by VideoComplete and sent in both JoinLaneReq and ReadyToStartAck. It is cleared only
	/// after ReadyToStartAck is sent.
	/// </summary>
	private bool m_isSawVideo = false;
	/// <summary>
	/// Keeps Update from opening the disconnect popup again on following frames. OnDisconnectOk
	/// clears it.
	/// </summary>
	private bool m_isOpenDisconnectPopup = false;

	// singleton
	private static SelroTo s_instance = null;
	/// <summary>
	/// Falls back to a scene search when accessed before Awake; it returns null if no SelroTo
	/// exists yet.
	/// </summary>
	public static SelroTo Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = (SelroTo)FindObjectOfType(typeof(SelroTo));
			}
			return s_instance;
		}
	}

	public	PanelNetworkUnstable panelNetworkUnstable
	{
		get
		{
			return PrefabManager.Instance.panelNetworkUnstable;
		}
	}

	// CUSTOM instance variables
	float m_lastNotifyOnlineFriendsTime;

	/// <summary>
	/// Set by OnNotifyMoveGameServer together with the target address. ChangeNextServer clears it
	/// after starting the move, so each move notice is acted on at most once.
	/// </summary>
	private bool m_isReadyNextServer = false;
	public bool IsReadyNextServer
	{
		get
		{
			return m_isReadyNextServer;
		}
	}

	private string m_nextServerIP;
	private ushort m_nextServerPort = 0;

	/// <summary>
	/// Remembered from RollBackFrameReq and passed to the rollback listener, because the server's
	/// acknowledgement does not carry it.
	/// </summary>
	private bool m_bIsSkillRollBack = false;
	/// <summary>
	/// Currency chosen in BuyInGameEquipBallReq. A failed ball purchase uses it to pick between the
	/// cash shop and the chip shop.
	/// </summary>
	private CommonDefine.CostType m_buyCostType = CommonDefine.CostType.Chip;

	/// <summary>
	/// Restore flag of the last BuyCashStepApplyReq, passed on to InAppManager when the apply
	/// acknowledgement arrives.
	/// </summary>
	private bool m_bResotre_BuyCashStepApplyReq = false;

	/// <summary>
	/// Gift list slot to remove after a successful gift receive. Both gift send and receive
	/// requests write it, and only OnGiftBoxRecvAck reads it.
	/// </summary>
	private int m_nRemoveGiftSlotIndex = 0;

	/// <summary>
	/// When GiftBoxRecvReq sets this, a successful receive skips the reward popup.
	/// </summary>
	private bool m_bIsPester = false;

	/// <summary>
	/// Picks which popup a gift box info acknowledgement opens: the gift list when true, the send
	/// stamina popup when false.
	/// </summary>
	private bool m_bOpenGiftBox = false;

	/// <summary>
	/// Decides whether the next successful gift box info acknowledgement opens a popup at all. It
	/// is reset after that acknowledgement, so later unrequested ones only refresh data.
	/// </summary>
	private bool m_bPopOpenGiftBox = false;
	// running variables
	Queue<CBowlingVector> m_qBowlingVectorPool = new Queue<CBowlingVector>();
	/// <summary>
	/// Ring pools filled in Start; GetEmptyBowlingVector describes how their objects are reused.
	/// </summary>
	Queue<CNewBowlingVector> m_qNewBowlingVectorPool = new Queue<CNewBowlingVector>();
	/// <summary>
	/// Error type of the last server leave. Update reads it to choose between an immediate logout
	/// when it is Ok and a disconnect popup otherwise.
	/// </summary>
	Nettention.Proud.ErrorType m_ErrorType = ErrorType.Ok;
	#region private functions

	/// <summary>
	/// Registers this object as the singleton and keeps it across scene loads before Init builds
	/// the client, so Instance is valid for scripts that run later. A later SelroTo's Awake would
	/// replace s_instance.
	/// </summary>
	void Awake()
	{
		s_instance = this;
		DontDestroyOnLoad(this);

		Init();
	}

	/// <summary>
	/// Fills each pool with bowlingvector_maxcount objects. Converting a transform before Start has
	/// run would dequeue from an empty Queue, which throws InvalidOperationException.
	/// </summary>
	void Start()
	{
		for (int i = 0; i < bowlingvector_maxcount; ++i)
		{
			m_qBowlingVectorPool.Enqueue(new CBowlingVector());
			m_qNewBowlingVectorPool.Enqueue(new CNewBowlingVector());
		}
	}

	/// <summary>
	/// Each frame, first pumps network messages through FrameMove, then checks for a lost
	/// connection, then advances the lane ready steps, in that order.
	/// </summary>
	void Update()
	{
		//Use this one if you don't want to launch a thread somewhere
		if (m_client != null)
		{
			//Process Network Message
			m_client.FrameMove();

			// IsConnected is false before the first connection, while connecting and after a
			// disconnect, so this branch runs on every such frame. A purchase in progress takes
			// priority and opens the purchase error guide. Otherwise nothing happens in phases
			// None, CI, Title and the three offline phases, which also covers the time before
			// login.
			if (IsConnected == false)
			{
				//Process_NetError
				if (InAppManager.Instance.IsPlayPurchase)
				{
					PopupUI.Instance.OpenPurchaseErrorGuide(InAppManager.Instance.OpenPurchaseErrorGuide);
				}
				else if (m_isOpenDisconnectPopup == false && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.None && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.CI
			    && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Title && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.OfflineGame &&
			    PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.OfflineGameReady && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.OfflineGameResult)
				{
					// A leave with no error logs out at once. Any other error opens the disconnect
					// popup, whose confirmation calls OnDisconnectOk, and the flag keeps the popup
					// from opening again on later frames.
					if (m_ErrorType == ErrorType.Ok)
					{
						OnDisconnectOk();
					}
					else
					{
						PopupUI.Instance.OpenDisconnect(OnDisconnectOk);
						m_isOpenDisconnectPopup = true;
					}
				}
			}
		}

		// Runs even when no client exists.
		UpdateLane();
	}

	/// <summary>
	/// Unity calls this on pause and on resume. The server hears of both through NotifyChangeStage,
	/// with 1 for pause and 0 for resume, but only while connected.
	/// </summary>
	void OnApplicationPause(bool isPause)
	{
		if (m_client == null)
		{
			return;
		}

		if (IsConnected == false)
		{
			return;
		}

		// STAGECHANGE

		Instance.NotifyChangeStage(isPause);
	}

	/// <summary>
	/// Closes the connection and reports the session to OmniataManager together with the current
	/// chip, cash, ticket, diamond and stamina balances. The time is reported in whole minutes
	/// since startup, truncated: 125 seconds gives 2.08, which is reported as 2.
	/// </summary>
	void OnDestroy()
	{
		PrefabManager.Instance.bOnDestryNetworkUnstable = true;
		if (m_client != null)
		{
			m_client.Close();
		}

		float fPlayMinutes = Time.realtimeSinceStartup / 60.0f;

		// Omniata Module
		int i32PlayMinutes = (int)fPlayMinutes;
		Int64 chip = AccountManager.Instance.Chip;
		Int64 cash = AccountManager.Instance.Cash;
		int ticket = AccountManager.Instance.Ticket;
		int diamond = AccountManager.Instance.Diamond;
		int stamina = AccountManager.Instance.Stamina;
		OmniataManager.OmniataManager.Instance.OmSessionFinished(i32PlayMinutes, chip, cash, ticket, diamond, stamina);
	}

	/// <summary>
	/// Builds a new client with its proxy and stub and hooks the client's connection events. Awake
	/// runs it once and Connect runs it again before each attempt, so m_client, m_proxy and m_stub
	/// are replaced each time rather than reused.
	/// </summary>
	void Init()
	{
		PrefabManager.Instance.bOnDestryNetworkUnstable = false;
		m_client = new Client();

		m_proxy = new BowlingKingC2GSProxy(m_client);
		m_stub = new BowlingKingGS2CStub(m_client);

		m_client.OnJoinServerComplete += new Client.JoinServerCompleteDelegate(OnJoinServerComplete);
		m_client.OnLeaveServer += new Client.LeaveServerDelegate(OnLeaveServer);
		m_client.OnError += new Client.ErrorDelegate(OnErrorServer);
		m_client.OnDebugLog += new Client.DebugLogDelegate(OnDebugLog);
		m_client.OnException += new Client.ExceptionDelegate(OnException);
		m_client.OnNoRmiProcessed += new Client.NoRmiProcessedDelegate(OnNoRmiProcessed);
		m_client.OnUnHappyNetworkBegin += new Client.UnHappyNetworkBeginDelegate(OnUnHappyNetworkBegin);
		m_client.OnUnHappyNetworkEnd += new Client.UnHappyNetworkEndDelegate(OnUnHappyNetworkEnd);
		m_client.OnChangeServerBegin += new Client.ChangeServerBeginDelegate(OnChangeServerBegin);
		m_client.OnChangeServerEnd += new Client.ChangeServerEndDelegate(OnChangeServerEnd);
		InitStub();
	}

	/// <summary>
	/// Assigns each server message on the stub to one handler by plain assignment, so each message
	/// has exactly one handler here. Handlers return true after processing, except that
	/// OnCollectChipAck and OnNotifyPayReward return false for failed results.
	/// </summary>
	void InitStub()
	{
		m_stub.RequestLoginAck = OnRequestLogin;

		// Lane
		m_stub.JoinLaneAck = OnJoinLane;
		m_stub.ReadyToStartReq = OnReadyToStart;

		m_stub.NotifyStartGame = OnNotifyStartGame;
		m_stub.NotifyExpiredReadyTime = OnNotifyExpiredReadyTime;
		m_stub.NotifyExpiredStartAckTime = OnNotifyExpiredStartAckTime;

		m_stub.UseItemAck = OnUseItem;
		m_stub.NotifyExpiredRemainTime = OnNotifyExpiredRemainTime;

		m_stub.NotifyPlayResult = OnNotifyPlayResult;

		m_stub.NotifyGameResult = OnNotifyGameResult;
		m_stub.NotifyNextPlayer = OnNotifyNextPlayer;
		m_stub.NotifySendChat = OnNotifySendChat;

		m_stub.StageUserCntAck = OnStageUserCntAck;

		m_stub.NotifyBallPath = OnNotifyBallPath;
		m_stub.NotifyNewBallPath = OnNotifyNewBallPath;
		m_stub.NotifyPinPath = OnNotifyPinPath;
		m_stub.NotifyNewPinPath = OnNotifyNewPinPath;

		m_stub.NotifyPlayerLeave = OnNotifyPlayerLeave;

		m_stub.ReBattleAck = OnReBattle;
		m_stub.NotifyExpiredReBattleWaittingTime = OnNotifyExpiredReBattleWaittingTime;

		// Asset
		m_stub.NotifyChangeChip = OnNotifyChangeChip;
		m_stub.NotifyChangeGold = OnNotifyChangeGold;

		// Actor
		m_stub.NotifyChangeExp = OnNotifyChangeExp;
		m_stub.NotifyLevelUp = OnNotifyLevelUp;
		m_stub.NotifyChangeTicket = OnNotifyChangeTicket;
		m_stub.NotifyChangeLadderPoint = OnNotifyChangeLadderPoint;
		m_stub.NotifyChangeGrade = OnNotifyChangeGrade;

		// consume item
		m_stub.NotifyChangeConsumeItem = OnNotifyChangeConsumeItem;
		m_stub.NotifyWeeklyChallengeReward = OnNotifyWeeklyChallengeReward;

		// BOT
		m_stub.NotifyBinaryRoundPath = OnNotifyBinaryRoundPath;

		// Etc
		m_stub.RefreshActorDataAck = OnRefreshActorDataAck;
		m_stub.PlaySlotMachineAck = OnPlaySlotMachineAck;

		m_stub.MiniGameHiLowStartAck = OnHiLowStartAck;
		m_stub.MiniGameHiLowPlayAck = OnHiLowPlayAck;
		m_stub.NotifyMiniGameHiLowRewardAck = OnHiLowRewardAck;

		m_stub.NotifyUseItemSkillAck = OnUseSkillAck;

		m_stub.CollectChipAck = OnCollectChipAck;

		m_stub.NotifyPayReward = OnNotifyPayReward;

		m_stub.NotifyAchievementComplete = OnNotifyAchievementCompleteDelegate;

		m_stub.NotifyWeeklyChallengeInfo = OnNotifyWeeklyChallengeInfoAck;
		m_stub.NotifyWeeklyChallengeState = OnNotifyWeeklyChallengeStateAck;

		m_stub.NotifyChangeStaminaAck = OnNotifyChangeStaminaAck;

		m_stub.NotifyWeeklyChallengeJoinWait = OnNotifyWeeklyChallengeJoinWait;

		m_stub.NotifyWeeklyChallengeFriendState = OnNotifyWeeklyChallengeFriendState;

		m_stub.BuyCashStepCheckAck = OnBuyCashStepCheckAck;
		m_stub.BuyCashStepApplyAck = OnBuyCashStepApplyAck;

		m_stub.NotifyGiftBoxAck = OnNotifyGiftBoxAck;

		m_stub.GiftBoxSendAck = OnGiftBoxSendAck;
		m_stub.GiftBoxRecvAck = OnGiftBoxRecvAck;
		m_stub.GiftBoxPesterAck = OnGiftBoxPesterAck;

		m_stub.NotifyInsertGift = OnNotifyInsertGift;

		// Friend
		m_stub.SendFriendsInfo = OnSendFriendsInfo;
		m_stub.NotifyOnlineFriends = OnNotifyOnlineFriends;
		m_stub.NotifyChangeFriendOnlineState = OnNotifyChangeFriendOnlineState;
		m_stub.InviteInGameFriendAck = OnInviteInGameFriendAck;
		m_stub.AcceptInviteInGameFriendAck = OnAcceptInviteInGameFriendAck;
		m_stub.RefuseInviteInGameFriendAck = OnRefuseInviteInGameFriendAck;
		m_stub.BlockFriendAck = OnBlockFriendAck;
		m_stub.UnBlockFriendAck = OnUnBlockFriendAck;

		// Play With Friends
		m_stub.JoinFriendBattleAck = OnJoinFriendBattleAck;
		m_stub.NotifyReceiveFriendBattle = OnNotifyReceiveFriendBattle;
		m_stub.AcceptFriendBattleAck = OnAcceptFriendBattleAck;
		m_stub.RefuseFriendBattleAck = OnRefuseFriendBattleAck;
		m_stub.NotifyRefuseFriendBattle = OnNotifyRefuseFriendBattle;
		m_stub.NotifyExpiredFriendBattleWaittingTime = OnNotifyExpiredFriendBattleWaittingTime;
		m_stub.NotifyCancelFriendBattleByRequester = OnNotifyCancelFriendBattleByRequester;

		// EquipBall
		m_stub.ChangeInGameEquipBallAck = OnChangeInGameEquipBallAck;
		m_stub.BuyInGameEquipBallAck = OnBuyInGameEquipBallAck;

		// EquipPin
		m_stub.ChangeInGameEquipPinAck = OnChangeInGameEquipPinAck;
		m_stub.BuyInGameEquipPinAck = OnBuyInGameEquipPinAck;

		// Ranking
		m_stub.NotifyRankingSeasonInfoAck = OnNotifyRankingSeasonInfoAck;
		m_stub.NotifyPlayerRankingInfoAck = OnNotifyPlayerRankingInfoAck;
		m_stub.NotifyRankingList = OnNotifyRankingList;
		m_stub.NotifyPlayerRankingHistoryAck = OnNotifyPlayerRankingHistoryAck;

		m_stub.NotifyPayPeriodicReward = OnNotifyPayPeriodicReward;

		m_stub.NotifyMoveGameServer = OnNotifyMoveGameServer;
		m_stub.NotifySingleStagePlayInfo = OnNotifySingleStagePlayInfo;

		m_stub.NotifyRoulette = OnNotifyRoulette;

		// SystemMessage
		m_stub.NotifySystemPopUp = OnNotifySystemPopUp;

		// Admin
		m_stub.NotifySearchPlayer = OnNotifySearchPlayer;
		m_stub.UserPingAck = OnUserPingAck;
		m_stub.RollBackFrameAck = OnRollBackFrameAck;

		// Mission
		m_stub.NotifyMissionProgress = OnNotifyMissionProgress;

		// EquipLane
		m_stub.ChangeInGameEquipLaneAck = OnChangeInGameEquipLaneAck;
		m_stub.BuyInGameEquipLaneAck = OnBuyInGameEquipLaneAck;

		// CollectEquipment
		m_stub.RewardPinPieceAck = OnRewardPinPieceAck;
		m_stub.RewardLanePieceAck = OnRewardLanePieceAck;

		// club cash

		m_stub.NotifyChangeDiamond = OnNotifyChangeDiamond;
		m_stub.NotifyChangeExpireTimeAck = OnNotifyChangeExpireTimeAck;

		// NotifyCashShangEventInfo
		m_stub.CashShopEventInfoAck = OnCashShopEventInfoAck;

		// FacebookInviteFriendResult
		m_stub.NotifyFacebookInviteFriendResult = OnNotifyFacebookInviteFriendResult;

		// Jackpot King
		m_stub.RequestJackpotKingTopRankingAck = OnRequestJackpotKingTopRankingAck;
		m_stub.RequestJackpotKingSeasonInfoAck = OnRequestJackpotKingSeasonInfoAck;
		m_stub.JoinJackpotKingGameAck = OnJoinJackpotKingGameAck;
		m_stub.NotifyNextPlayJackpotKingGame = OnNotifyNextPlayJackpotKingGame;
		m_stub.NotifyEndJackpotKingGame = OnNotifyEndJackpotKingGame;
		m_stub.NotifyJackpotKingEntityRecord = OnNotifyJackpotKingEntityRecord;
		m_stub.NotifyStartJackpotKingSeason = OnNotifyStartJackpotKingSeason;
		m_stub.NotifyEndJackpotKingSeason = OnNotifyEndJackpotKingSeason;
	}

	// Functions
	void Login()
	{
		// OnJoinServerComplete calls this once the connection is up. It sends the UID and token
		// stored in AccountManager and waits in Logining for OnRequestLogin.
		ChangeNetState(NetState.Logining);
		m_proxy.RequestLogin(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.UID, AccountManager.Instance.Token);
	}

	/// <summary>
	/// Entering Disconnected also resets the lane, so IsInLane turns false whenever the connection
	/// is lost.
	/// </summary>
	void ChangeNetState(NetState state)
	{
		m_netState = state;

		if (state == NetState.Disconnected)
		{
			ChangeLaneState(LaneState.None);
		}
	}

	void ChangeLaneState(LaneState state)
	{
		m_laneState = state;
	}

	/// <summary>
	/// Advances the two ready steps the client drives itself; every other lane state changes only
	/// in request methods and server handlers. In WaitAction it waits for GameReadyActionComplete.
	/// In Ready it waits for both the stage loader to finish and GameReadyComplete, so a ready
	/// signal given during loading is held until loading ends.
	/// </summary>
	void UpdateLane()
	{
		if (m_laneState == LaneState.WaitAction)
		{
			if (m_isGameReadyActionComplete)
			{
				// 애니메이션 이후
				ChangeLaneState(LaneState.Ready);
				m_isGameReadyActionComplete = false;
			}
		}
		else if (m_laneState == LaneState.Ready)
		{
			if (StageLoader.Instance.IsLoading == false)
			{
				if (m_isGameReadyComplete)
				{
					//여기서 비디오 본사람 정보를 준다

					ChangeLaneState(LaneState.WaitServer);
					// Both flags are cleared after sending, so the next match starts from false.
					m_proxy.ReadyToStartAck(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, m_isSawVideo);
					m_isGameReadyComplete = false;
					m_isSawVideo = false;
				}
			}
		}
	}

	/// <summary>
	/// Maps the game mode to the byte that JoinLaneReq sends: OneOnOne gives 0, Single 1 and
	/// PlayWithFriends 2. Any other mode also gives 0, the same as OneOnOne.
	/// </summary>
	byte GameModeToByte(CommonDefine.GameMode gameMode)
	{
		switch (gameMode)
		{
			case CommonDefine.GameMode.OneOnOne:
				return 0;
			case CommonDefine.GameMode.Single:
				return 1;
			case CommonDefine.GameMode.PlayWithFriends:
				return 2;
		}

		return 0;
	}
	#endregion

	#region public functions for uresetworkservice

	/// <summary>
	/// Does nothing while already connected. Otherwise it rebuilds the client through Init and
	/// starts the connection. The state stays Connecting until OnJoinServerComplete reports the
	/// outcome; only an immediate false from Connection moves it to Disconnected here.
	/// </summary>
	public void Connect(string uid, string serverip, int serverport)
	{
		if (IsConnected)
		{
			return;
		}

		// Fetches the Unity socket policy from the server's address before any socket is opened.
		Security.PrefetchSocketPolicy(serverip, serverport);

		Init();

		ChangeNetState(NetState.Connecting);

		ConnectionParam connectParam = new ConnectionParam();
		connectParam.attachProxy = m_proxy;
		connectParam.attachStub = m_stub;
		connectParam.accRecvPacketCount = 100;
		connectParam.accRecvPacketOverCount = 300;
		// Reconnection delay comes from the shard configuration's unhappy network time.
		connectParam.reConnectionDelay = ShardConfigInfo.Instance.NetworkUnhappyTime;

		connectParam.param = new NetConnectionParam();

		NetConnProtocol prorocol = new NetConnProtocol();
		connectParam.param.protocolVersion = prorocol.ProtocolVersion;
		connectParam.param.serverIP = serverip;
		// The int port is narrowed to UInt16; ports 0 to 65535 pass unchanged.
		connectParam.param.serverPort = (UInt16)serverport;

		if (m_client.Connection(connectParam) == false)
		{
			ChangeNetState(NetState.Disconnected);
		}
	}

	/// <summary>
	/// Closes only an established connection and hides the network unstable panel if it exists. It
	/// always ends in Disconnected, which also resets the lane. OnLeaveServer and a refused login
	/// also come here.
	/// </summary>
	public void Disconnect()
	{
		if (IsConnected)
		{
			m_client.Close();
		}

		if (panelNetworkUnstable != null)
		{
			panelNetworkUnstable.Out();
		}

		ChangeNetState(NetState.Disconnected);
	}

	/// <summary>
	/// Clears any previous lane state and asks the server to join. OnJoinLane then moves the lane
	/// to WaitPlayer or leaves it at None. The stage id is cut to a byte and widened back, so ids 0
	/// to 255 pass unchanged.
	/// </summary>
	public void JoinLane(CommonDefine.GameMode gameMode, int stageID, bool bIsNewJoin, int i32ChallengeID = 0)
	{
		ChangeLaneState(LaneState.None);

		m_proxy.JoinLaneReq(HostID.HostID_Server, RmiContext.SecureReliableSend, GameModeToByte(gameMode), (int)(byte)stageID, bIsNewJoin, m_isSawVideo, i32ChallengeID);
	}

	/// <summary>
	/// Resets the lane locally before telling the server. After that, late messages such as
	/// NotifyStartGame and NotifyGameResult no longer change the lane state.
	/// </summary>
	public void CancelJoinLane()
	{
		ChangeLaneState(LaneState.None);

		m_proxy.NotifyCancelJoinLane(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID);
	}

	/// <summary>
	/// Same local reset as CancelJoinLane, with the leave notice sent to the server.
	/// </summary>
	public void LeaveLane()
	{
		ChangeLaneState(LaneState.None);

		m_proxy.NotifyLeaveLane(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID);
	}

	/// <summary>
	/// The result comes back through OnUseItem to the listeners added with AddUseItemAck.
	/// </summary>
	public void UseItem(CommonDefine.InGameItem item, bool isPurchase)
	{
		m_proxy.UseItemReq(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, (int)item, isPurchase);
	}

	/// <summary>
	/// Score and pin count are narrowed to bytes for the message, and the pin state array is copied
	/// into a new list for the proxy.
	/// </summary>
	public void SendScore(byte turnType, int score, int pinFallCount, bool[] pinStates, bool isGutter)
	{
		m_proxy.SendScore(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, turnType, (byte)score, (byte)pinFallCount, new List<bool>(pinStates), isGutter);
	}

	public void SendChat(string message)
	{
		m_proxy.SendChat(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, message);
	}

	public void StageUserCntReq()
	{
		m_proxy.StageUserCntReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	/// <summary>
	/// Sends one indexed sample of the ball's position and rotation, packed into a vector taken
	/// from the ring pool.
	/// </summary>
	public void SendBallPath(Int16 pathIndex, Transform t)
	{
		m_proxy.SendBallPath(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, pathIndex, TransformToBowlingVector(t));
	}

	/// <summary>
	/// Timeline variant: the time is packed with the same FloatToShort helper as positions, and
	/// only position is written into the pooled vector.
	/// </summary>
	public void NewSendBallPath(float time, Transform t)
	{
		Int16 timeLine = Utility.FloatToShort(time);
		m_proxy.NewSendBallPath(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, timeLine, TransformToNewBowlingVector(t));
	}

	/// <summary>
	/// Packs every transform into a vector taken from the pool. Because the pool rotates
	/// bowlingvector_maxcount objects, the list holds distinct objects only for up to that many
	/// transforms.
	/// </summary>
	public void SendPinPath(Int16 pathIndex, List<Transform> transforms)
	{
		List<CBowlingVector> temp = new List<CBowlingVector>();

		foreach (Transform t in transforms)
		{
			temp.Add(TransformToBowlingVector(t));
		}

		m_proxy.SendPinPath(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, pathIndex, temp);
	}

	/// <summary>
	/// Unlike SendPinPath, it sends nothing for an empty transform list. It keeps rotations by
	/// using the full CBowlingVector, not the position-only type used for the timeline ball path.
	/// </summary>
	public void NewSendPinPath(float time, List<Transform> transforms)
	{
		List<CBowlingVector> temp = new List<CBowlingVector>();

		foreach (Transform t in transforms)
		{
			temp.Add(TransformToBowlingVector(t));
		}

		if (temp.Count == 0)
		{
			return;
		}

		Int16 timeline = Utility.FloatToShort(time);
		m_proxy.NewSendPinPath(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, timeline, temp);
	}

	/// <summary>
	/// OnReBattle handles the reply and forwards the PID to the ReBattleAck listener.
	/// </summary>
	public void ReBattle()
	{
		m_proxy.ReBattleReq(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID);
	}

	/// <summary>
	/// These three signal methods only raise flags. UpdateLane consumes the first two, and the
	/// video flag is sent with the join and ready messages.
	/// </summary>
	public void GameReadyActionComplete()
	{
		m_isGameReadyActionComplete = true;
	}

	public void GameReadyComplete()
	{
		m_isGameReadyComplete = true;
	}

	public void VideoComplete()
	{
		m_isSawVideo = true;
	}

	/// <summary>
	/// Each requested data kind is sent as its byte value. The reply fires the RefreshActorDataAck
	/// listener without passing the result flag.
	/// </summary>
	public void RefreshActorDataReq(CommonDefine.ChangeActorData[] datas)
	{
		List<byte> listDatas = new List<byte>();
		foreach (CommonDefine.ChangeActorData eType in datas)
		{
			listDatas.Add((byte)eType);
		}
		m_proxy.RefreshActorDataReq(HostID.HostID_Server, RmiContext.SecureReliableSend, listDatas);
	}

	/// <summary>
	/// Ticket type goes out as a byte, and OnPlaySlotMachineAck casts it back for the listener.
	/// </summary>
	public void PlaySlotMachineReq(CommonDefine.SlotMachineTicketType ticketType)
	{
		m_proxy.PlaySlotMachineReq(HostID.HostID_Server, RmiContext.SecureReliableSend, (byte)ticketType);
	}

	/// <summary>
	/// On success, OnCollectChipAck restarts the collect cooldown from the shard configuration
	/// before notifying the listeners.
	/// </summary>
	public void CollectChipReq(CommonDefine.CollectType collectType)
	{
		m_proxy.CollectChipReq(HostID.HostID_Server, RmiContext.SecureReliableSend, (byte)collectType);
	}

	/// <summary>
	/// Replaces the single periodic reward listener, with null when none is given.
	/// OnNotifyPayPeriodicReward fires it once on success and then clears it.
	/// </summary>
	public void PeriodicRewardReq(CommonDefine.PeriodicRewardType _PeriodicRewardType, NotifyPayPeriodicRewardDelegate notifyPayPeriodicReward = null)
	{
		m_notifyPayPeriodicReward = notifyPayPeriodicReward;

		m_proxy.PeriodicRewardReq(HostID.HostID_Server, RmiContext.SecureReliableSend, (byte)_PeriodicRewardType);
	}

	public void SendFrameInfo_Test(string strFrameInfo)
	{
		m_proxy.SendFrameInfo_Test(HostID.HostID_Server, RmiContext.SecureReliableSend, strFrameInfo);
	}

	public void NotifyFacebookLogin(string facebookId, string nickName)
	{
		m_proxy.NotifyFacebookLogin(HostID.HostID_Server, RmiContext.SecureReliableSend, facebookId, nickName);
	}

	public void NotifyFacebookInviteFriends(List<string> listFacebookUID)
	{
		m_proxy.NotifyFacebookInviteFriends(HostID.HostID_Server, RmiContext.SecureReliableSend, listFacebookUID);
	}

	/// <summary>
	/// The twitter login and store rate notices are sent only when the shard configuration allows
	/// receiving rewards. The facebook like and feed notices below each check their own flag.
	/// </summary>
	public void NotifyTwitterLogin()
	{
		if (ShardConfigInfo.Instance.CanRecvReward == false)
		{
			return;
		}

		m_proxy.NotifyTwitterLogin(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyStoreRate()
	{
		if (ShardConfigInfo.Instance.CanRecvReward == false)
		{
			return;
		}

		m_proxy.NotifyStoreRate(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyFacebookLikeIt()
	{
		if (ShardConfigInfo.Instance.CanRecvFacebookLikeReward == false)
		{
			return;
		}

		m_proxy.NotifyFacebookLikeIt(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyFacebookFeedMsg()
	{
		if (ShardConfigInfo.Instance.CanRecvFacebookFeedReward == false)
		{
			return;
		}

		m_proxy.NotifyFacebookFeedMsg(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyAchievement(CommonDefine.AchievementType type)
	{
		m_proxy.NotifyAchievement(HostID.HostID_Server, RmiContext.SecureReliableSend, (byte)type);
	}

	public void RequestFriendsInfo(List<string> listFacebookFriends)
	{
		m_proxy.RequestFriendsInfo(HostID.HostID_Server, RmiContext.SecureReliableSend, listFacebookFriends);
	}

	public void InviteInGameFriendReq(int nFriendPID)
	{
		m_proxy.InviteInGameFriendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, nFriendPID);
	}

	public void AcceptInviteInGameFriendReq(string friendUID, int nFriendPID)
	{
		m_proxy.AcceptInviteInGameFriendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, nFriendPID);
	}

	public void RefuseInviteInGameFriendReq(string friendUID, int nFriendPID)
	{
		m_proxy.RefuseInviteInGameFriendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, nFriendPID);
	}

	public void BlockFriendReq(string friendUID)
	{
		m_proxy.BlockFriendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID);
	}

	public void UnBlockFriendReq(string friendUID)
	{
		m_proxy.UnBlockFriendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID);
	}

	public void JoinFriendBattleReq(string friendUID, int nFriendPID, int stageID, bool isFriendBattle)
	{
		ChangeLaneState(LaneState.None);

		m_proxy.JoinFriendBattleReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, nFriendPID, stageID, isFriendBattle);
	}

	public void NotifyCancelFriendBattle(string friendUID, int stageID)
	{
		ChangeLaneState(LaneState.None);

		m_proxy.NotifyCancelFriendBattle(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, stageID);
	}

	public void AcceptFriendBattleReq(string friendUID, int stageId)
	{
		m_proxy.AcceptFriendBattleReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, stageId);
	}

	public void RefuseFriendBattleReq(string friendUID, int nServerID, int stageId)
	{
		m_proxy.RefuseFriendBattleReq(HostID.HostID_Server, RmiContext.SecureReliableSend, friendUID, nServerID, stageId);
	}

	/// <summary>
	/// Encodes the pause flag as 1 or 0.
	/// </summary>
	public void NotifyChangeStage(bool isApplicationPause)
	{
		Byte bAppPause = isApplicationPause ? (Byte)1 : (Byte)0;
		m_proxy.NotifyChangeStage(HostID.HostID_Server, RmiContext.SecureReliableSend, bAppPause);
	}

	public void RequestOnlineFriendStageInfo()
	{
		m_proxy.RequestOnlineFriendStageInfo(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	//
	// 볼
	//
	public void ChangeInGameEquipBallReq(int pid, int ballID)
	{
		m_proxy.ChangeInGameEquipBallReq(HostID.HostID_Server, RmiContext.SecureReliableSend, pid, ballID);
	}

	/// <summary>
	/// Records the currency before sending, because the failure path of OnBuyInGameEquipBallAck
	/// needs it to choose a shop.
	/// </summary>
	public void BuyInGameEquipBallReq(int ballID, CommonDefine.CostType eType = CommonDefine.CostType.Chip)
	{
		m_buyCostType = eType;

		m_proxy.BuyInGameEquipBallReq(HostID.HostID_Server, RmiContext.SecureReliableSend, ballID);
	}

	//
	// 핀
	//
	public void ChangeInGameEquipPinReq(int pid, int pinId)
	{
		m_proxy.ChangeInGameEquipPinReq(HostID.HostID_Server, RmiContext.SecureReliableSend, pid, pinId);
	}

	public void BuyInGameEquipPinReq(int pinId, bool isDirectBuy)
	{
		m_proxy.BuyInGameEquipPinReq(HostID.HostID_Server, RmiContext.SecureReliableSend, pinId, isDirectBuy);
	}

	// Jackpot
	public void RequestJackpotKingTopRankingReq(RequestJackpotKingTopRankingAckDelegate pJackpotKingTopRankingAck)
	{
		// Stores a one-shot listener that the acknowledgement clears after calling it. A second
		// request sent before the reply replaces the first listener.
		m_JackpotKingTopRankingAck = pJackpotKingTopRankingAck;
		m_proxy.RequestJackpotKingTopRankingReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void RequestJackpotKingSeasonInfoReq(RequestJackpotKingSeasonInfoAckDelegate pJackpotKingSeasonInfoAck)
	{
		// One-shot listener, handled the same way as the top ranking request.
		m_JackpotKingSeasonInfoAck = pJackpotKingSeasonInfoAck;
		m_proxy.RequestJackpotKingSeasonInfoReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void JoinJackpotKingGameReq(bool bFreeForVideoAD, JoinJackpotKingGameAckDelegate pJoinJackpotKingGameAck)
	{
		// One-shot listener, cleared only when the join reply carries code 1.
		m_JoinJackpotKingGameAck = pJoinJackpotKingGameAck;
		m_proxy.JoinJackpotKingGameReq(HostID.HostID_Server, RmiContext.SecureReliableSend, bFreeForVideoAD);
	}

	public void NotifyPlayJackpotKingGame(Byte btFallPinCnt)
	{
		m_proxy.NotifyPlayJackpotKingGame(HostID.HostID_Server, RmiContext.SecureReliableSend, btFallPinCnt);
	}

	/// <summary>
	/// Acts only after OnNotifyMoveGameServer has stored a target. The flag is cleared once the
	/// move starts, so the same target is not used twice.
	/// </summary>
	public void ChangeNextServer()
	{
		if (m_isReadyNextServer == false)
		{
			return;
		}

		ChangeServer(m_nextServerIP, m_nextServerPort);
		m_isReadyNextServer = false;
	}

	/// <summary>
	/// Starts a server move on the existing client. OnChangeServerBegin then sets ChangeServer, in
	/// which IsConnected stays true and IsLogin is false.
	/// </summary>
	public void ChangeServer(string serverIP, ushort port)
	{
		m_client.ChangeServer(serverIP, port);
	}

	public void NotifyADReward(Int32 i32Type)
	{
		m_proxy.NotifyADReward(HostID.HostID_Server, RmiContext.SecureReliableSend, i32Type);
	}

	public void RequestRankingList(RankingType rankingType, int startIndex, int endIndex)
	{
		m_proxy.RequestRankingList(HostID.HostID_Server, RmiContext.SecureReliableSend, rankingType, startIndex, endIndex);
	}

	public void NotifyTwitterFeedMsg(byte btFeedType)
	{
		m_proxy.NotifyTwitterFeedMsg(HostID.HostID_Server, RmiContext.SecureReliableSend, btFeedType);
	}

	public void RequestRankingReward()
	{
		m_proxy.RequestRankingReward(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}
	
	public void ReqeuestRouletteStart(int i32SectionID, int i32AutoCount)
	{
		m_proxy.ReqeuestRouletteStart(HostID.HostID_Server, RmiContext.SecureReliableSend, i32SectionID, i32AutoCount);
	}

	public void UseItemSkillReq(int i32ItemID, int i32EffectID)
	{
		m_proxy.UseItemSkillReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32ItemID, i32EffectID);
	}

	public void WeeklyChallengeRewardReq(int i32ChallengeID)
	{
		m_proxy.WeeklyChallengeRewardReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32ChallengeID);
	}

	/// <summary>
	/// The restore flag is kept for OnBuyCashStepApplyAck, which passes it to InAppManager along
	/// with the result. The reply to the check step goes to InAppManager's consume request instead.
	/// </summary>
	public void BuyCashStepApplyReq(string strToUID, int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo, bool bResotre)
	{
		m_bResotre_BuyCashStepApplyReq = bResotre;

		m_proxy.BuyCashStepApplyReq(HostID.HostID_Server, RmiContext.SecureReliableSend, strToUID, i32ProductID, btStoreType, strPurchaseToken, strPurchaseInfo);
	}

	public void BuyCashStepCheckReq(string strToUID, int i32ProductID)
	{
		m_proxy.BuyCashStepCheckReq(HostID.HostID_Server, RmiContext.SecureReliableSend, strToUID, i32ProductID);
	}

	/// <summary>
	/// Sets the two popup flags that OnNotifyGiftBoxAck reads. By default the reply opens a popup:
	/// the gift list when bOpenGiftBox is true, the send stamina popup when it is false.
	/// </summary>
	public void GiftBoxInfoReq(bool bOpenGiftBox, bool bPopOpenGiftBox = true)
	{
		m_bPopOpenGiftBox = bPopOpenGiftBox;
		m_bOpenGiftBox = bOpenGiftBox;

		m_proxy.GiftBoxInfoReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	/// <summary>
	/// Chip and stamina gifts are logged to OmniataManager as gift events with the chip or heart
	/// label; other reward types are sent without an analytics event. The slot index, by default
	/// -1, is stored in the field that OnGiftBoxRecvAck reads.
	/// </summary>
	public void GiftBoxSendReq(string strRecvUID, RewardType rewardType, int nRemoveGiftSlotIndex = -1)
	{
		if (rewardType == RewardType.Chip)
		{
			OmniataManager.OmniataManager.Instance.OmGiftRequest("gift", "chip", AccountManager.Instance.UID, strRecvUID);
		}
		else if (rewardType == RewardType.Stamina)
		{
			OmniataManager.OmniataManager.Instance.OmGiftRequest("gift", "heart", AccountManager.Instance.UID, strRecvUID);
		}

		m_nRemoveGiftSlotIndex = nRemoveGiftSlotIndex;

		m_proxy.GiftBoxSendReq(HostID.HostID_Server, RmiContext.SecureReliableSend, strRecvUID, rewardType);
	}

	/// <summary>
	/// Stores the slot to remove and whether this receive came from a pester before sending,
	/// because the reply carries only the gift index.
	/// </summary>
	public void GiftBoxRecvReq(Int64 i32GiftBoxIDX, int nRemoveGiftSlotIndex, bool bIsPester)
	{
		m_nRemoveGiftSlotIndex = nRemoveGiftSlotIndex;
		m_bIsPester = bIsPester;

		m_proxy.GiftBoxRecvReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32GiftBoxIDX);
	}

	/// <summary>
	/// Logs chip and stamina requests with the request label, in the same way GiftBoxSendReq logs
	/// gifts.
	/// </summary>
	public void GiftBoxPesterReq(string strTargetUID, RewardType rewardType)
	{
		if (rewardType == RewardType.Chip)
		{
			OmniataManager.OmniataManager.Instance.OmGiftRequest("request", "chip", AccountManager.Instance.UID, strTargetUID);
		}
		else if (rewardType == RewardType.Stamina)
		{
			OmniataManager.OmniataManager.Instance.OmGiftRequest("request", "heart", AccountManager.Instance.UID, strTargetUID);
		}

		m_proxy.GiftBoxPesterReq(HostID.HostID_Server, RmiContext.SecureReliableSend, strTargetUID, rewardType);
	}

	/// <summary>
	/// Stores a one-shot listener that OnCashShopEventInfoAck clears after it fires, unless the
	/// reply's list is null.
	/// </summary>
	public void CashShopEventInfoReq(CashShopEventInfoAckDelegate CashShopEventInfoAck)
	{
		m_CashShopEventInfoAck = CashShopEventInfoAck;

		m_proxy.CashShopEventInfoReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyPickupQuestionBox ( int id )
	{
		m_proxy.NotifyPickupQuestionBox(HostID.HostID_Server, RmiContext.SecureReliableSend, id);
	}

	public void StartRound()
	{
		m_proxy.StartRound(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void ReqeuestSearchPlayer(string strName)
	{
		m_proxy.ReqeuestSearchPlayer(HostID.HostID_Server, RmiContext.SecureReliableSend, strName);
	}

	public void UserPingReq(List<Int32> listUserPID)
	{
		m_proxy.UserPingReq(HostID.HostID_Server, RmiContext.SecureReliableSend, listUserPID);
	}

	/// <summary>
	/// Opens the touch defence popup with zero delay until OnRollBackFrameAck closes it, and keeps
	/// the skill flag to pass on with the result.
	/// </summary>
	public void RollBackFrameReq(bool bIsSkillRollBack)
	{

		m_bIsSkillRollBack = bIsSkillRollBack;

		PopupUI.Instance.OpenTouchDefence(0f);

		m_proxy.RollBackFrameReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	public void NotifyFacebookInviteQuiescenceFriends(string FacebookUID)
	{
		m_proxy.NotifyFacebookInviteQuiescenceFriends(HostID.HostID_Server, RmiContext.SecureReliableSend, FacebookUID);
	}

	public void ChangeActorOption(byte btOptionType, string strValue)
	{
		m_proxy.ChangeActorOption(HostID.HostID_Server, RmiContext.SecureReliableSend, btOptionType, strValue);
	}

	public void ChangeInGameEquipLaneReq(int nPID, int nLaneID)
	{
		m_proxy.ChangeInGameEquipLaneReq(HostID.HostID_Server, RmiContext.SecureReliableSend, nPID, nLaneID);
	}
	public void BuyInGameEquipLaneReq(int i32LaneID, bool bDirectBuy)
	{
		m_proxy.BuyInGameEquipLaneReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32LaneID, bDirectBuy);
	}
	public void ReselectRewardPieceReq(int i32StageID, int i32EquipID, byte btReselectCnt)
	{
		m_proxy.ReselectRewardPieceReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32StageID, i32EquipID, btReselectCnt);
	}
	public void MiniGameHiLowStartReq(Byte btSectionID)
	{
		m_proxy.MiniGameHiLowStartReq(HostID.HostID_Server, RmiContext.SecureReliableSend, btSectionID);
	}
	public void MiniGameHiLowPlayReq(Byte choice)
	{
		m_proxy.MiniGameHiLowPlayReq(HostID.HostID_Server, RmiContext.SecureReliableSend, choice);
	}
	public void MiniGameHiLowEndReq()
	{
		m_proxy.MiniGameHiLowEndReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}
	/// <summary>
	/// The Add and Delete pairs chain listeners by delegate combination, so several screens can
	/// listen at once. Removing a listener that was never added leaves the chain unchanged.
	/// </summary>
	public void AddNotifySendChatDelegate(NotifySendChatDelegate notifySendChat)
	{
		m_notifySendChat += notifySendChat;
	}

	public void DeleteNotifySendChatDelegate(NotifySendChatDelegate notifySendChat)
	{
		m_notifySendChat -= notifySendChat;
	}

	public void AddCollectChipAck(CollectChipAckDelegate collectChipAck)
	{
		m_collectChipAck += collectChipAck;
	}

	public void DeleteCollectChipAck(CollectChipAckDelegate collectChipAck)
	{
		m_collectChipAck -= collectChipAck;
	}

	public void AddUseItemAck(UseItemAckDelegete useItemAck)
	{
		m_useItemAck += useItemAck;
	}

	public void DeleteUseItemAck(UseItemAckDelegete useItemAck)
	{
		m_useItemAck -= useItemAck;
	}

	public void AddUseSkillAck(NotifyUseItemSkillAckDelegate UseSkillAck)
	{
		m_UseSkillAck += UseSkillAck;
	}

	public void DeleteUseSkillAck(NotifyUseItemSkillAckDelegate UseSkillAck)
	{
		m_UseSkillAck -= UseSkillAck;
	}

	/// <summary>
	/// Replaces the single listener. OnNotifyWeeklyChallengeReward clears it after each reward
	/// message, so it must be set again before the next one.
	/// </summary>
	public void SetNotifyWeeklyChallengeReward(NotifyWeeklyChallengeRewardDelegate ChallengeReward)
	{
		m_WeeklyChallengeReward = ChallengeReward;
	}

	/// <summary>
	/// One-shot listener: the pin and lane equip and buy handlers call it and clear it on their
	/// out-of-game success paths.
	/// </summary>
	public void SetUpdateEquipAckDelegate(UpdateEquipAckDelegate EquipAckDelegate)
	{
		m_UpdateEquipAckDelegate = EquipAckDelegate;
	}

	public void SetUpdateSendItemAckDelegate(UpdateSendItemAckDelegate _UpdateSendItemAckDelegate)
	{
		m_UpdateSendItemAckDelegate = _UpdateSendItemAckDelegate;
	}

	public void SetUpdateReqItemAckDelegate(UpdateReqItemAckDelegate _UpdateReqItemAckDelegate)
	{
		m_UpdateReqItemAckDelegate = _UpdateReqItemAckDelegate;
	}

	/// <summary>
	/// These two methods assign the public count listener fields, which the send and pester
	/// acknowledgements call on success.
	/// </summary>
	public void SetUpdatetSendItemCountAckDelegate(UpdateSendItemCountAckDelegate _UpdateSendItemCountAckDelegate)
	{
		m_UpdateSendItemCountAckDelegate = _UpdateSendItemCountAckDelegate;
	}

	public void SetUpdateReqItemCountAckDelegate(UpdateReqItemCountAckDelegate _UpdateReqItemCountAckDelegate)
	{
		m_UpdateReqItemCountAckDelegate = _UpdateReqItemCountAckDelegate;
	}

	public void AddNotifyPayReward (NotifyPayRewardDelegate notifyPayReward)
	{
		m_notifyPayReward += notifyPayReward;
	}

	public void DeleteNotifyPayReward (NotifyPayRewardDelegate notifyPayReward)
	{
		m_notifyPayReward -= notifyPayReward;
	}

	public void AddNotifyReceiveFriendBattle(NotifyReceiveFriendBattleDelegate notifyReceiveFriendBattle)
	{
		m_notifyReceiveFriendBattle += notifyReceiveFriendBattle;
	}

	public void DeleteNotifyReceiveFriendBattle(NotifyReceiveFriendBattleDelegate notifyReceiveFriendBattle)
	{
		m_notifyReceiveFriendBattle -= notifyReceiveFriendBattle;
	}


	#endregion protected functions for networkservice

	#region private functions


	/// <summary>
	/// Writes t's world position and Euler angles into a pooled vector through the Utility packing
	/// helpers: FloatToShort for positions and FloatToShotNoPoint for angles.
	/// BowlingVectorToTransform reverses this with the matching ShortToFloat helpers. Unity's
	/// eulerAngles are in degrees, so a rotation travels as three angles rather than a quaternion.
	/// </summary>
	CBowlingVector TransformToBowlingVector(Transform t)
	{
		CBowlingVector temp = GetEmptyBowlingVector();

		temp.fPosX = Utility.FloatToShort(t.position.x);
		temp.fPosY = Utility.FloatToShort(t.position.y);
		temp.fPosZ = Utility.FloatToShort(t.position.z);

		Vector3 eulerAngle = t.rotation.eulerAngles;
		temp.fRotX = Utility.FloatToShotNoPoint(eulerAngle.x);
		temp.fRotY = Utility.FloatToShotNoPoint(eulerAngle.y);
		temp.fRotZ = Utility.FloatToShotNoPoint(eulerAngle.z);

		return temp;
	}

	/// <summary>
	/// Position-only counterpart used by the timeline ball path; no rotation is written.
	/// </summary>
	CNewBowlingVector TransformToNewBowlingVector(Transform t)
	{
		CNewBowlingVector temp = GetEmptyNewBowlingVector();

		temp.fPosX = Utility.FloatToShort(t.position.x);
		temp.fPosY = Utility.FloatToShort(t.position.y);
		temp.fPosZ = Utility.FloatToShort(t.position.z);

		return temp;
	}

	/// <summary>
	/// The inverse of TransformToBowlingVector.
	/// </summary>
	void BowlingVectorToTransform(CBowlingVector bowlingVector, out Vector3 position, out Quaternion rotation)
	{
		position = new Vector3(Utility.ShortToFloat(bowlingVector.fPosX), Utility.ShortToFloat(bowlingVector.fPosY), Utility.ShortToFloat(bowlingVector.fPosZ));
		// Quaternion.Euler rebuilds the rotation from the three unpacked degree angles, giving the
		// same orientation even when the angles differ from those read on the sender.
		rotation = Quaternion.Euler(Utility.ShortToFloatNoPoint(bowlingVector.fRotX), Utility.ShortToFloatNoPoint(bowlingVector.fRotY), Utility.ShortToFloatNoPoint(bowlingVector.fRotZ));
	}

	Vector3 NewBowlingVectorToVector(CNewBowlingVector bowlingVector)
	{
		float x = Utility.ShortToFloat(bowlingVector.fPosX);
		float y = Utility.ShortToFloat(bowlingVector.fPosY);
		float z = Utility.ShortToFloat(bowlingVector.fPosZ);

		return new Vector3(x, y, z);
	}

	/// <summary>
	/// Takes the oldest pooled vector and puts it straight back at the tail, so the pool never
	/// shrinks and hands out its objects in turn: with 20 objects, the 21st call returns the same
	/// object as the first. The caller does not own the vector, because the next conversion that
	/// reaches it in the cycle overwrites its fields.
	/// </summary>
	CBowlingVector GetEmptyBowlingVector()
	{
		CBowlingVector emptyVector = m_qBowlingVectorPool.Dequeue();

		m_qBowlingVectorPool.Enqueue(emptyVector);

		return emptyVector;
	}

	/// <summary>
	/// Same rotation scheme for the position-only vectors.
	/// </summary>
	CNewBowlingVector GetEmptyNewBowlingVector()
	{
		CNewBowlingVector emptyVector = m_qNewBowlingVectorPool.Dequeue();

		m_qNewBowlingVectorPool.Enqueue(emptyVector);

		return emptyVector;
	}

	#endregion private functions

	#region protected events for networkservice

	/// <summary>
	/// Reply to the connection started in Connect. Success moves to Connected and sends the login
	/// at once, and failure moves to Disconnected. Either way the lane starts from None.
	/// </summary>
	protected void OnJoinServerComplete(ErrorInfo errorInfo)
	{
		if (errorInfo.errorType == ErrorType.Ok)
		{
			ChangeNetState(NetState.Connected);

			Login();
		}
		else
		{
			ChangeNetState(NetState.Disconnected);
		}

		ChangeLaneState(LaneState.None);
	}

	/// <summary>
	/// Keeps the leave's error type for Update, which after this Disconnect decides between a
	/// silent logout and a popup.
	/// </summary>
	protected void OnLeaveServer(ErrorInfo errorInfo)
	{
		m_ErrorType = errorInfo.errorType;

		Disconnect();
	}

	protected void OnErrorServer(ErrorInfo errorInfo)
	{
	}

	private void OnDebugLog(string log)
	{
	}

	private void OnException(Exception e)
	{
	}

	private void OnNoRmiProcessed(RmiID rmiID)
	{
	}

	/// <summary>
	/// The unstable network panel is shown while the client reports an unhappy network and hidden
	/// when the client recovers, or on Disconnect.
	/// </summary>
	private void OnUnHappyNetworkBegin(DateTime startTime)
	{
		panelNetworkUnstable.In();
	}
	private void OnUnHappyNetworkEnd(DateTime startTime, DateTime endTime)
	{
		panelNetworkUnstable.Out();
	}

	/// <summary>
	/// A server move counts as connected; see IsConnected.
	/// </summary>
	protected void OnChangeServerBegin(DateTime time)
	{
		ChangeNetState(NetState.ChangeServer);
	}

	protected void OnChangeServerEnd(DateTime time)
	{
	}

	/// <summary>
	/// Only stores the new address; the move happens when ChangeNextServer is called. The port is
	/// narrowed to ushort.
	/// </summary>
	protected bool OnNotifyMoveGameServer(HostID remote, RmiContext rmiContext, string strMoveIP, int nMovePort)
	{
		m_isReadyNextServer = true;
		m_nextServerIP = strMoveIP;
		m_nextServerPort = (ushort)nMovePort;
		return true;
	}

	protected bool OnNotifySingleStagePlayInfo(HostID remote, RmiContext rmiContext, int i32StageID, int i32SeasonID, int i32PlayCnt)
	{
		StageManager.Instance.SetStagePlayCnt(i32StageID, i32PlayCnt);

		return true;
	}

	#endregion protected events for networkservice

	#region protected events
	/// <summary>
	/// On success, it records the server clock offset and copies country, national team status and
	/// jackpot play time into the managers. It loads in-progress achievements as two parallel
	/// arrays of ids and progress, then starts the friend update whose reply, OnSendFriendsInfo,
	/// completes the login state. A refused login disconnects.
	/// </summary>
	protected bool OnRequestLogin(HostID remote, RmiContext rmiContext, bool bResult, CActorInfo MyCharInfo, List<CAchievementInProgress> listAchievementInProgress, DateTime serverTime)
	{
		if (bResult)
		{
			// Example: a server time 5 seconds ahead of DateTime.Now stores +5 seconds, and
			// ServerTime later adds this to the local clock.
			m_serverClientTimeSpan = serverTime - DateTime.Now;
			AccountManager.Instance.SetCountryCode(MyCharInfo.m_strCountryCode);
			AccountManager.Instance.Online();
			AccountManager.Instance.SetNationalPlayer(MyCharInfo.m_bNationalTeamMember);

			JackpotKingUI.Instance.RefreshJackpotKingPlayTime = MyCharInfo.m_dtRefreshJackpotKingPlayTime;

			List<int> listAchievementID = new List<int>();
			List<int> listProgress = new List<int>();

			// Index i in both lists belongs to the same achievement, so the two arrays stay
			// aligned.
			for (int i = 0; i < listAchievementInProgress.Count; ++i)
			{
				listAchievementID.Add(listAchievementInProgress[i].m_i32ID);
				listProgress.Add(listAchievementInProgress[i].m_i32Progress);
			}

			GALNEVEX.AchievementManager.Instance.LoadProgressAchievementList(listAchievementID.ToArray(), listProgress.ToArray());

			FriendManager.Instance.UpdateFriendInfo();
		}
		else
		{
			Disconnect();
		}

		return true;
	}

	/// <summary>
	/// Moves the lane to WaitPlayer on success or back to None, then reports to the JoinLaneAck
	/// listener if one is set.
	/// </summary>
	protected bool OnJoinLane(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			ChangeLaneState(LaneState.WaitPlayer);
		}
		else
		{
			ChangeLaneState(LaneState.None);
		}

		if (m_joinLaneAck != null)
		{
			m_joinLaneAck(bResult, nErrorCode);
		}

		return true;
	}

	/// <summary>
	/// Fills both player slots before the match. The opponent comes from the server's data and the
	/// local player from the account, equipment, statistics and ranking managers. It also hands the
	/// trick shot and question box presets, the mission and the jackpot rate to their managers,
	/// then moves to WaitAction so UpdateLane can wait for the ready animation.
	/// </summary>
	protected bool OnReadyToStart(HostID remote, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<Byte, int> dicTrickShotPreset, Dictionary<Byte, int> dicQuestionBoxPreset, int nMissionID, int nJackpotRate)
	{
		EffectManager.Instance.Init();

		// Skips the opponent entry when the server's opponent record carries the local PID, so
		// that slot is filled only from local data below.
		if (OpponentInfo.m_i32PID != AccountManager.Instance.PID)
		{
			BowlingPlayerManager.Instance.SetPlayerInfo(OpponentInfo.m_btActorType == 1, OpponentInfo.m_strUID, OpponentInfo.m_i32PID, OpponentInfo.m_i32Level, 
			                                            OpponentInfo.m_i32Exp, OpponentInfo.m_strNickName, OpponentInfo.m_i64Chip, OpponentInfo.m_strCountryCode,
			                                            EquipBall.m_i32BallID, EquipPin.m_i32ID, EquipLane.m_i32ID, OpponentInfo.m_i32GameCount_Won, 
			                                            OpponentInfo.m_i32GameCount_Total, OpponentInfo.m_i32LocalWinStreak, OpponentInfo.m_i32WinStreak, 
			                                            OpponentInfo.m_i64TotalGainChip, OpponentInfo.m_bIsSwitchAccount, OpponentInfo.m_strFacebookUID, OpponentInfo.m_byteRankingTier, 
			                                            OpponentInfo.m_i32Ranking, OpponentInfo.m_i64Score, OpponentInfo.m_bNationalTeamMember, OpponentInfo.m_i32MainLeagueID, OpponentInfo.m_i32SubLeagueID);
		}

		CRankingInfo LeagueInfo = RankManager.Instance.MyInfo(RankingType.League);

		// League tier, rank and score stay 0 when no league ranking info is loaded, and the league
		// ids below default to 0 the same way.
		byte LeagueTier = 0;
		int LeagueRanking = 0;
		long LeagueScore = 0;

		if (LeagueInfo != null)
		{
			LeagueTier = LeagueInfo.Tier;
			LeagueRanking = LeagueInfo.Ranking;
			LeagueScore = LeagueInfo.Score;
		}

		CRankingInfo DescentRankingInfo = RankManager.Instance.MyInfo(RankingType.League);

		int MainLeagueID = 0;
		int SubLeagueID = 0;
		if (DescentRankingInfo != null)
		{
			MainLeagueID = DescentRankingInfo.i32MainLeagueID;
			SubLeagueID = DescentRankingInfo.i32SubLeagueID;
		}

		BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, 
		                                            AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode,
		                                            EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, 
		                                            AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, 
		                                            AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak,
		                                            AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, 
		                                            LeagueTier, LeagueRanking, LeagueScore, AccountManager.Instance.IsNationalPlayer, MainLeagueID, SubLeagueID);

		GALNEVEX.AchievementManager.Instance.SetOpponentClearInfo(nCompleteAchievementCnt, listCompleteAchievement);

		HurdleManager.Instance.StartGame(dicTrickShotPreset);
		QuestionBoxManager.Instance.StartGame(dicQuestionBoxPreset);

		MissionManager.Instance.SetCurrentMission(nMissionID);

		BowlingGameSystem.Instance.SetCurrentGameBonusRate(nJackpotRate);

		ChangeLaneState(LaneState.WaitAction);

		return true;
	}

	/// <summary>
	/// Ignored when the lane was reset to None, so a start message that arrives after a cancel,
	/// leave or timeout does not start a game.
	/// </summary>
	protected bool OnNotifyStartGame(HostID remote, RmiContext rmiContext, UInt64 ulLaneNumber, Byte btPlaySequence, long nEntryFee, long nWinningPrize)
	{
		if (m_laneState == LaneState.None)
		{
			return true;
		}

		BowlingPlayerManager.Instance.PlayGame(btPlaySequence == 1, nEntryFee);

		// Example: a winning prize of 1000 with a winChipPercent of 0.3 gives 300.1, which
		// truncates to 300. The added 0.1 keeps a product that lands just below a whole number,
		// such as 299.99997, from truncating one short.
		long DontWinChip = (long)(nWinningPrize * StageManager.Instance.CurrentStageInfo.winChipPercent + 0.1f);

		BowlingGameSystem.Instance.SetCurrentGameChip(nEntryFee, nWinningPrize, DontWinChip);

		ChangeLaneState(LaneState.Game);

		return true;
	}

	/// <summary>
	/// Both expiry notices drop the lane to None without notifying any listener.
	/// </summary>
	protected bool OnNotifyExpiredReadyTime(HostID remote, RmiContext rmiContext)
	{
		ChangeLaneState(LaneState.None);

		return true;
	}

	protected bool OnNotifyExpiredStartAckTime(HostID remote, RmiContext rmiContext)
	{
		ChangeLaneState(LaneState.None);

		return true;
	}

	protected bool OnUseItem(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nItemID, int nRemainCnt)
	{
		if (m_useItemAck != null)
		{
			m_useItemAck(nPID, bResult, nItemID, nRemainCnt);
		}

		return true;
	}

	/// <summary>
	/// Tells both the player manager and the play recorder that the given player ran out of time.
	/// </summary>
	protected bool OnNotifyExpiredRemainTime(HostID remote, RmiContext rmiContext, int nPID)
	{
		BowlingPlayerManager.Instance.TimeOut(nPID);
		BowlingPlayRecorder.Instance.TimeOut(nPID);

		return true;
	}

	/// <summary>
	/// Converts the pin state list to an array for the listener.
	/// </summary>
	protected bool OnNotifyPlayResult(HostID remote, RmiContext rmiContext, int nTargetPID, Byte btTurnType, Byte btScore, Byte btPinFallCount, List<bool> listPinState, bool nIsGutter)
	{
		if (m_notifyPlayResult != null)
		{
			m_notifyPlayResult(nTargetPID, btScore, btPinFallCount, listPinState.ToArray(), nIsGutter);
		}
		return true;
	}

	/// <summary>
	/// Fires the result listener before checking the lane, so the listener runs even after a reset;
	/// only a lane that is still active moves to Result. The end type byte is cast to eLaneEndType,
	/// and the next rebattle entry fee is passed in the slot the delegate names entryChip.
	/// </summary>
	protected bool OnNotifyGameResult(HostID remote, RmiContext rmiContext, byte btEndType, int nWinnerPID, long nNextReBattleEntryFee, byte btGameMode,
	                                  CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
	{
		if (m_notifyGameResult != null)
		{
			m_notifyGameResult((eLaneEndType)btEndType, nWinnerPID, nNextReBattleEntryFee, btGameMode, WCStatistics, FBStatistics, NBStatistics);
		}

		if (m_laneState == LaneState.None)
		{
			return true;
		}

		ChangeLaneState(LaneState.Result);

		return true;
	}

	protected bool OnNotifyNextPlayer(HostID remote, RmiContext rmiContext, int nTargetPID)
	{
		if (m_notifyNextPlayer != null)
		{
			m_notifyNextPlayer(nTargetPID);
		}

		return true;
	}

	/// <summary>
	/// The player manager's chat call runs only when a chat listener is registered.
	/// </summary>
	protected bool OnNotifySendChat(HostID remote, RmiContext rmiContext, int nUserPID, string strMessage)
	{
		if (m_notifySendChat != null)
		{
			m_notifySendChat(nUserPID, strMessage);
			BowlingPlayerManager.Instance.Chat(nUserPID);
		}

		return true;
	}

	protected bool OnStageUserCntAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicStageUser)
	{
		foreach (int nStageID in dicStageUser.Keys)
		{
			StageInfoManager.Instance.SetUserCount(nStageID, dicStageUser[nStageID]); // key = cStage.m_nStageID, value = cStage.m_dwUserCount
		}
		
		return true;
	}

	/// <summary>
	/// Unpacks the vector into a position and a rotation even when no listener is set, then
	/// forwards them with the sample index.
	/// </summary>
	protected bool OnNotifyBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16Index, CBowlingVector vectorPosition)
	{
		Vector3 position;
		Quaternion rotation;

		BowlingVectorToTransform(vectorPosition, out position, out rotation);

		if (m_notifyBallPath != null)
		{
			m_notifyBallPath(nTargetPID, i16Index, position, rotation);
		}

		return true;
	}

	/// <summary>
	/// The timeline is unpacked with ShortToFloat, the counterpart of the FloatToShort packing in
	/// NewSendBallPath.
	/// </summary>
	protected bool OnNotifyNewBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16TimeLine, CNewBowlingVector vectorPosition)
	{
		Vector3 position = NewBowlingVectorToVector(vectorPosition);
		float time = Utility.ShortToFloat(i16TimeLine);

		if (m_notifyNewBallPath != null)
		{
			m_notifyNewBallPath(nTargetPID, time, position);
		}

		return true;
	}

	/// <summary>
	/// Builds parallel position and rotation lists in the message's order, so index i in both lists
	/// refers to the same pin.
	/// </summary>
	protected bool OnNotifyPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16Index, List<CBowlingVector> listPinPath)
	{
		List<Vector3> positions = new List<Vector3>();
		List<Quaternion> rotations = new List<Quaternion>();

		foreach (CBowlingVector vectorPosition in listPinPath)
		{
			Vector3 position;
			Quaternion rotation;

			BowlingVectorToTransform(vectorPosition, out position, out rotation);

			positions.Add(position);
			rotations.Add(rotation);
		}

		if (m_notifyPinPath != null)
		{
			m_notifyPinPath(nTargetPID, i16Index, positions, rotations);
		}

		return true;
	}

	/// <summary>
	/// Same unpacking as OnNotifyPinPath, with the timeline also converted back to a float.
	/// </summary>
	protected bool OnNotifyNewPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, Int16 i16TimeLine, List<CBowlingVector> listPinPath)
	{
		List<Vector3> positions = new List<Vector3>();
		List<Quaternion> rotations = new List<Quaternion>();

		foreach (CBowlingVector vectorPosition in listPinPath)
		{
			Vector3 position;
			Quaternion rotation;

			BowlingVectorToTransform(vectorPosition, out position, out rotation);

			positions.Add(position);
			rotations.Add(rotation);
		}

		float time = Utility.ShortToFloat(i16TimeLine);

		if (m_notifyNewPinPath != null)
		{
			m_notifyNewPinPath(nTargetPID, time, positions, rotations);
		}

		return true;
	}

	/// <summary>
	/// Removes the opponent from the player manager and resets the lane.
	/// </summary>
	protected bool OnNotifyPlayerLeave(HostID remote, RmiContext rmiContext)
	{
		BowlingPlayerManager.Instance.OutPlayer();

		ChangeLaneState(LaneState.None);

		return true;
	}

	/// <summary>
	/// Applies the rematch, with the all-in flag, to the given player before notifying the
	/// listener.
	/// </summary>
	protected bool OnReBattle(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, bool bIsAllIn)
	{
		BowlingPlayerManager.Instance.ReMatch(nPID, bIsAllIn);

		if (m_reBattleAck != null)
		{
			m_reBattleAck(nPID);
		}

		return true;
	}

	protected bool OnNotifyExpiredReBattleWaittingTime(HostID remote, RmiContext rmiContext)
	{
		if (m_notifyExpiredReBattleWaittingTime != null)
		{
			m_notifyExpiredReBattleWaittingTime();
		}

		return true;
	}

	/// <summary>
	/// Asset and actor notices overwrite the locally held value with the server's remaining amount,
	/// so local balances follow the server rather than being adjusted by deltas.
	/// </summary>
	protected bool OnNotifyChangeChip(HostID remote, RmiContext rmiContext, long i64RemainChip)
	{
		AccountManager.Instance.SetChip(i64RemainChip);

		return true;
	}

	protected bool OnNotifyChangeGold(HostID remote, RmiContext rmiContext, long i64RemainGold)
	{
		AccountManager.Instance.SetCash(i64RemainGold);

		return true;
	}

	protected bool OnNotifyChangeExp(HostID remote, RmiContext rmiContext, int i32CurExp, int i32CurLevelMaxExp)
	{
		AccountManager.Instance.SetExp(i32CurExp);

		return true;
	}

	/// <summary>
	/// A level-up also sends a cross promotion event, but only for players logged in with Facebook.
	/// </summary>
	protected bool OnNotifyLevelUp(HostID remote, RmiContext rmiContext, int i32CurLevel)
	{
		AccountManager.Instance.SetLevel(i32CurLevel);
		
		if (AccountManager.Instance.IsFacebookLogin)
		{
			CrossPromotionManager.Instance.SendPromotionEvent(BraveRix.CPM_EventType.LevelUp);
		}
		
		return true;
	}

	protected bool OnNotifyChangeTicket(HostID remote, RmiContext rmiContext, int i32RemainTicket)
	{
		AccountManager.Instance.SetTicket(i32RemainTicket);

		return true;
	}

	protected bool OnNotifyChangeLadderPoint(HostID remote, RmiContext rmiContext, int i32CurLadderPoint)
	{
		return true;
	}

	protected bool OnNotifyChangeGrade(HostID remote, RmiContext rmiContext, byte btCurGrade)
	{
		return true;
	}

	/// <summary>
	/// The item id is cast to the in-game item enum, and the count is set, not added.
	/// </summary>
	protected bool OnNotifyChangeConsumeItem(HostID remote, RmiContext rmiContext, int i32ItemID, Int16 i16Count)
	{
		AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)i32ItemID, i16Count);

		return true;
	}

	protected bool OnNotifyBinaryRoundPath(HostID remote, RmiContext rmiContext, int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
	{
		m_notifyBinaryRoundPath(nAIPID, bIsClassic, strBallPath, strPinPath);

		return true;
	}

	protected bool OnRefreshActorDataAck(HostID remote, RmiContext rmiContext, bool bResult)
	{
		if (m_refreshActorDataAck != null)
		{
			m_refreshActorDataAck();
		}

		return true;
	}

	/// <summary>
	/// Passes btExtraMultiple as the listener's bonus and the probability id as its icon id.
	/// </summary>
	protected bool OnPlaySlotMachineAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btTicketType, int nProbabilityID, int nBasePrize, byte btExtraMultiple, DateTime NextFreeSlotMachineTime)
	{
		if (m_playSlotMachineAck != null)
		{
			m_playSlotMachineAck(bResult, nErrorCode, (CommonDefine.SlotMachineTicketType)btTicketType, nProbabilityID, nBasePrize, btExtraMultiple, NextFreeSlotMachineTime);
		}

		return true;
	}

	/// <summary>
	/// One-shot: the listener is cleared whether or not one was set.
	/// </summary>
	protected bool OnNotifyWeeklyChallengeReward(HostID remote, RmiContext rmiContext, List<CReward> listReward)
	{
		if (m_WeeklyChallengeReward != null)
		{
			m_WeeklyChallengeReward(listReward);
		}

		m_WeeklyChallengeReward = null;

		return true;
	}

	protected bool OnNotifyWeeklyChallengeInfoAck(HostID remote, RmiContext rmiContext, Int64 i64NextUpdateRemainTime, List<CNetWeeklyChallenge> listWeeklyChallengeInfo)
	{
		WeeklyChallengeInfo.Instance.SetInfo(listWeeklyChallengeInfo, i64NextUpdateRemainTime);
		return true;
	}

	protected bool OnNotifyWeeklyChallengeStateAck(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeState> listWeeklyChallengeState)
	{
		WeeklyChallengeInfo.Instance.SetState(listWeeklyChallengeState);
		return true;
	}

	protected bool OnNotifyWeeklyChallengeJoinWait(HostID remote, RmiContext rmiContext)
	{
		WeeklyChallengeInfo.Instance.SetUpdateServer(true);
		return true;
	}

	protected bool OnNotifyWeeklyChallengeFriendState(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeFriendState> listWCFriendState)
	{
		WeeklyChallengeInfo.Instance.SetFriendState(listWCFriendState);
		return true;
	}

	/// <summary>
	/// Only a successful result updates the daily invite count, closes the failure and
	/// already-invited popups, and opens a congratulation message with the reward count inserted
	/// into the InviteReward_Msg text.
	/// </summary>
	protected bool OnNotifyFacebookInviteFriendResult(HostID remote, RmiContext rmiContext, bool bResult, RewardType rewardType, int i32RewardCnt, int i32TotalInviteCnt, int i32DailyInviteCnt)
	{
		if (bResult)
		{
			AccountManager.Instance.DailyInviteCnt = i32DailyInviteCnt;

			PopupUI.Instance.ClosePopupFail();
			PopupUI.Instance.CloseAlreadyInvitedFriendsList();

			string strMessage = Localization.instance.Get("InviteReward_Msg", new object[] { i32RewardCnt });

			PopupUI.Instance.OpenCongratulations(strMessage);
		}
		return true;
	}

	/// <summary>
	/// Both purchase steps hand the server's verdict and the purchase token to InAppManager; the
	/// apply step also adds the restore flag stored by BuyCashStepApplyReq.
	/// </summary>
	protected bool OnBuyCashStepCheckAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken)
	{
		InAppManager.Instance.RequestConsumPurchase(bResult, strPurchaseToken);

		return true;
	}

	protected bool OnBuyCashStepApplyAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken)
	{
		InAppManager.Instance.RequestValidation(bResult, strPurchaseToken, m_bResotre_BuyCashStepApplyReq);

		return true;
	}

	protected bool OnNotifyInsertGift(HostID remote, RmiContext rmiContext, bool bResult, CGiftBoxInfo cGiftBoxInfo)
	{
		if (bResult)
		{
			GiftBoxManager.Instance.AddGiftBox(cGiftBoxInfo);
		}

		return true;
	}

	// 선물함 정보
	protected bool OnNotifyGiftBoxAck(HostID remote, RmiContext rmiContext, bool bResult, List<CGiftBoxInfo> listMyGiftBox, List<CGiftBoxHistory> listSendHistory, List<CGiftBoxHistory> listPesterHistory)
	{
		if (bResult)
		{
			GiftBoxManager.Instance.UpdateGiftBoxInfo(listMyGiftBox, listSendHistory, listPesterHistory);

			// Popup choice comes from the flags set by GiftBoxInfoReq.
			if ( m_bPopOpenGiftBox )
			{
				if ( m_bOpenGiftBox )
				{
					PopupUI.Instance.OpenGiftList();
				}
				else
				{
					PopupUI.Instance.OpenSendStaminaPopup();
				}
			}

			// Cleared after each successful reply, so later replies without a new request only
			// refresh the manager.
			m_bPopOpenGiftBox = false;
		}

		return true;
	}

	// 선물 보내기
	protected bool OnGiftBoxSendAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cSendGiftHistory)
	{
		// A success calls the send count listener, and a failure shows the error. In both cases
		// the send listener then gets the friend UID and expiry time from the returned history.
		if (bResult)
		{
			if (m_UpdateSendItemCountAckDelegate != null)
			{
				m_UpdateSendItemCountAckDelegate();
			}
		}
		else
		{
			// The enum member's name is used as the localization key; a code with no member
			// formats as its number.
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}

		if (m_UpdateSendItemAckDelegate != null)
		{
			m_UpdateSendItemAckDelegate(bResult, cSendGiftHistory.strFriendUID, cSendGiftHistory.dtExpireDate);
		}
		return true;
	}

	// 선물 받기
	protected bool OnGiftBoxRecvAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, Int64 i64GiftIdx)
	{
		// Looks the gift up before removing it so its reward can still be shown. A gift that is no
		// longer in the local list is removed from neither the manager nor the slot list.
		if (bResult)
		{
			CGiftBoxInfo cGiftBoxInfo = GiftBoxManager.Instance.GetGiftBox(i64GiftIdx);

			if ( cGiftBoxInfo != null )
			{
				// Gifts received through a pester request skip the reward popup.
				if (m_bIsPester == false)
				{
					PopupUI.Instance.OpenRewardBox(cGiftBoxInfo.rewardType, cGiftBoxInfo.i32ItemID, cGiftBoxInfo.i32ItemCnt, cGiftBoxInfo.strMessage);
				}
				GiftBoxManager.Instance.RemoveGiftBox( i64GiftIdx );
				PopupUI.Instance.RemoveGiftListSlot(m_nRemoveGiftSlotIndex);
			}
		}
		else
		{
			// Code 2409 opens the full stamina popup instead of the generic error message.
			if (i32ErrorCode == 2409)
			{
				PopupUI.Instance.OpenFullStamina();
			}
			else
			{
				COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
				PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
			}
		}

		return true;
	}

	// 조르기
	protected bool OnGiftBoxPesterAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cPesterGiftHistory)
	{
		// Same pattern as OnGiftBoxSendAck, using the request count and request listeners.
		if (bResult)
		{
			if (m_UpdateReqItemCountAckDelegate != null)
			{
				m_UpdateReqItemCountAckDelegate();
			}
		}
		else
		{
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}

		if (m_UpdateReqItemAckDelegate != null)
		{
			m_UpdateReqItemAckDelegate(bResult, cPesterGiftHistory.strFriendUID, cPesterGiftHistory.dtExpireDate);
		}
		return true;
	}

	// 스태미너
	protected bool OnNotifyChangeStaminaAck(HostID remote, RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
	{
		// Both the stamina and the time until the next recovery are taken from the server.
		AccountManager.Instance.SetStamina(i32RemainStamina, i64NextRecoveryRemainTime);

		return true;
	}

	/// <summary>
	/// The hi-low start and play handlers forward fields of the server's play info to the listeners
	/// set through the HiLow properties. The reward handler passes only the reward chips.
	/// </summary>
	protected bool OnHiLowStartAck(HostID remote, RmiContext rmiContext, CNetHiLowDelearPlayInfo DelearPlayInfo)
	{
		if (m_HiLowStartAck != null)
		{
			m_HiLowStartAck(DelearPlayInfo.btCurSectionID, DelearPlayInfo.btCurPlayStepNo, DelearPlayInfo.i32DealerCardNo);
		}

		return true;
	}

	protected bool OnHiLowPlayAck(HostID remote, RmiContext rmiContext, CNetHiLowGamblerPlayInfo GamblerPlayInfo)
	{
		if (m_HiLowPlayAck != null)
		{
			m_HiLowPlayAck(GamblerPlayInfo.btCurSectionID, GamblerPlayInfo.btCurPlayStepNo, GamblerPlayInfo.i32GamblerCardNo, GamblerPlayInfo.bGamblerWin);
		}

		return true;
	}

	protected bool OnHiLowRewardAck(HostID remote, RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
	{
		if (m_HiLowRewardAck != null)
		{
			m_HiLowRewardAck(i32RewardChip);
		}

		return true;
	}

	protected bool OnUseSkillAck(HostID remote, RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
	{
		if (m_UseSkillAck != null)
		{
			m_UseSkillAck(bResult, i32UsePID, i32EffectID);
		}

		return true;
	}

	/// <summary>
	/// A failed collect returns false and leaves the cooldown and listeners untouched. Success
	/// restarts the cooldown from ShardConfigInfo.CollectingCoolTime before calling the listeners.
	/// </summary>
	protected bool OnCollectChipAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
	{
		if (bResult == false)
		{
			return false;
		}

		AccountManager.Instance.SetRemainCollectTime(ShardConfigInfo.Instance.CollectingCoolTime);

		if (m_collectChipAck != null)
		{
			m_collectChipAck();
		}

		return true;
	}

	/// <summary>
	/// Applies a reward the server paid. Consumable items are added to the inventory and balls to
	/// the equipment; any other cost type is left to the account reward manager and the popup. The
	/// popup appears only when the shard configuration allows that reward type, while listeners are
	/// notified either way.
	/// </summary>
	protected bool OnNotifyPayReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount)
	{
		CommonDefine.RewardType rewardType = (CommonDefine.RewardType)btRewardType;
		CommonDefine.RewardCostType rewardCostType = (CommonDefine.RewardCostType)btRewardCostType;


		if (bResult == false)
		{
			return false;
		}

		// A zero count triggers the ball substitute lookup. When a substitute exists, its cost
		// type and cost replace the reward's, and in every zero-count case the item id becomes 4.
		// Example: a zero-count reward whose substitute has cost type ConsumeItem and cost 3 adds
		// 3 of item 4.
		if (nCount == 0)
		{
			BallSubstituteInfo ballSubstituteInfo = EquipmentInfoManager.Instance.GetBallSubstituteInfo(nItemID);

			if (ballSubstituteInfo != null)
			{
				rewardCostType = ballSubstituteInfo.costType;
				nCount = ballSubstituteInfo.cost;
			}

			nItemID = 4;
		}

		switch (rewardCostType)
		{
			case CommonDefine.RewardCostType.ConsumeItem:
				{
					AccountManager.Instance.AddInGameItemCount((CommonDefine.InGameItem)nItemID, nCount);
				}
				break;
			case CommonDefine.RewardCostType.Ball:
				{
					EquipmentManager.Instance.AddBall(nItemID);
				}
				break;
		}

		AccountRewardManager.Instance.Reward(rewardType);

		if (ShardConfigInfo.Instance.IsRewardPossible(rewardType))
		{
			PopupUI.Instance.OpenRewardPopup(rewardCostType, nCount, nItemID);
		}

		if (m_notifyPayReward != null)
		{
			m_notifyPayReward(rewardType, rewardCostType, nItemID, nCount);
		}

		return true;
	}

	protected bool OnNotifyAchievementCompleteDelegate(HostID remote, RmiContext rmiContext, int nAchievementID)
	{
		GALNEVEX.AchievementManager.Instance.ClearAchievement(nAchievementID);

		return true;
	}

	// facebook listener

	protected bool OnSendFriendsInfo(HostID remote, RmiContext rmiContext, List<CFriendInfo> listFriendsInfo)
	{
		// Rebuilds the friend list from scratch, reading the accept and block bytes as true when
		// they equal 1, then refreshes the friend screen if it is open. This reply is the last
		// login step: it moves the connection to Login, which IsLogin reports.
		FriendManager.Instance.ClearFriend();

		foreach (CFriendInfo friendInfo in listFriendsInfo)
		{
			FriendManager.Instance.AddFriend(friendInfo.m_strUID, friendInfo.m_i32PID, (CommonDefine.FriendType)friendInfo.m_eFriendType,
											 friendInfo.m_strFacebookUID, friendInfo.m_strCountryCode, friendInfo.m_btIsAccept == 1, friendInfo.m_btIsBlocked == 1,
			                                 friendInfo.m_LastLoginTime);
		}

		FriendManager.Instance.UpdateFriendComplete();

		if (PlayWithFriendsUI.Instance.IsOpen)
		{
			PlayWithFriendsUI.Instance.RecreateFriendListSlot();
		}

		ChangeNetState(NetState.Login);

		return true;
	}

	/// <summary>
	/// Clears the stage friends, marks each listed friend online and adds it with its stage value.
	/// The receive time is kept for LastNotifyOnlineFriendsTime.
	/// </summary>
	protected bool OnNotifyOnlineFriends(HostID remote, RmiContext rmiContext, Dictionary<string, int> listOnlieFriends)
	{
		FriendManager.Instance.ClearStageFriends();

		foreach (KeyValuePair<string, int> kvp in listOnlieFriends)
		{
			FriendManager.Instance.ChangeFriendOnlineState(kvp.Key, true);
			FriendManager.Instance.AddStageFriend(kvp.Value, kvp.Key);
		}

		if (PlayWithFriendsUI.Instance.IsOpen)
		{
			PlayWithFriendsUI.Instance.RecreateFriendListSlot();
		}

		m_lastNotifyOnlineFriendsTime = TimeHelper.realtimeSinceStartup;

		return true;
	}

	/// <summary>
	/// Type 1 marks the friend online; any other value marks it offline.
	/// </summary>
	protected bool OnNotifyChangeFriendOnlineState(HostID remote, RmiContext rmiContext, string strFriendUID, byte btType)
	{
		FriendManager.Instance.ChangeFriendOnlineState(strFriendUID, btType == 1, true);

		return true;
	}

	/// <summary>
	/// The name shown depends on the phase: in a game or on its result screen it comes from the
	/// player manager, and elsewhere from the search popup's pending name.
	/// </summary>
	protected bool OnInviteInGameFriendAck(HostID remote, RmiContext rmiContext, int nFriendPID, bool bResult, int nErrorCode)
	{
		string strUserName = string.Empty;
		int pid = nFriendPID;

		if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult)
		{
			strUserName = BowlingPlayerManager.Instance.GetPlayer(nFriendPID).Name;
		}
		else
		{
			strUserName = PopupUI.Instance.panelPopupSearchNew.AddUserName;
		}

		PopupUI.Instance.OpenAddFriendRequest(strUserName, pid);

		return true;
	}

	/// <summary>
	/// Accepting adds the friend and rebuilds the list; refusing, below, only deletes the request
	/// slot.
	/// </summary>
	protected bool OnAcceptInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			FriendManager.Instance.AcceptInviteFriend(strFriendUID);

			PlayWithFriendsUI.Instance.DeleteAddFriendSlot(strFriendUID);

			PlayWithFriendsUI.Instance.RecreateFriendListSlot();
		}

		return true;
	}

	protected bool OnRefuseInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			FriendManager.Instance.RefuseInviteFriend(strFriendUID);

			PlayWithFriendsUI.Instance.DeleteAddFriendSlot(strFriendUID);
		}

		return true;
	}

	/// <summary>
	/// Block and unblock refresh the friend's slot button only when the friend is still known
	/// locally.
	/// </summary>
	protected bool OnBlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			FriendManager.Instance.BlockFriend(strFriendUID);

			FriendInfo _FriendInfo = FriendManager.Instance.GetFriendInfo(strFriendUID);

			if ( _FriendInfo != null )
			{
				PlayWithFriendsUI.Instance.RefreshFriendListSlotButton(_FriendInfo, false);
			}
		}

		return true;
	}

	protected bool OnUnBlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			FriendManager.Instance.UnBlockFriend(strFriendUID);

			FriendInfo _FriendInfo = FriendManager.Instance.GetFriendInfo(strFriendUID);

			if ( _FriendInfo != null )
			{
				PlayWithFriendsUI.Instance.RefreshFriendListSlotButton(_FriendInfo, true);
			}
		}

		return true;
	}

	// PlayWithFriends
	protected bool OnJoinFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
	{
		// Friend battle join and accept follow OnJoinLane: WaitPlayer on success, None otherwise,
		// then the listener.
		if (bResult)
		{
			ChangeLaneState(LaneState.WaitPlayer);
		}
		else
		{
			ChangeLaneState(LaneState.None);
		}

		if (m_joinFriendBattleAck != null)
		{
			m_joinFriendBattleAck(bResult, nErrorCode);
		}

		return true;
	}

	protected bool OnNotifyReceiveFriendBattle(HostID remote, RmiContext rmiContext, CUserMatchingInfo info)
	{
		if (m_notifyReceiveFriendBattle != null)
		{
			m_notifyReceiveFriendBattle(info.strOpponentUID, info.i32OpponentPID, info.strOpponentNickName, info.strOpponentFBUID, info.strOpponentCountryCode, info.i32StageID, info.i32RemainSec, info.i32ServerID, info.bIsChangeServer, info.strServerIP, info.nPort);
		}

		return true;
	}

	protected bool OnAcceptFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
	{
		if (bResult)
		{
			ChangeLaneState(LaneState.WaitPlayer);
		}
		else
		{
			ChangeLaneState(LaneState.None);
		}

		if (m_acceptFriendBattleAck != null)
		{
			m_acceptFriendBattleAck(bResult, nErrorCode);
		}

		return true;
	}

	protected bool OnRefuseFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
	{
		// Refusals, expiry and a refusal from the other side all reset the lane. A cancel by the
		// requester only informs PlayWithFriendManager.
		ChangeLaneState(LaneState.None);

		return true;
	}

	protected bool OnNotifyRefuseFriendBattle(HostID remote, RmiContext rmiContext)
	{
		ChangeLaneState(LaneState.None);

		PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();

		return true;
	}

	protected bool OnNotifyExpiredFriendBattleWaittingTime(HostID remote, RmiContext rmiContext, string strFriendUID)
	{
		ChangeLaneState(LaneState.None);

		return true;
	}

	protected bool OnNotifyCancelFriendBattleByRequester(HostID remote, RmiContext rmiContext, string strFriendUID)
	{
		PlayWithFriendManager.Instance.CancelFriendBattleFromRequester();

		return true;
	}

	/// <summary>
	/// During the six in-game phases listed, the match's player record changes for whichever PID
	/// the server names, and local equipment changes only for the local player. Outside those
	/// phases, local equipment changes for the local player and the shop is refreshed. A failure
	/// shows a purchase error only outside those phases.
	/// </summary>
	protected bool OnChangeInGameEquipBallAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, CEquipBallInfo BallInfo)
	{
		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame || 
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady )
			{
				BowlingPlayerManager.Instance.ChangeBall(nPID, BallInfo.m_i32BallID);

				if (AccountManager.Instance.PID == nPID)
				{
					EquipmentManager.Instance.ChangeBall(BallInfo.m_i32BallID);
				}
			}
			else
			{
				if (AccountManager.Instance.PID == nPID)
				{
					EquipmentManager.Instance.ChangeBall(BallInfo.m_i32BallID);
				}

				ShopManager.Instance.EquipBall();
			}
		}
		else
		{
			if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.GameReady && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.SingleGameReady && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.SingleGame && 
				PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameJackpotKing && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameJackpotKingReady )
			{
				PopupUI.Instance.OpenPurchaseError();
			}
		}

		return true;
	}

	/// <summary>
	/// Closes the purchasing popup first in every case. Success adds the ball; in game it also
	/// refreshes the local player's chips in the match, and out of game it tells the shop. Both
	/// paths then report the purchase to OmniataManager and AdJustManager.
	/// </summary>
	protected bool OnBuyInGameEquipBallAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32BallID)
	{
		ShopUI.Instance.ClosePurchasingPopup();

		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame || 
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady )
			{
				EquipmentManager.Instance.AddBall(i32BallID);

				BowlingPlayerManager.Instance.ChangeChip(AccountManager.Instance.PID, AccountManager.Instance.Chip);
			}
			else
			{
				EquipmentManager.Instance.AddBall(i32BallID);

				ShopManager.Instance.PurchasedBall();
			}

			//OMNIATA____________________________________________________________OMNIATA//
			string str_item = i32BallID.ToString();
			string str_item_category = "Ball";
			// The currency label is cash when OmniataManager's soft buy cost type is 0 and chip
			// otherwise.
			string str_currency_type = OmniataManager.OmniataManager.Instance.GetSoftBuyCostType == 0 ? "cash" : "chip";
			int i32_currency_amount = OmniataManager.OmniataManager.Instance.GetSoftPurchaseCost;
			int level = AccountManager.Instance.Level;

			OmniataManager.OmniataManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, level);
			AdJustManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, 0, level);
			//OMNIATA____________________________________________________________OMNIATA//
		}
		else
		{
			// A failure opens a shop only outside the game phases and only for error 23: the cash
			// shop if BuyInGameEquipBallReq recorded Cash, the chip shop otherwise.
			if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.GameReady && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.SingleGameReady && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.SingleGame &&
				PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameJackpotKing && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameJackpotKingReady && ErrorCode == 23)
			{
				if (m_buyCostType == CommonDefine.CostType.Cash)
				{
					ShopUI.Instance.OpenCashShop();
				}
				else
				{
					ShopUI.Instance.OpenChipShop();
				}
			}
		}

		return true;
	}

	/// <summary>
	/// In game, the player record changes for the named PID and local equipment changes for the
	/// local player. Out of game, local equipment and the shop change, and the one-shot equip
	/// listener fires and is cleared.
	/// </summary>
	protected bool OnChangeInGameEquipPinAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nPinID)
	{
		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || 
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame ||
			    PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady )
			{
				BowlingPlayerManager.Instance.ChangePin(nPID, nPinID);

				if (AccountManager.Instance.PID == nPID)
				{
					EquipmentManager.Instance.ChangePin(nPinID);
				}
			}
			else
			{
				EquipmentManager.Instance.ChangePin(nPinID);
				ShopManager.Instance.EquipPin();
				if (m_UpdateEquipAckDelegate != null)
				{
					m_UpdateEquipAckDelegate();
				}
				m_UpdateEquipAckDelegate = null;
			}
		}

		return true;
	}

	/// <summary>
	/// Both branches add the pin, mark it collected and active, and show the tier congratulation.
	/// Out of game, the one-shot equip listener and the shop are also informed. The analytics
	/// report uses the diamond label.
	/// </summary>
	protected bool OnBuyInGameEquipPinAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID)
	{
		ShopUI.Instance.ClosePurchasingPopup();

		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady ||
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady)
			{
				EquipmentManager.Instance.AddPin(i32PinID);
				EquipmentManager.Instance.SetCollectEquipmentCollection(i32PinID, true);
				EquipmentManager.Instance.SetActiveCollectEquipment(i32PinID, true);
				PopupUI.Instance.OpenPopupTierGetCongratulations(i32PinID);
			}
			else
			{
				EquipmentManager.Instance.AddPin(i32PinID);
				EquipmentManager.Instance.SetCollectEquipmentCollection(i32PinID, true);
				EquipmentManager.Instance.SetActiveCollectEquipment(i32PinID, true);
				PopupUI.Instance.OpenPopupTierGetCongratulations(i32PinID);

				if (m_UpdateEquipAckDelegate != null)
				{
					m_UpdateEquipAckDelegate();
				}

				m_UpdateEquipAckDelegate = null;

				ShopManager.Instance.PurchasedPin();
			}

			//OMNIATA____________________________________________________________OMNIATA//
			string str_item = i32PinID.ToString();
			string str_item_category = "Pin";
			string str_currency_type = "diamond";
			int i32_currency_amount = OmniataManager.OmniataManager.Instance.GetSoftPurchaseCost;
			int level = AccountManager.Instance.Level;

			OmniataManager.OmniataManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, level);
			AdJustManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, 0, level);
			//OMNIATA____________________________________________________________OMNIATA//
		}

		return true;
	}

	protected bool OnNotifyRankingSeasonInfoAck(HostID remote, RmiContext rmiContext, RankingSeasonInfo seasonInfo)
	{
		RankManager.Instance.SetSeasonInfo(seasonInfo);

		return true;
	}

	protected bool OnNotifyPlayerRankingInfoAck(HostID remote, RmiContext rmiContext, CRankingInfo rankingInfo)
	{
		RankManager.Instance.SetMyInfo(rankingInfo);

		return true;
	}

	protected bool OnNotifyRankingList(HostID remote, RmiContext rmiContext, RankingType rankingType, RankingListResultType resultType, List<CRankingUserData> rankingList)
	{
		RankManager.Instance.SetRankingList(resultType, rankingType, rankingList);

		return true;
	}

	/// <summary>
	/// The first history entry supplies the ranking type for the whole list. An empty list leaves
	/// the last ranking list untouched.
	/// </summary>
	protected bool OnNotifyPlayerRankingHistoryAck(HostID remote, RmiContext rmiContext, CRankingUserHistory rankingHistory, List<CRankingUserHistory> listTopUserRankingHistory)
	{
		RankManager.Instance.SetMyHistoryInfo(rankingHistory);
		
		if (listTopUserRankingHistory.Count > 0)
		{
			RankManager.Instance.SetLastRankingList(listTopUserRankingHistory[0].Type, listTopUserRankingHistory);
		}
		
		return true;
	}

	/// <summary>
	/// Grants the item or ball as OnNotifyPayReward does and records the reward sequence. It then
	/// calls the one-shot listener from PeriodicRewardReq, clears it and shows the reward popup; a
	/// failure shows the localized error.
	/// </summary>
	protected bool OnNotifyPayPeriodicReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount, byte btRewardSeq, int nRemainTime)
	{
		CommonDefine.PeriodicRewardType rewardType = (CommonDefine.PeriodicRewardType)btRewardType;
		CommonDefine.RewardCostType rewardCostType = (CommonDefine.RewardCostType)btRewardCostType;

		if (bResult)
		{
			switch (rewardCostType)
			{
				case CommonDefine.RewardCostType.ConsumeItem:
					{
						AccountManager.Instance.AddInGameItemCount((CommonDefine.InGameItem)nItemID, nCount);
					}
					break;
				case CommonDefine.RewardCostType.Ball:
					{
						EquipmentManager.Instance.AddBall(nItemID);
					}
					break;
			}

			AccountRewardManager.Instance.SetPeriodicRewardCount((CommonDefine.PeriodicRewardType)btRewardType, btRewardSeq);

			if (m_notifyPayPeriodicReward != null)
			{
				m_notifyPayPeriodicReward((CommonDefine.PeriodicRewardType)btRewardType);
				m_notifyPayPeriodicReward = null;
			}

			PopupUI.Instance.OpenRewardPopup(rewardCostType, nCount, nItemID);
		}
		else
		{
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)nErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}

		return true;
	}

	/// <summary>
	/// Only the first reward in the list reaches the listener.
	/// </summary>
	protected bool OnNotifyRoulette(HostID remote, RmiContext rmiContext, RouletteResultType resultType, List<CReward> rewardInfo)
	{
		if (m_rouletteStartAck != null)
		{
			m_rouletteStartAck(resultType, rewardInfo[0]);
		}

		return true;
	}

	protected bool OnNotifySystemPopUp(HostID remote, RmiContext rmiContext, string strCation, string strMessage)
	{
		PopupUI.Instance.OpenServerMessage(strCation, strMessage);
		return true;
	}

	protected bool OnNotifySearchPlayer(HostID remote, RmiContext rmiContext, List<CSearchPlayerInfo> searchPlayers)
	{
		if (m_searchPlayerAck != null)
		{
			m_searchPlayerAck(searchPlayers);
		}

		return true;
	}

	protected bool OnUserPingAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicUserPing)
	{
		if (m_userPingAck != null)
		{
			m_userPingAck(dicUserPing);
		}

		return true;
	}

	/// <summary>
	/// The listener gets the skill flag remembered by RollBackFrameReq, and the touch defence popup
	/// closes after it whatever the result.
	/// </summary>
	protected bool OnRollBackFrameAck(HostID remote, RmiContext rmiContext, bool bResult, int nStartFrameIdx)
	{
		if (m_rollBackFrameAck != null)
		{
			m_rollBackFrameAck(bResult, nStartFrameIdx, m_bIsSkillRollBack);
		}

		PopupUI.Instance.CloseTouchDefence();

		return true;
	}

	protected bool OnNotifyMissionProgress(HostID remote, RmiContext rmiContext, int nMissionID, int nProgress, bool bComplete)
	{
		MissionManager.Instance.NotifyMissionProgress(nProgress, bComplete);

		return true;
	}

	//
	// 레인
	//
	protected bool OnChangeInGameEquipLaneAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nLaneID)
	{
		// Same pattern as the pin equip handler, applied to lanes.
		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || 
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame ||
			    PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady )
			{
				BowlingPlayerManager.Instance.ChangeLane(nPID, nLaneID);

				if (AccountManager.Instance.PID == nPID)
				{
					EquipmentManager.Instance.ChangeLane(nLaneID);
				}
			}
			else
			{
				EquipmentManager.Instance.ChangeLane(nLaneID);
				if (m_UpdateEquipAckDelegate != null)
				{
					m_UpdateEquipAckDelegate();
				}
				m_UpdateEquipAckDelegate = null;
				ShopManager.Instance.EquipLane();
			}
		}

		return true;
	}

	protected bool OnBuyInGameEquipLaneAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID)
	{
		// Same pattern as the pin purchase handler, with the analytics report sent from the
		// out-of-game branch.
		ShopUI.Instance.ClosePurchasingPopup();

		if (bResult)
		{
			if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady || 
				PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameReady || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame ||
			    PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKingReady )
			{
				EquipmentManager.Instance.AddLane(i32LaneID);
				EquipmentManager.Instance.SetCollectEquipmentCollection(i32LaneID, true);
				EquipmentManager.Instance.SetActiveCollectEquipment(i32LaneID, true);
				PopupUI.Instance.OpenPopupTierGetCongratulations(i32LaneID);
			}
			else
			{
				EquipmentManager.Instance.AddLane(i32LaneID);
				EquipmentManager.Instance.SetCollectEquipmentCollection(i32LaneID, true);
				EquipmentManager.Instance.SetActiveCollectEquipment(i32LaneID, true);
				PopupUI.Instance.OpenPopupTierGetCongratulations(i32LaneID);

				if (m_UpdateEquipAckDelegate != null)
				{
					m_UpdateEquipAckDelegate();
				}
				m_UpdateEquipAckDelegate = null;

				ShopManager.Instance.PurchasedLane();

				//OMNIATA____________________________________________________________OMNIATA//
				string str_item = i32LaneID.ToString();
				string str_item_category = "Lane";
				string str_currency_type = "diamond";
				int i32_currency_amount = OmniataManager.OmniataManager.Instance.GetSoftPurchaseCost;
				int level = AccountManager.Instance.Level;

				OmniataManager.OmniataManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, level);
				AdJustManager.Instance.OmSoftPurchase(str_item, str_item_category, str_currency_type, i32_currency_amount, 0, level);
				//OMNIATA____________________________________________________________OMNIATA//
			}
		}

		return true;
	}

	//
	// 컬렉션 장비 관련
	//
	protected bool OnRewardPinPieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID, string strCollection, byte btGainSlot)
	{
		// Adds the pin, then records which slot the piece filled. The new-slot check runs before
		// the collection string is stored, so it reflects the collection as it was before this
		// reward.
		if (bResult)
		{
			EquipmentManager.Instance.AddPin(i32PinID);

			// 새로 얻은 핀조각인지 체크
			EquipmentManager.Instance.CurrentCollectEquipmentId = i32PinID;
			CollectEquipmentInfo collectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(i32PinID);
			EquipmentManager.Instance.IsUnlockNewSlot = !collectEquipmentInfo.IsCollectSlot(btGainSlot);
			// slotNum = index + 1
			EquipmentManager.Instance.CurrentUnlockSlotNumber = btGainSlot;

			EquipmentManager.Instance.SetCollectEquipmentCollection(i32PinID, strCollection);
			EquipmentManager.Instance.IsCollectPiece = true;
		}

		return true;
	}

	protected bool OnRewardLanePieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
	{
		// Same flow as OnRewardPinPieceAck, applied to lane pieces.
		if (bResult)
		{
			EquipmentManager.Instance.AddLane(i32LaneID);

			// 새로 얻은 레인조각인지 체크
			EquipmentManager.Instance.CurrentCollectEquipmentId = i32LaneID;
			CollectEquipmentInfo collectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(i32LaneID);
			EquipmentManager.Instance.IsUnlockNewSlot = !collectEquipmentInfo.IsCollectSlot(btGainSlot);

			// slotNum = index + 1
			EquipmentManager.Instance.CurrentUnlockSlotNumber = btGainSlot;

			EquipmentManager.Instance.SetCollectEquipmentCollection(i32LaneID, strCollection);
			EquipmentManager.Instance.IsCollectPiece = true;
		}

		return true;
	}

	protected bool OnNotifyChangeDiamond(HostID remote, RmiContext rmiContext, int i32RemainDiamond)
	{
		AccountManager.Instance.SetDiamond(i32RemainDiamond);

		return true;
	}

	/// <summary>
	/// A null list returns at once and leaves the one-shot listener in place for a later reply.
	/// </summary>
	protected bool OnCashShopEventInfoAck(HostID remote, RmiContext rmiContext, List<CCashShopEventInfo> listCashShopEventInfo)
	{
		if (listCashShopEventInfo == null)
		{
			return true;
		}

		ShopUI.Instance.SetCashShopEventInfoz(listCashShopEventInfo);
		if (m_CashShopEventInfoAck != null)
		{
			m_CashShopEventInfoAck();
		}
		m_CashShopEventInfoAck = null;
		return true;
	}

	protected bool OnNotifyChangeExpireTimeAck(HostID remote, RmiContext rmiContext, int i32CharId, DateTime dtExpireTime)
	{
		return true;
	}

	/// <summary>
	/// Top ranking and season info listeners are one-shot and are cleared right after they fire.
	/// </summary>
	protected bool OnRequestJackpotKingTopRankingAck(HostID remote, RmiContext rmiContext, CJackpotKingTopRankInfo cTopRankInfo)
	{
		if (m_JackpotKingTopRankingAck != null)
		{
			m_JackpotKingTopRankingAck(cTopRankInfo);
			m_JackpotKingTopRankingAck = null;
		}
		return true;
	}

	protected bool OnRequestJackpotKingSeasonInfoAck(HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, CJackpotKingTopRankInfo cTopRankInfo, CJackpotKingSeasonHistory cHistory, Int16 i16BestScore, Int16 i16PlayCnt)
	{
		if (m_JackpotKingSeasonInfoAck != null)
		{
			m_JackpotKingSeasonInfoAck(dtStartDate, dtEndDate, cTopRankInfo, cHistory, i16BestScore, i16PlayCnt);
			m_JackpotKingSeasonInfoAck = null;
		}
		return true;
	}

	/// <summary>
	/// Only error code 1 reaches the listener, which is then cleared. Any other code shows the
	/// localized error popup and keeps the listener.
	/// </summary>
	protected bool OnJoinJackpotKingGameAck(HostID remote, RmiContext rmiContext, Int32 i32ErrorCode, Int32 i32StageID, Dictionary<Byte, Int32> DicTrickShotPresetID, DateTime dtRefreshPlayTime)
	{
		if (i32ErrorCode == 1)
		{
			if (m_JoinJackpotKingGameAck != null)
			{
				m_JoinJackpotKingGameAck(i32ErrorCode, i32StageID, DicTrickShotPresetID, dtRefreshPlayTime);
				m_JoinJackpotKingGameAck = null;
			}
		}
		else
		{
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}
		return true;
	}

	/// <summary>
	/// Next play and end notices use the same code 1 check but keep their listeners, which are set
	/// through the matching properties, for the whole game.
	/// </summary>
	protected bool OnNotifyNextPlayJackpotKingGame(HostID remote, RmiContext rmiContext, Int32 i32ErrorCode, Byte btNextFrame, Byte btTurnType)
	{
		if (i32ErrorCode == 1)
		{
			if (m_NotifyNextPlayJackpotKingGameAck != null)
			{
				m_NotifyNextPlayJackpotKingGameAck(i32ErrorCode, btNextFrame, btTurnType);
			}
		}
		else
		{
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}
		return true;
	}

	protected bool OnNotifyEndJackpotKingGame(HostID remote, RmiContext rmiContext, Int32 i32ErrorCode, Int16 i16Score, Int32 i32RewardChip)
	{
		if (i32ErrorCode == 1)
		{
			if (m_NotifyEndJackpotKingGameAck != null)
			{
				m_NotifyEndJackpotKingGameAck(i32ErrorCode, i16Score, i32RewardChip);
			}
		}
		else
		{
			COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)i32ErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("Error_Title"), Localization.instance.Get(errorCode.ToString()));
		}
		return true;
	}

	protected bool OnNotifyJackpotKingEntityRecord(HostID remote, RmiContext rmiContext, Int16 i16BestScore, Int16 i16PlayCnt)
	{
		if (m_NotifyJackpotKingEntityRecordAck != null)
		{
			m_NotifyJackpotKingEntityRecordAck(i16BestScore, i16PlayCnt);
		}
		return true;
	}

	protected bool OnNotifyStartJackpotKingSeason(HostID remote, RmiContext rmiContext)
	{
		if (m_NotifyStartJackpotKingSeasonAck != null)
		{
			m_NotifyStartJackpotKingSeasonAck();
		}
		return true;
	}

	protected bool OnNotifyEndJackpotKingSeason(HostID remote, RmiContext rmiContext)
	{
		if (m_NotifyEndJackpotKingSeasonAck != null)
		{
			m_NotifyEndJackpotKingSeasonAck();
		}
		return true;
	}
	#endregion protected events

	#region private events

	/// <summary>
	/// Update calls this directly for an error-free leave, and the disconnect popup uses it as its
	/// confirm callback. It clears the popup guard and logs the account out.
	/// </summary>
	private void OnDisconnectOk()
	{
		m_isOpenDisconnectPopup = false;
		AccountManager.Instance.Logout();
	}

	#endregion private events

	#region public properties for uresetworkservice

	/// <summary>
	/// True in Connected, Logining, Login and ChangeServer. False in the other three states and
	/// whenever no client exists.
	/// </summary>
	public bool IsConnected
	{
		get
		{
			if (m_client == null)
			{
				return false;
			}

			return m_netState != NetState.None && m_netState != NetState.Disconnected && m_netState != NetState.Connecting;
		}
	}

	/// <summary>
	/// True only after OnSendFriendsInfo has set Login; a server move leaves it false.
	/// </summary>
	public bool IsLogin
	{
		get
		{
			if (IsConnected == false)
			{
				return false;
			}

			return m_netState == NetState.Login;
		}
	}

	/// <summary>
	/// True in every lane state except None, Result included.
	/// </summary>
	public bool IsInLane
	{
		get
		{
			return m_laneState != LaneState.None;
		}
	}

	public NetState CurrentNetState
	{
		get { return m_netState; }
	}

	public LaneState CurrentLaneState
	{
		get { return m_laneState; }
	}

	/// <summary>
	/// Each set-only property below replaces its single listener; assigning null removes it.
	/// </summary>
	public NotifyBallPathDelegate NotifyBallPath
	{
		set { m_notifyBallPath = value; }
	}

	public NotifyPinPathDelegate NotifyPinPath
	{
		set { m_notifyPinPath = value; }
	}

	public NotifyNewBallPathDelegate NotifyNewBallPath
	{
		set { m_notifyNewBallPath = value; }
	}

	public NotifyNewPinPathDelegate NotifyNewPinPath
	{
		set { m_notifyNewPinPath = value; }
	}

	public NotifyBinaryBallRoundDelegate NotifyBinaryRoundPath
	{
		set { m_notifyBinaryRoundPath = value; }
	}

	public NotifyPlayResultDelegate NotifyPlayResult
	{
		set { m_notifyPlayResult = value; }
	}

	public NotifyGameResultDelegate NotifyGameResult
	{
		set { m_notifyGameResult = value; }
	}

	public NotifyNextPlayerDelegate NotifyNextPlayer
	{
		set { m_notifyNextPlayer = value; }
	}

	public JoinLaneAckDelegate JoinLaneAck
	{
		set { m_joinLaneAck = value; }
	}

	public ReBattleAckDelegate ReBattleAck
	{
		set { m_reBattleAck = value; }
	}

	public NotifyExpiredReBattleWaittingTimeDelegate NotifyExpiredReBattleWaittingTime
	{
		set { m_notifyExpiredReBattleWaittingTime = value; }
	}

	public RefreshActorDataAckDelegate RefreshActorDataAck
	{
		set { m_refreshActorDataAck = value; }
	}

	public PlaySlotMachineAckDelegate PlaySlotMachineAck
	{
		set { m_playSlotMachineAck = value; }
	}

	public HiLowStartAckDelegate HiLowStartAck
	{
		set { m_HiLowStartAck = value; }
	}

	public HiLowPlayAckDelegate HiLowPlayAck
	{
		set { m_HiLowPlayAck = value; }
	}

	public NotifyHiLowRewardAckDelegate HiLowRewardAck
	{
		set { m_HiLowRewardAck = value; }
	}

	public JoinFriendBattleAckDelegate JoinFriendBattleAck
	{
		set { m_joinFriendBattleAck = value; }
	}

	public AcceptFriendBattleAckDelegate AcceptFriendBattleAck
	{
		set { m_acceptFriendBattleAck = value; }
	}

	public RouletteStartAckDelegate RouletteStartAck
	{
		set { m_rouletteStartAck = value; }
	}

	public SearchPlayerAckDelegate SearchPlayerAck
	{
		set { m_searchPlayerAck = value; }
	}

	public UserPingAckDelegate UserPingAck
	{
		set { m_userPingAck = value; }
	}

	public RollBackFrameAckDelegate RollBackFrameAck
	{
		set { m_rollBackFrameAck = value; }
	}

	public Nettention.Proud.NetCore.ErrorInfoDelegate OnError
	{
		get;
		set;
	}

	/// <summary>
	/// Local clock plus the offset measured at login; equals DateTime.Now before any successful
	/// login.
	/// </summary>
	public DateTime ServerTime
	{
		get
		{
			return DateTime.Now + this.m_serverClientTimeSpan;
		}
	}

	public NotifyJackpotKingEntityRecordDelegate NotifyJackpotKingEntityRecordAck
	{
		set { m_NotifyJackpotKingEntityRecordAck = value; }
	}

	public NotifyStartJackpotKingSeasonDelegate NotifyStartJackpotKingSeasonAck
	{
		set { m_NotifyStartJackpotKingSeasonAck = value; }
	}

	public NotifyEndJackpotKingSeasonDelegate NotifyEndJackpotKingSeasonAck
	{
		set { m_NotifyEndJackpotKingSeasonAck = value; }
	}

	public NotifyNextPlayJackpotKingGameDelegate NotifyNextPlayJackpotKingGameAck
	{
		set { m_NotifyNextPlayJackpotKingGameAck = value; }
	}

	public NotifyEndJackpotKingGameDelegate NotifyEndJackpotKingGameAck
	{
		set { m_NotifyEndJackpotKingGameAck = value; }
	}
	/// <summary>
	/// Realtime stamp of the last online friend list, read through TimeHelper; 0 until the first
	/// list arrives.
	/// </summary>
	public float LastNotifyOnlineFriendsTime
	{
		get { return m_lastNotifyOnlineFriendsTime; }
	}

	#endregion public properties for networkservice
}
