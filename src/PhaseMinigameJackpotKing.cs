/*
 * Runs the jackpot-king bowling minigame. OnEnter starts the game systems, registers two server
 * callbacks and sets up the first frame, and the first roll starts after PlayIntro's delay. Update
 * polls the ball. Once the ball reports processed, a 2.2 s timer runs, and then EndRound sends the
 * fallen-pin count to the server. The server's next-play ack records the roll and starts either
 * another roll on the same frame or a new frame. The end ack finishes the game and switches to the
 * result phase. OnLeave unhooks the callbacks and cancels pending invokes.
 */
using MelmeRen;
using BowlingClubControls;


using UnityEngine;

public class PhaseMinigameJackpotKing : PhaseBase
{
	private const string gamename_key = "game_name";
	private const string stagename_key = "stage_name";
	private const string score_key = "score";

	public GameObject m_ObjLoading;
	public MinigameJackpotKingUI gameUI;
	public MinigameJackpotKingUIScore gameUIScore;
	public AudioClip bgmAudioClip;

	/// <summary>
	/// Set in OnEnter and cleared by PlayStartUI, so the single-game start UI plays only on the
	/// first roll after entering.
	/// </summary>
	private bool m_bIsFirstStartUI = false;

	private bool m_isProcessed;
	private bool m_isRounding;
	private bool m_isRollBall;
	/// <summary>
	/// Holds the choice made by SetNextPlayer, which PlayIntro passes to bowlingPins.Reset. It is
	/// false on entry.
	/// </summary>
	private bool m_isResetFrame = false;
	private bool m_isAllPlayed;
	/// <summary>
	/// Game time at which the current roll ends. A value of 0 means no roll end is pending.
	/// </summary>
	private float m_endRoundTime;

	private bool m_isPlayItem;

	private CommonDefine.CharacterAnimationType m_CharacterAnimationType;

	private BowlingPlayer m_currentPlayer;
	private BowlingStageObject m_bowlingStageObject;

	/// <summary>
	/// Saved by SetPlayResult and applied by PlayRound(false), so a second roll in a frame starts
	/// with the pins left standing.
	/// </summary>
	private bool[] m_nextPinStates;

	public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
	public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
	public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
	public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		BowlingGameSystem.Instance.ResetLastRoundPlayer(); //랜덤카드에 마지막player를 넘겨줄 때 맨마지막에 체크해주기 위해서 랜덤카드 끝나자마자 null로 만들기 위한 코드.
		m_isRounding = false;
		m_isResetFrame = false;

		m_bIsFirstStartUI = true;

		StageManager.Instance.PlayGame();
		AnalyticsManager.Instance.PlayGame();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		BowlingPlayRecorder.Instance.PlayGame();
		ChangedAccountManager.Instance.UpdateAccountManager();

		// These acks drive the game after each roll, and OnLeave sets both back to null.
		SelroTo.Instance.NotifyNextPlayJackpotKingGameAck = OnNotifyNextPlayJackpotKingGame;
		SelroTo.Instance.NotifyEndJackpotKingGameAck = ONotifyEndJackpotKingGame;

		BowlingCaster bowlingCaster = PrefabManager.Instance.bowlingCaster;

		BowlingGameSystem.Instance.PlayGame();

		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

		m_isAllPlayed = false;

		gameUI.Play();
		gameUIScore.Play();

		m_currentPlayer.SetPin(); // 로컬 기기에서 핀의 기본세팅이 되지 않는 일이 발생하고 있어 불가피하게 추가.
		// Sets up the first frame only. Rolling begins when PlayIntro's invoke runs
		// NextStrikeRoundProcess 4 s later.
		PlayRound(true);

		m_bowlingStageObject = StageLoader.Instance.CurrentStageObject;

		m_bowlingStageObject.OnStartGame();
		m_bowlingStageObject.OnPlayerTurn(true);

		AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);

		AccountManager.Instance.PlayGame();

		m_ObjLoading.gameObject.SetActive(false);
	}

	protected override void OnLeave()
	{
		AnalyticsManager.Instance.EndGame(StageManager.Instance.CurrentStageInfo.name);

		SelroTo.Instance.NotifyNextPlayJackpotKingGameAck = null;
		SelroTo.Instance.NotifyEndJackpotKingGameAck = null;

		// m_isAllPlayed becomes true only when EndGame saw the last frame complete, so leaving
		// early skips StopGame.
		if (true == m_isAllPlayed)
		{
			BowlingPlayRecorder.Instance.StopGame();
		}

		bowlingCamera.EndGame();
		m_bowlingStageObject.OnEndGame();

		gameUI.Stop();
		gameUIScore.Stop();

		AccountManager.Instance.EndGame();
		ChangedAccountManager.Instance.UpdateAccountManager();

		//조기 종료할때 초대보냈다면 리셋(혹시 모르니. 정상적으로 모두종료되면 초대가 리셋되지만)
		PlayWithFriendsUI.Instance.CloseGameMatch();

		if (true == IsInvoking("PlayIntro"))
			this.CancelInvoke("PlayIntro");

		// Keeps a roll start scheduled by PlayIntro from running after the phase has been left.
		if (true == IsInvoking("NextStrikeRoundProcess"))
			this.CancelInvoke("NextStrikeRoundProcess");
	}

	#region Unity API
	private void Update()
	{
		if (true == m_isRounding)
		{
			UpdateRound();
		}

		UpdateBall();
	}
	#endregion

	private void UpdateRound()
	{
		// Starts the end-of-roll timer once per roll; m_isProcessed stops it restarting. Example:
		// processed at time 10.0 sets m_endRoundTime to 12.2.
		if (m_isProcessed == false && bowlingBall.IsProcessed == true)
		{
			m_endRoundTime = TimeHelper.time + 2.2f;
			m_isProcessed = true;
			gameUI.ProcessedBall();
			gameUIScore.ProcessedBall();
		}

		// The 0 check means no timer is pending, and resetting to 0 afterwards makes EndRound fire
		// once per roll.
		if (0.0f < m_endRoundTime && m_endRoundTime <= TimeHelper.time)
		{
			EndRound();
			m_endRoundTime = (0.0f);
		}
	}

	private void UpdateBall()
	{
		// Notifies the UI only on the change from not rolling to rolling, not on every frame the
		// ball rolls.
		if (m_isRollBall != bowlingBall.IsRoll)
		{

			if (bowlingBall.IsRoll == true)
			{
				gameUI.RollBall();
				gameUIScore.RollBall();
			}

			m_isRollBall = bowlingBall.IsRoll;
		}
	}

	private void NextPlayer()
	{
		BowlingPlayerManager.Instance.NextPlayer();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

		m_bowlingStageObject.OnPlayerTurn(true);
	}

	private void PlayRound(bool isResetFrame)
	{
		if (true == isResetFrame)
		{
			// The hurdle is looked up for one past the player's current frame before PlayFrame is
			// called. The hurdle and question-box managers then get CurrentFrame as it is after
			// PlayFrame.
			HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);
			m_currentPlayer.PlayFrame(hurdleInfo.pinCount);
			bowlingPins.SetPinSet(hurdleInfo.pinId);
			BowlingPlayRecorder.Instance.PlayFrame(hurdleInfo.hurdleId);

			HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame);
			QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

			// For a new frame, the ball and round flags are not reset here. PlayIntro schedules
			// NextStrikeRoundProcess to do that.
			PlayIntro();
		}

		if (isResetFrame == false)
		{
			// Restores the standing pins saved by SetPlayResult before a reset without a full
			// rack.
			bowlingPins.PinState = m_nextPinStates;

			bowlingPins.Reset(isResetFrame);

			bowlingBall.Reset();

			bowlingCamera.StartRound(true);

			BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState); //랜덤카드에서 핀이 안꽂아지는 문제점 개선.(남는핀 하나가 잔존하던 이유와 같음)
			BowlingGameSystem.Instance.PlayRound();
			BowlingPlayRecorder.Instance.PlayRound();

			m_currentPlayer.Play();


			// Clears the processed flag and timer and turns on UpdateRound polling for the new
			// roll.
			m_isProcessed = false;
			m_isRounding = true;
			m_isPlayItem = false;
			m_endRoundTime = (0.0f);

			gameUI.PlayRound();

			bowlingRail.PlayRound();
		}

		gameUIScore.PlayRound(isResetFrame);
	}

	private void EndRound()
	{
		m_isRounding = false;

		// Pins must be updated before FallCount and PinState are read below.
		bowlingPins.UpdatePins();

		bool gutter = bowlingBall.IsGutter;

		m_currentPlayer.Stop();

		// The count is sent as a byte, and the game continues only when the server replies with
		// the next-play or end ack.
		SelroTo.Instance.NotifyPlayJackpotKingGame((byte)bowlingPins.FallCount);
		BowlingPlayRecorder.Instance.StopRound(bowlingPins.FallCount, bowlingPins.PinState, gutter, m_isPlayItem, m_currentPlayer.BallId);

		if (true == gutter)
			GALNEVEX.AchievementManager.Instance.Gutter();

		GALNEVEX.AchievementManager.Instance.FalledPin(bowlingPins.FallCount);

		gameUIScore.EndRound();
	}

	private void SetPlayResult(int btPinFallCount, bool[] pinStates, bool nIsGutter)
	{
		m_endRoundTime = (0.0f);

		m_currentPlayer.Stop();
		m_nextPinStates = pinStates;
		m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
		BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);	//랜덤카드에 마지막player를 넘겨줄 때 맨마지막에 체크해주기 위해.
	}

	private void SetNextPlayer()
	{
		bool isResetFrame = false;
		// A complete frame passes the turn to the next player with a fresh rack. Otherwise the
		// same player rolls again at the remaining pins.
		if (m_currentPlayer.IsFrameComplete)
		{
			NextPlayer();
			isResetFrame = true;
		}

		m_isResetFrame = isResetFrame;
		PlayRound(isResetFrame);
	}

	private void OnNotifyNextPlayJackpotKingGame(int i32ErrorCode, byte btNextFrame, byte btTurnType)
	{
		// The roll result comes from local ball and pin state, not from the ack's arguments.
		bool gutter = bowlingBall.IsGutter;

		SetPlayResult(bowlingPins.FallCount, bowlingPins.PinState, gutter);

		// On a completed max frame no roll is started, and the game waits for the end ack.
		if (!m_currentPlayer.IsMaxFrame || !m_currentPlayer.IsFrameComplete)
		{
			SetNextPlayer();
		}
	}

	private void ONotifyEndJackpotKingGame(int i32ErrorCode, short i16Score, int i32RewardChip)
	{
		EndGame(i16Score, i32RewardChip);
	}

	private void EndGame(short i16Score, int i32RewardChip)
	{
		// Counts as perfect only if the scoreboard reports it and its MaxFrame is exactly 2.
		bool isPerfectGame = m_currentPlayer.ScoreBoard.IsPerfectGame && m_currentPlayer.ScoreBoard.MaxFrame == 2;

		BowlingGameSystem.Instance.EndGame(i16Score, 0, isPerfectGame, true, 0);
		BowlingGameSystem.Instance.CurrentGameFinalWinChip = i32RewardChip;

		BowlingPlayerManager.Instance.EndGame();

		m_currentPlayer.Stop();

		gameUI.Stop();
		gameUIScore.Stop();

		AudioManager.Instance.StopIngameBGM();

		// Stored before the phase change so that OnLeave can decide whether to stop the recorder.
		m_isAllPlayed = m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete;

		HurdleSetManager.Instance.UnloadCurrentHurdleSet();
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameJackpotKingResult);
	}



	private void PlayStartUI()
	{
		if (true == m_bIsFirstStartUI)
		{
			gameUI.PlaySingleGameStart();
			m_bIsFirstStartUI = false;
		}
	}

	/// <summary>
	/// Starts a roll after the intro. It keeps the current pins, shows the start UI the first time
	/// and updates the score UI's player view.
	/// </summary>
	void NextStrikeRoundProcess()
	{
		PlayStartUI();

		bowlingBall.Reset();

		bowlingCamera.StartRound(true);

		BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState); //랜덤카드에서 핀이 안꽂아지는 문제점 개선.(남는핀 하나가 잔존하던 이유와 같음)
		BowlingGameSystem.Instance.PlayRound();
		BowlingPlayRecorder.Instance.PlayRound();

		m_currentPlayer.Play();


		m_isProcessed = false;
		m_isRounding = true;
		m_isPlayItem = false;
		m_endRoundTime = (0.0f);

		gameUI.PlayRound();

		gameUIScore.PlayStrikeUpdatePlayer();

		bowlingRail.PlayRound();
	}

	/// <summary>
	/// Returns true when the last round player's frame ended in a strike or spare, and stores the
	/// matching animation type. The check runs only if that player exists and TotalEndRoundCount
	/// differs from the score UI's end round.
	/// </summary>
	private bool IsStrikeandSpare()
	{
		// 맨 처음 스트라이크 혹은 스페어후, 혼자 칠 경우 또는 10층 스트라이크후 혼자 10층 칠 경우는 검사하지 않는문구가 배치문서에 들어가있음.
		if (null != BowlingGameSystem.Instance.LastRoundPlayer && BowlingGameSystem.Instance.TotalEndRoundCount != this.gameUIScore.GetEndRound)
		{
			BowlingPlayer player = BowlingGameSystem.Instance.LastRoundPlayer;
			if (null == player)
				return false;

			// 게임이 돌고 있는 중인 경우에 Round 가 올라가질 않아 문제가 발생되어 다른 방법으로 체크하여 진행하도록 한다.
			BowlingScoreBoard scoreBoard = player.ScoreBoard;
			BowlingScoreBoard.FrameInfo frameInfo = null;
			// A CurrentRound of 0 reads LastFrameInfo, otherwise CurrentFrameInfo; a strike is
			// tested before a spare.
			if (0 == scoreBoard.CurrentRound)
			{
				frameInfo = scoreBoard.LastFrameInfo;
			}
			else
			{
				frameInfo = scoreBoard.CurrentFrameInfo;
			}

			if (null != frameInfo)
			{
				if (frameInfo.IsLastStrike)
				{
					m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Strike;

					return true;
				}
				else if (frameInfo.IsLastSpare)
				{
					m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Spare;

					return true;
				}
			}
		}

		return false;
	}

	private void PlayIntro()
	{
		int firstHandPID = AccountManager.Instance.PID;
		bowlingPins.Reset(m_isResetFrame);

		bowlingCamera.SingleIntro();
		this.Invoke("NextStrikeRoundProcess", 4f);
	}

	private void OmniataEvent(byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
	{
		// Sends statistics only for the three listed modes, reading just the object that matches
		// the mode. Any other mode sends nothing.
		BowlingKingCommon.eGameMode eGameMode = (BowlingKingCommon.eGameMode)btGameMode;
		switch (eGameMode)
		{
		case BowlingKingCommon.eGameMode.NormalBattle:
		{
			OmniataManager.OmniataManager.Instance.OmVSPlayer(NBStatistics.i32StageID.ToString(), NBStatistics.i32TotalPlayCnt, NBStatistics.i32PlayCntWithAI, NBStatistics.i32WinCntToAI);
			break;
		}
		case BowlingKingCommon.eGameMode.FriendBattle:
		{
			OmniataManager.OmniataManager.Instance.OmFriends(FBStatistics.i32StageID.ToString(), FBStatistics.i32PlayCnt);
			break;
		}
		case BowlingKingCommon.eGameMode.WeeklyChallenge:
		{
			OmniataManager.OmniataManager.Instance.OmChallenge(WCStatistics.i32StageID.ToString(), WCStatistics.i32PlayCnt, WCStatistics.i32ClearCnt);
			break;
		}
		}
	}
}
