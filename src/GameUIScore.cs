/*
 * Shows per-roll result popups and turn banners for a bowling game, choosing panels by game mode.
 * PlayRound, EndRound and the PlayStrike methods compare two counters with BowlingGameSystem's
 * running totals, so each finished or started round refreshes the display once. Single and
 * OffLineGame refresh scores at EndRound; other modes refresh them at the next PlayRound.
 */
using UnityEngine;

public class GameUIScore : MonoBehaviourObject {

    public PanelStrike panelStrike { get { return PrefabManager.Instance.panelStrike; } }
    public UIPopupPanel panelSpare { get { return PrefabManager.Instance.panelSpare; } }
    public UIPopupPanel panelPerfectGame { get { return PrefabManager.Instance.panelPerfectGame; } }
    public UIPopupPanel panelGutter { get { return PrefabManager.Instance.panelGutter; } }
    public UIPopupPanel panelTimeOut { get { return PrefabManager.Instance.panelTimeOut; } }
	public PanelHitPinNumber panelHitPinNumber { get { return PrefabManager.Instance.panelHitPinNumber; } }
    public PanelTurn panelTurn { get { return PrefabManager.Instance.panelTurn; } }
    public PanelTurnMarkSingle panelTurnSingle { get { return PrefabManager.Instance.panelTurnSingle; } }
    public PanelTurnText panelTurnText { get { return PrefabManager.Instance.panelTurnText; } }
    public UIPopupPanel panelMakeSpare { get { return PrefabManager.Instance.panelMakeSpare; } }

	/// <summary>
	/// Single and OffLineGame use the single-player score board; other modes use the three-line
	/// board.
	/// </summary>
	public PanelScore3LineBase panelScore3Line { get {
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
				GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame) {
				return PrefabManager.Instance.panelSingleScoreB;
			}
			return PrefabManager.Instance.panelScore3Line; } 
	}

    /// <summary>
    /// Round 0 means a new frame is starting. Single modes show the frame mark except on frame 1,
    /// or mid-frame the make-spare prompt for the local player before the max frame. Other modes
    /// show the turn banner at round 0 or the make-spare prompt, and then always the turn text.
    /// </summary>
    void UpdatePlayer() {
        BowlingPlayer currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
			GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			if(currentPlayer.ScoreBoard.CurrentFrame != 1 &&
				currentPlayer.ScoreBoard.CurrentRound == 0)
			{
				panelTurnSingle.Play(currentPlayer.CurrentFrame);
			}
            else if (currentPlayer.IsMine && ! currentPlayer.ScoreBoard.IsMaxFrame && currentPlayer.ScoreBoard.CurrentRound != 0)
            {
                panelMakeSpare.In();
            }
		}
		else
		{
			if (currentPlayer.ScoreBoard.CurrentRound == 0) {
				panelTurn.Play(currentPlayer.CurrentFrame, currentPlayer.IsMine, currentPlayer.IsMaxFrame, currentPlayer.Name, currentPlayer.UID, currentPlayer.ProfileTexture);

			} else if (currentPlayer.IsMine && ! currentPlayer.ScoreBoard.IsMaxFrame) {
				panelMakeSpare.In();
			}

			panelTurnText.Play(currentPlayer);
		}
	}

    /// <summary>
    /// Round 0 means the last roll closed a frame, so that frame's info is read; otherwise the
    /// current frame's info is used. At most one popup shows, by priority: time-out, perfect game,
    /// strike with its combo count, spare, gutter, then the pin count in multi-player modes. The
    /// board is shown even without frame info.
    /// </summary>
    void UpdateScore() {
        BowlingPlayer lastFramePlayer = BowlingGameSystem.Instance.LastRoundPlayer;
        if (lastFramePlayer == null) return;

        BowlingScoreBoard lastFramePlayerScoreBoard = lastFramePlayer.ScoreBoard;
        BowlingScoreBoard.FrameInfo lastFrameInfo = null;

        if (lastFramePlayerScoreBoard.CurrentRound == 0) {
            lastFrameInfo = lastFramePlayerScoreBoard.LastFrameInfo;
        } else {
            lastFrameInfo = lastFramePlayerScoreBoard.CurrentFrameInfo;
        }

        if (lastFrameInfo != null) {
            if (lastFrameInfo.IsLastTimeOut) {
                panelTimeOut.In();
            } else if (lastFramePlayerScoreBoard.IsPerfectGame) {
                panelPerfectGame.In();
            } else if (lastFrameInfo.IsLastStrike) {
				panelStrike.Play(lastFramePlayerScoreBoard.StrikeComboCount);
            } else if (lastFrameInfo.IsLastSpare) {
                panelSpare.In();
            } else if (lastFrameInfo.IsLastGutter) {
                panelGutter.In();
            } else if(GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single &&
			          	GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame)
            {
				panelHitPinNumber.Play(lastFrameInfo.LastPinFallCount);
            }
        }
        panelScore3Line.In();
    }

    /// <summary>
    /// Last TotalPlayRoundCount and TotalEndRoundCount already displayed; a mismatch with the game
    /// system means a refresh is due.
    /// </summary>
    int m_playRound = 0;
    int m_endRound = 0;

    public void Play() {
        panelScore3Line.Init();
        m_endRound = 0;
    }

    public void Stop() {
        panelScore3Line.Stop(true);
        panelStrike.OutNow();
        panelSpare.OutNow();
        panelPerfectGame.OutNow();
        panelGutter.OutNow();
        panelTimeOut.OutNow();
		panelHitPinNumber.OutNow();
        panelTurn.OutNow();

		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
			GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			if(null != panelTurnSingle)
			{
				panelTurnSingle.OutNow();
			}
		}

        panelTurnText.OutNow();
        panelMakeSpare.OutNow();
    }

    public void ProcessedBall() {
        
    }
    public void RollBall() {
        panelTurn.OutNow();
		if(null != panelTurnSingle)
		{
        	panelTurnSingle.OutNow();
		}
        panelTurnText.OutNow();
    }

    public void EndRound() {
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
			GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			if (BowlingGameSystem.Instance.LastRoundPlayer != null &&
				BowlingGameSystem.Instance.TotalEndRoundCount != m_endRound) {
				UpdateScore();
				m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
			}
		}
    }

    /// <summary>
    /// Multi-player modes refresh scores here once per end-round total. Single modes refresh only
    /// on a frame reset, and do not advance m_endRound. In every mode, a new play-round total
    /// resets the board and shows the turn.
    /// </summary>
    public void PlayRound( bool isResetFrame = false ) {
		if(GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single && 
			GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame)
		{
			if (BowlingGameSystem.Instance.LastRoundPlayer != null &&
				BowlingGameSystem.Instance.TotalEndRoundCount != m_endRound) {
				UpdateScore();
				m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
			}
		}
		else if(isResetFrame)
		{
			UpdateScore();
		}

		if (m_playRound != BowlingGameSystem.Instance.TotalPlayRoundCount) {
			panelScore3Line.Stop(false);
			m_playRound = BowlingGameSystem.Instance.TotalPlayRoundCount;
			
			UpdatePlayer();
		}
    }

    /// <summary>
    /// Steps both counters back so the next round call sees a mismatch and redraws. Example:
    /// m_endRound 5 with a total of 5 becomes 4, so PlayStrikeRound refreshes.
    /// </summary>
    public void UpdateNow() {
        --m_playRound; --m_endRound;
    }

    /// <summary>
    /// Refreshes scores once per end-round total in any mode; PlayStrikeUpdatePlayer does the turn
    /// half.
    /// </summary>
    public void PlayStrikeRound() {
        if (BowlingGameSystem.Instance.LastRoundPlayer != null &&
            BowlingGameSystem.Instance.TotalEndRoundCount != m_endRound) {
            UpdateScore();
            m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
        }
    }
    public void PlayStrikeUpdatePlayer() {
        if (m_playRound != BowlingGameSystem.Instance.TotalPlayRoundCount) {
            panelScore3Line.Stop(false);
            m_playRound = BowlingGameSystem.Instance.TotalPlayRoundCount;
            UpdatePlayer();
        }
    }

    public int GetEndRound {
        get { 
            return m_endRound; 
        }
    }
}
