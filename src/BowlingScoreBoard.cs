/*
 * Keeps one player's bowling score over a set number of frames. PlayFrame opens a frame, and
 * EndRound adds each throw to the current FrameInfo. EndRound then adds the same throw as bonus to
 * every earlier frame still waiting on strike or spare bonus, and sums the total again. FrameInfo
 * decides strikes, spares, the last frame's bonus throw, and when its own score is final. InitGame
 * must run first, and PlayFrame must run before any EndRound, because CurrentFrameInfo indexes the
 * list at m_currentFrame - 1.
 */
using System;
using System.Collections.Generic;

public class BowlingScoreBoard
{
	private int m_maxFrame;	// Game Start時に与えられる
	
	private int m_totalScore;
	/// <summary>
	/// 1-based number of the latest opened frame; 0 before the first PlayFrame.
	/// </summary>
	private int m_currentFrame;
	/// <summary>
	/// Number of consecutive throws that ended in a strike; any other throw resets it to 0.
	/// </summary>
	private int m_strikeComboCount;
	
	private List<FrameInfo> m_vFrameInfo = new List<FrameInfo>();

	public void InitGame(int maxFrame)
	{
		m_currentFrame = 0;
		m_totalScore = 0;
		m_strikeComboCount = 0;
		m_maxFrame = maxFrame;
		m_vFrameInfo.Clear();
	}

	public void RewindFrame(int frame)
	{
		// A frame number not below the stored frame count leaves the board unchanged.
		if (m_vFrameInfo.Count <= frame) return;

		List<FrameInfo> v = new List<FrameInfo>(m_vFrameInfo);

		m_currentFrame = 0;
		m_totalScore = 0;
		m_strikeComboCount = 0;
		m_vFrameInfo.Clear();

		// Replays the saved frames before the given one, indices 0 to frame-2. For example, frame
		// 3 replays the first two frames and leaves CurrentFrame at 2, ready for the next
		// PlayFrame.
		for (int i = 0; i < frame - 1; i ++)
		{
			PlayFrame(v[i].PinCount);

			foreach (var r in v[i].RoundInfos) 
			{
				// Replaying through EndRound recomputes bonuses, totals and the strike combo the
				// same way live play does.
				EndRound(r.pinFallCount, r.isGutter, r.isTimeOut);
			}
		}
	}
	
	public void PlayFrame(int pinCount)
	{
		m_currentFrame ++;
		// IsMaxFrame is read after the increment, so the frame opened when m_currentFrame reaches
		// m_maxFrame is flagged as the last frame.
		m_vFrameInfo.Add(new FrameInfo(IsMaxFrame, pinCount));
	}
	
	public void EndRound(int pinFallCount, bool isGutter, bool isTimeOut)
	{
		CurrentFrameInfo.AddPinFallCount(pinFallCount, isGutter, isTimeOut);

		if (CurrentFrameInfo.IsLastStrike)
			m_strikeComboCount++;
		else
			m_strikeComboCount = 0;
		
		// Only earlier frames (index below m_currentFrame-1) take the bonus. For example, a strike
		// in frame 1 followed by 3 and 4 in frame 2 gives frame 1 a score of 10+3+4 = 17, which
		// then becomes final.
		for (int i = 0; i < m_currentFrame - 1; i ++)
		{
			if (m_vFrameInfo[i].IsScoreComplete == false)
			{
				m_vFrameInfo[i].AddBonusScore(pinFallCount);
			}
		}
	
		// Sums every opened frame's current score, including frames whose bonus is still pending.
		UpdateTotalScore();
	}

	public void EndGame()
	{
		// Marks every frame's score as final, including frames still waiting on bonus throws.
		foreach (FrameInfo f in m_vFrameInfo)
			f.ScoreComplete();
	}

	private void UpdateTotalScore()
	{
		m_totalScore = 0;
		for (int i = 0; i < m_currentFrame; i ++)
		{
			m_totalScore += m_vFrameInfo[i].Score;
		}
	}

	// プロパティ
	public FrameInfo CurrentFrameInfo { get { return m_vFrameInfo[ m_currentFrame - 1 ]; } }
	/// <summary>
	/// Null while on the first frame or before any frame has been opened.
	/// </summary>
	public FrameInfo LastFrameInfo { get { return ( m_currentFrame <= 1 ) ? null : m_vFrameInfo[ m_currentFrame - 2 ]; } }
	public FrameInfo[] FrameInfos { get { return m_vFrameInfo.ToArray(); } }

	public int CurrentFrame { get { return m_currentFrame; } }
	public int CurrentRound { get { return CurrentFrameInfo.ThrowCount; } }
	public bool IsFrameComplete { get { return CurrentFrameInfo.IsFrameComplete; } }
	public int MaxFrame { get { return m_maxFrame; } }
	public int MaxThrowCount { get { return CurrentFrameInfo.MaxThrowCount; } }
	public bool IsMaxFrame { get { return m_currentFrame >= m_maxFrame; } }
	public int TotalScore { get { return m_totalScore; } }

	/// <summary>
	/// With 10 frames, a perfect game is 12 strikes in a row: one in each frame plus two more in
	/// the last frame.
	/// </summary>
	public bool IsPerfectGame { get { return m_strikeComboCount == m_maxFrame + 2; } }
	public int StrikeComboCount { get { return m_strikeComboCount; } }

	public class FrameInfo
	{
		/// <summary>
		/// Pins knocked down over all throws of this frame.
		/// </summary>
		private int m_totalPinFallCount;
		/// <summary>
		/// Pins since the last strike or spare; spare detection compares this count to m_pinCount.
		/// </summary>
		private int m_currentPinFallCount;
		private int m_score;

		/// <summary>
		/// Number of later throws still to be added to this frame's score: 2 after a strike, 1
		/// after a spare.
		/// </summary>
		private int m_bonusScoreCount;
		private bool m_isMaxFrame;
		private int m_pinCount;
		
		private List<RoundInfo> m_vRoundInfos = new List<RoundInfo>();
		
		public FrameInfo(bool isMaxFrame, int pinCount)
		{
			m_isMaxFrame = isMaxFrame;
			m_pinCount = pinCount;
		}
		
		public void AddPinFallCount(int pinFallCount, bool isGutter, bool isTimeOut)
		{
			InitRound();
			RoundInfo round = CurrentRoundInfo;
			round.pinFallCount = pinFallCount;
			round.isGutter = isGutter;
			round.isTimeOut = isTimeOut;

			m_totalPinFallCount += pinFallCount;
			m_currentPinFallCount += pinFallCount;
			m_score += pinFallCount;

			// The previous throw's strike and spare flags are saved before being cleared. In the
			// last frame, a full rack after a strike or spare also counts as a strike; for
			// example, a strike followed by a throw of m_pinCount pins is a second strike.
			bool isLastStrike = this.IsLastStrike;
			bool isLastSpare = this.IsLastSpare;
			this.IsLastStrike = false;
			this.IsLastSpare = false;
			this.IsLastGutter = isGutter;
			this.IsLastTimeOut = isTimeOut;

			// target set 이므로 일부러 PinCount 만 체크하지 않는다.
			if (pinFallCount == m_pinCount &&  (ThrowCount == 1 || isLastStrike || isLastSpare) )
			{
				// In a normal frame a strike ends the frame; in the last frame it grants a third
				// throw instead.
				Strike();
				
				if (!m_isMaxFrame) 
					FrameComplete();
				else
					IsBonusThrow = true;
			}
			else if (ThrowCount >= 2 && m_currentPinFallCount == m_pinCount && pinFallCount > 0)
			{
				// A spare needs a second or later throw that knocks down pins, with the count
				// since the last reset reaching the rack size. In the last frame it also grants a
				// third throw.
				Spare();

				if (m_isMaxFrame) 
					IsBonusThrow = true;
			}

			// A frame ends at 2 throws, or at 3 once a bonus throw has been granted.
			if (ThrowCount == MaxThrowCount)
			{
				FrameComplete();

				if (IsSpare == false && IsSpare == false) 
					ScoreComplete();
				
				// Nothing later adds bonus to the last frame, so its score is final when its
				// throws end.
				if (m_isMaxFrame) 
					ScoreComplete();
			}
		}

		public void AddBonusScore(int pinFallCount)
		{
			// Throws after the bonus count runs out are ignored; taking the last bonus throw makes
			// the score final.
			if (m_bonusScoreCount > 0)
			{
				m_score += pinFallCount;
				m_bonusScoreCount--;
				
				if (m_bonusScoreCount == 0) 
					ScoreComplete();
			}
		}

		private void InitRound()
		{
			m_vRoundInfos.Add(new RoundInfo());
		}
		
		private void Strike()
		{
			this.IsLastStrike = IsStrike = true;
			CurrentRoundInfo.isStrike = true;
			// Resetting the count lets a later spare in the last frame count from a fresh rack.
			m_currentPinFallCount = 0;
			m_bonusScoreCount = 2;
		}
		
		private void Spare()
		{
			this.IsLastSpare = IsSpare = true;
			CurrentRoundInfo.isSpare = true;

			m_currentPinFallCount = 0;
			m_bonusScoreCount = 1;
		}
		
		private void FrameComplete()
		{
			IsFrameComplete = true;
		}
		
		public void ScoreComplete()
		{
			IsScoreComplete = true;
		}

		// プロパティ
		public bool IsStrike 			{ get; private set; }
		public bool IsLastStrike { get; private set; }
		public bool IsSpare				{ get; private set; }
		public bool IsLastSpare { get; private set; }
		public bool IsLastGutter { get; private set; }
		public bool IsLastTimeOut { get; private set; }
		public int LastPinFallCount
		{
			get
			{ 
				if( m_vRoundInfos.Count == 0 ) return 0;
				return m_vRoundInfos[ m_vRoundInfos.Count - 1 ].pinFallCount;
			}
		}
		public int Score 				{ get { return m_score; } }
		public bool IsFrameComplete		{ get; private set; }
		public bool IsScoreComplete		{ get; private set; }
		public bool IsBonusThrow		{ get; private set; }
		public int ThrowCount 			{ get { return m_vRoundInfos.Count; } }
		/// <summary>
		/// 3 only for the last frame after a strike or spare there.
		/// </summary>
		public int MaxThrowCount 		{ get { return ( IsBonusThrow ) ? 3 : 2; } }
		public List<RoundInfo> RoundInfos { get { return m_vRoundInfos; } }
		public bool IsMaxFrame 			 { get { return m_isMaxFrame; } }
		public int TotalPinFallCount 	 { get { return m_totalPinFallCount; } }
		public int PinCount	{ get { return m_pinCount; } }
		/// <summary>
		/// Null before this frame's first throw.
		/// </summary>
		private RoundInfo CurrentRoundInfo { get { return ( m_vRoundInfos.Count == 0 ) ? null : m_vRoundInfos[ m_vRoundInfos.Count - 1 ]; } }
		
		/// <summary>
		/// One throw's result, kept so RewindFrame can replay it through EndRound.
		/// </summary>
		public class RoundInfo
		{
			public int pinFallCount;
			public bool isStrike;
			public bool isSpare;
			public bool isGutter;
			public bool isTimeOut;
		}
	}
}
