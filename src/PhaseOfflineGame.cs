/*
 * Runs a single-player bowling game resolved locally. Update polls the ball, and once the ball
 * reports processed a 2.2 s timer runs. EndRound then applies the roll through OnNotifyPlayResult
 * and continues without a server. It either starts the next roll or frame, or ends the game once
 * the max frame is complete. Every roll resets the pins, ball, camera and network object control.
 * A new frame also loads the next hurdle's pin set.
 */
using System.Collections;

using UnityEngine;



public class PhaseOfflineGame : PhaseBase
{
	private const string gamename_key = "game_name";
	private const string stagename_key = "stage_name";
	private const string score_key = "score";

	public GameUI gameUI;
	public GameUIScore gameUIScore;
	public AudioClip bgmAudioClip;

	/// <summary>
	/// Cleared by PlayStartUI, so the start UI plays only on the first frame.
	/// </summary>
	private bool m_bIsFirstStartUI = false;

	private bool m_isProcessed;
	private bool m_isRounding;
	private bool m_isRollBall;
	private bool m_isAllPlayed;
	/// <summary>
	/// A value of 0 means no roll end is pending.
	/// </summary>
	private float m_endRoundTime;

	private bool m_isPlayItem;

	private BowlingPlayer m_currentPlayer;
	private BowlingStageObject m_bowlingStageObject;

	/// <summary>
	/// Pins standing after a roll, reused when the same frame continues.
	/// </summary>
	private bool[] m_nextPinStates;
	private CommonDefine.CharacterAnimationType m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Invalid;

	public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
	public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
	public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
	public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
	public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		m_bIsFirstStartUI = true;

		StageManager.Instance.PlayGame();

		BowlingPlayRecorder.Instance.PlayGame();

		BowlingGameSystem.Instance.PlayGame();

		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

		m_isAllPlayed = false;

		gameUI.Play();
		gameUIScore.Play();

		PlayRound(true);

		m_bowlingStageObject = StageLoader.Instance.CurrentStageObject;

		m_bowlingStageObject.OnStartGame();
		m_bowlingStageObject.OnPlayerTurn(true);

		AccountManager.Instance.PlayGame();

		AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);
	}

	protected override void OnLeave()
	{
		if (true == m_isAllPlayed)
			BowlingPlayRecorder.Instance.StopGame();

		bowlingCamera.EndGame();
		m_bowlingStageObject.OnEndGame();

		gameUI.Stop();
		gameUIScore.Stop();

		AccountManager.Instance.EndGame();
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
		if (m_isProcessed == false && bowlingBall.IsProcessed == true)
		{
			// Starts the timer once per roll. Example: processed at 10.0 ends the roll at 12.2.
			m_endRoundTime = TimeHelper.time + 2.2f;
			m_isProcessed = true;
			gameUI.ProcessedBall();
			gameUIScore.ProcessedBall ();
		}

		// Resetting to 0 after EndRound makes it fire once per roll.
		if (0.0f < m_endRoundTime && m_endRoundTime <= TimeHelper.time)
		{
			EndRound();

			m_endRoundTime = (0.0f);
		}
	}

	private void UpdateBall()
	{
		// Reacts only when the ball starts rolling, which is also when the tutorial check runs.
		if (m_isRollBall != bowlingBall.IsRoll)
		{
			if (bowlingBall.IsRoll == true)
			{
				gameUI.RollBall();
				gameUIScore.RollBall ();
				PlayPlayingTutorial();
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
		if (isResetFrame == true)
		{
			// The hurdle is looked up for one past the current frame before PlayFrame is called.
			HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);
			m_currentPlayer.PlayFrame(hurdleInfo.pinCount);
			bowlingPins.SetPinSet(hurdleInfo.pinId);

			PlayStartUI();
			BowlingPlayRecorder.Instance.PlayFrame(hurdleInfo.hurdleId);
		}

		if (isResetFrame == false)
		{
			// A continued frame restores the saved standing pins before Reset(false).
			bowlingPins.PinState = m_nextPinStates;
		}

		bowlingPins.Reset(isResetFrame);

		bowlingBall.Reset();

		bowlingCamera.StartRound(true);

		BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
		BowlingGameSystem.Instance.PlayRound();
		BowlingPlayRecorder.Instance.PlayRound();

		// Network objects are controlled each roll and stopped only in EndGame.
		bowlingNetworkObjects.Control(true);

		m_currentPlayer.Play();


		m_isProcessed = false;
		m_isRounding = true;
		m_isPlayItem = false;
		m_endRoundTime = (0.0f);

		gameUI.PlayRound();
		gameUIScore.PlayRound (false);

		bowlingRail.PlayRound();
	}

	private void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
	{
		m_endRoundTime = (0.0f);

		m_currentPlayer.Stop();
		m_nextPinStates = pinStates;
		m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
		BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);	//랜덤카드에 마지막player를 넘겨줄 때 맨마지막에 체크해주기 위해.
	}

	private void EndRound()
	{
		m_isRounding = false;

		// Gutter is read before the pins are updated and the player is stopped.
		bool gutter = bowlingBall.IsGutter;

		bowlingPins.UpdatePins();

		m_currentPlayer.Stop();

		// Passes the fall count as both the score and the pin-fall count.
		OnNotifyPlayResult(AccountManager.Instance.PID, bowlingPins.FallCount, bowlingPins.FallCount, bowlingPins.PinState, gutter);

		// Continues unless the player is on the max frame and that frame is complete.
		if (false == m_currentPlayer.IsMaxFrame || false == m_currentPlayer.IsFrameComplete)
		{
			OnNotifyNextPlayer(AccountManager.Instance.PID);
			gameUIScore.EndRound ();
		}
		else
		{
			EndGame();
		}
	}

	private void EndGame()
	{
		int totalScore = m_currentPlayer.ScoreBoard.TotalScore;
		// Counts as perfect only if the scoreboard reports it and MaxFrame is exactly 10.
		bool isPerfectGame = m_currentPlayer.ScoreBoard.IsPerfectGame && m_currentPlayer.ScoreBoard.MaxFrame == 10;

		BowlingGameSystem.Instance.EndGame(totalScore, 0, isPerfectGame , true, 0);

		BowlingPlayerManager.Instance.EndGame();

		bowlingNetworkObjects.StopControl();

		m_currentPlayer.Stop();

		gameUI.Stop();
		gameUIScore.Stop();

		// Read by OnLeave to decide whether the recorder's StopGame runs.
		m_isAllPlayed = m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete;

		HurdleSetManager.Instance.UnloadCurrentHurdleSet();
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameResult);
	}

	private void PlayStartUI()
	{
		if (true == m_bIsFirstStartUI)
		{
			gameUI.PlaySingleGameStart();
			m_bIsFirstStartUI = false;
		}
	}

	private void PlayPlayingTutorial()
	{
		//맨 처음 시작할때 원핑튜토리얼은 개인전, 자유전 에서만 실행된다.
		if (m_currentPlayer.CurrentFrame == 1)
		{
			gameUI.PlayPlayingTutorial();
		}
	}

	private void OnNotifyNextPlayer(int nTargetPID)
	{
		bool isResetFrame = false;
		// A complete frame moves to the next player with a fresh rack; otherwise the same player
		// rolls again.
		if (m_currentPlayer.IsFrameComplete)
		{
			NextPlayer();
			isResetFrame = true;
		}

		PlayStrikeCheckView(isResetFrame);
	}

	private void PlayStrikeCheckView(bool isResetFrame)
	{
		// The strike view only schedules a BGM resume 2 s later, and the next round starts
		// straight away in either case.
		if (true == IsStrikeandSpare())
			StartCoroutine(PlayStrikeView());

		PlayRound(isResetFrame);
	}

	IEnumerator PlayStrikeView()
	{
		this.Invoke("StrikeUnVisible", 2.0f);

		yield return null;
	}

	bool IsStrikeandSpare()
	{
		//맨 처음 스트라이크 혹은 스페어후, 혼자 칠 경우 또는 10층 스트라이크후 혼자 10층 칠 경우는 검사하지 않는문구가 배치문서에 들어가있음.
		if (null != BowlingGameSystem.Instance.LastRoundPlayer && BowlingGameSystem.Instance.TotalEndRoundCount != this.gameUIScore.GetEndRound)
		{
			BowlingPlayer player = BowlingGameSystem.Instance.LastRoundPlayer;
			if (null == player)
				return false;

			//게임이 돌고 있는 중인 경우에 Round 가 올라가질 않아 문제가 발생되어 다른 방법으로 체크하여 진행하도록 한다.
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

	void StrikeUnVisible()
	{
		AudioManager.Instance.ResumeIngameBGM();
	}

	IEnumerator StartGameMsg()
	{
		// Waits half a second before showing the start UI.
		yield return new WaitForSeconds(0.5f);

		gameUI.PlaySingleGameStart();
	}
}
