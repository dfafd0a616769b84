/*
 * Jackpot-minigame score UI. It shows result popups and frame marks over the three-line board and
 * uses two counters against BowlingGameSystem's totals so each round is handled once. Scores
 * refresh at EndRound and the turn display at PlayRound; there is no pin-count popup or
 * multi-player banner.
 */
using UnityEngine;

public class MinigameJackpotKingUIScore : MonoBehaviourObject {
	
	public PanelStrike panelStrike { get { return PrefabManager.Instance.panelStrike; } }
	public UIPopupPanel panelSpare { get { return PrefabManager.Instance.panelSpare; } }
	public UIPopupPanel panelPerfectGame { get { return PrefabManager.Instance.panelPerfectGame; } }
	public UIPopupPanel panelGutter { get { return PrefabManager.Instance.panelGutter; } }
	public UIPopupPanel panelTimeOut { get { return PrefabManager.Instance.panelTimeOut; } }
	public PanelHitPinNumber panelHitPinNumber { get { return PrefabManager.Instance.panelHitPinNumber; } }
	public PanelTurn panelTurn { get { return PrefabManager.Instance.panelTurn; } }
	public PanelTurnMarkJackpot panelTurnMarkJackpot { get { return PrefabManager.Instance.panelTurnMarkJackpot; } }
	public PanelTurnText panelTurnText { get { return PrefabManager.Instance.panelTurnText; } }
	public UIPopupPanel panelMakeSpare { get { return PrefabManager.Instance.panelMakeSpare; } }
	
	public PanelScore3LineBase panelScore3Line { get { return PrefabManager.Instance.panelScore3Line; } }
	
	/// <summary>
	/// Shows the frame mark with the profile texture at the start of every frame after the first,
	/// or mid-frame the make-spare prompt for the local player before the max frame. Frame 1 at
	/// round 0 shows neither.
	/// </summary>
	void UpdatePlayer() {
		BowlingPlayer currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		BowlingScoreBoard board = currentPlayer.ScoreBoard;

		if(board.CurrentFrame != 1 && board.CurrentRound == 0) {
			panelTurnMarkJackpot.Play(currentPlayer.CurrentFrame, currentPlayer.ProfileTexture);
		}
		else if( currentPlayer.IsMine && !currentPlayer.ScoreBoard.IsMaxFrame && board.CurrentRound != 0) {
			panelMakeSpare.In();
		}
	}
	
	/// <summary>
	/// Round 0 means a frame just closed, so its info is read. Priority is time-out, perfect game,
	/// strike, spare, then gutter; a plain roll shows no popup, but the board is always shown.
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
			}
		}
		panelScore3Line.In();
	}
	
	/// <summary>
	/// Last play-round and end-round totals already handled.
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
		panelTurnMarkJackpot.OutNow();
		panelTurnText.OutNow();
		panelMakeSpare.OutNow();
	}
	
	public void ProcessedBall() {
		
	}
	public void RollBall() {
		panelTurn.OutNow();
		panelTurnMarkJackpot.OutNow();
		panelTurnText.OutNow();
	}
	
	public void EndRound() {
		if (BowlingGameSystem.Instance.LastRoundPlayer != null &&
		    BowlingGameSystem.Instance.TotalEndRoundCount != m_endRound) {
			UpdateScore();
			m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
		}
	}
	
	/// <summary>
	/// A frame reset forces a score refresh without touching m_endRound; a changed play-round total
	/// resets the board and updates the turn display.
	/// </summary>
	public void PlayRound( bool isResetFrame = false ) {
		
		if(isResetFrame)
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
	/// Steps both counters back so the next round call redraws; for example, m_endRound 3 against a
	/// total of 3 becomes 2.
	/// </summary>
	public void UpdateNow() {
		--m_playRound; --m_endRound;
	}
	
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
