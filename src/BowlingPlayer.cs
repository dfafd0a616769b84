/*
 * Holds one participant's profile, chip, ranking and streak values, plus the ball, pins and
 * controller objects given to Init. SetInfo loads the values and builds the ball asset, and
 * ResetGame makes a new scoreboard that the frame, round and game methods forward to. Play and
 * Stop switch between local control and view-only mode and show or hide the ball asset. UpdateBall
 * rebuilds that asset only when the requested ball id differs from the loaded one or no asset
 * exists.
 */
using UnityEngine;

public class BowlingPlayer
{
	private string m_uid = string.Empty;
	public string UID
	{
		get { return m_uid; }
	}

	private int				m_pid;
	
	private bool			m_isOut;
	private bool			m_isRematch;
	private bool			m_isAllin;
	private bool			m_isAutoPlayer;
	
	private bool			m_isNationalPlayer;
	


	private int				m_level;
	private int				m_exp;
	private int				m_winCount;
	private int				m_playCount;

	/// <summary>
	/// Set by TimeOut and passed to the scoreboard and cleared by EndRound, so a timeout affects
	/// just one round.
	/// </summary>
	private bool			m_lastRoundTimeOut;

	private string			m_name;
	private long			m_chip;
	private string			m_countryCode;
	private int				m_currentWinStreak;
	private int				m_maxWinStreak;

	private long			m_totalWinningChip;

	/// <summary>
	/// Reset to 0 by SetInfo only when isNew; ResetGame lowers it by the entry taken and EndGame
	/// raises it on a win.
	/// </summary>
	private long			m_roomChip;

	private bool			m_isFacebookLogin;

	private int				m_ballId;
	private int				m_pinId;
	private int				m_laneId;

	private byte			m_rankingTier;
	private int				m_ranking;
	private long			m_rankScore;

	/// <summary>
	/// The ball id that was asked for, while m_ballId is the one whose asset is loaded; UpdateBall
	/// brings the two together.
	/// </summary>
	private int				m_nextBallEquipID;
	
	private int				m_ping;

	private int				m_chatCount;

	/// <summary>
	/// Set by Control and cleared by View; ChangeBall and Stop read it to decide whether the
	/// controller is active.
	/// </summary>
	private bool			m_isControl;
	private bool			m_isTiltReverse;

	private string			m_facebookId;

	public int PID
	{
		get { return m_pid; }
	}
	
	public byte RankingTier
	{
		get { return m_rankingTier; }
	}
	
	public int Ranking
	{
		get { return m_ranking; }
	}

	public long RankingScore
	{
		get { return m_rankScore; }
	}

	public bool IsFacebookLogin
	{
		get { return m_isFacebookLogin; }
	}
	
	public string FacebookId
	{
		get { return m_facebookId; }
	}

	public bool IsMine
	{
		get { return AccountManager.Instance.PID == m_pid; }
	}
	
	public bool IsAutoPlayer
	{
		get { return m_isAutoPlayer; }
	}
	
	public bool IsNationalPlayer
	{
		get { return m_isNationalPlayer; }
	}
	
	public bool IsOut
	{
		get { return m_isOut; }
	}

	public bool IsRematch
	{
		get { return m_isRematch; }
	}

	public bool IsAllin
	{
		get { return m_isAllin; }
	}

	public int Level
	{
		get { return m_level; }
	}
	
	public int Exp
	{
		get { return m_exp; }
	}
	
	public int MaxExp
	{
		get { return AccountInfoManager.Instance.GetLevelMaxExp( Level ); }
	}
	
	public int WinCount
	{
		get { return m_winCount; }
	}
	
	public int PlayCount
	{
		get { return m_playCount; }
	}
	
	/// <summary>
	/// Truncates toward zero, so 2 wins in 3 plays gives 66; zero plays gives 0 instead of dividing
	/// by zero.
	/// </summary>
	public int WinPercent
	{
		get { return PlayCount == 0 ? 0 : ( int )( ( float )WinCount / ( float )PlayCount * 100.0f ); }
	}

	public string Name
	{
		get { return m_name; }
	}

	public long Chip
	{
		get { return m_chip; }
	}

	public long RoomChip
	{
		get { return m_roomChip; }
	}
	
	public string CountryCode
	{
		get { return m_countryCode; }
	}
	
	public int CurrentWinStreak
	{
		get { return m_currentWinStreak; }
	}
	
	public int MaxWinStreak
	{
		get { return m_maxWinStreak; }
	}

	/// <summary>
	/// These scoreboard properties need ResetGame to have created the scoreboard first.
	/// </summary>
	public int CurrentFrame
	{
		get { return m_bowlingScoreBoard.CurrentFrame; }
	}

	public int CurrentRound
	{
		get { return m_bowlingScoreBoard.CurrentRound; }
	}

	public bool IsFrameComplete
	{
		get { return m_bowlingScoreBoard.IsFrameComplete;}
	}

	public bool IsMaxFrame
	{
		get { return m_bowlingScoreBoard.IsMaxFrame; }
	}
	
	public long TotalWinningChip
	{
		get { return m_totalWinningChip; }
	}

	public BowlingScoreBoard ScoreBoard
	{
		get { return m_bowlingScoreBoard; }
	}

	private Texture m_texProfile;
	public Texture ProfileTexture
	{
		get { return m_texProfile; }
	}

	public int BallId
	{
		get { return m_ballId; }
	}
	
	public int PinId
	{
		get { return m_pinId; }
	}

	public int LaneId
	{
		get { return m_laneId; }
	}

	public bool IsTiltReverse
	{
		get { return m_isTiltReverse; }
	}

	public int Ping
	{
		get { return m_ping; }
	}
	
	public bool IsControl
	{
		get { return m_isControl; }
	}

	public int ChatCount
	{
		get { return m_chatCount; }
	}


	private BowlingBall				m_bowlingBall;
	private BowlingPins				m_bowlingPins;
	private BowlingBallController	m_bowlingBallController;
	
	private BowlingScoreBoard		m_bowlingScoreBoard;

	private GameObject				m_bowlingBallAsset;

	private int m_nEquipCharID;
	public int EquipCharID
	{
		get { return m_nEquipCharID; }
	}

	public int m_i32MainLeagueID = 0;
	public int m_i32SubLeagueID = 0;
	
	public BowlingPlayer()
	{
	}

	/// <summary>
	/// Must run before Play, Stop, Out or SetPin, which use these references; only the controller
	/// is null-checked later.
	/// </summary>
	public void Init( BowlingBall bowlingBall, BowlingPins bowlingPins, BowlingBallController bowlingBallController )
	{
		m_bowlingBall = bowlingBall;
		m_bowlingPins = bowlingPins;
		m_bowlingBallController = bowlingBallController;
	}
	
	/// <summary>
	/// The profile texture is loaded only if none is set yet, and room chips are kept unless isNew.
	/// ChangeBall may put off the asset rebuild, so the UpdateBall after it makes the asset match
	/// the ball id every time.
	/// </summary>
	public void SetInfo( bool isNew, bool isAutoPlayer, string uid, int pid, int level, int exp, string name, long chip, string countryCode, int ballEquipID, int pinId, int laneId, int winCount, int playCount, int currentWinStreak, int maxWinStreak, long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int ranking, long rankingScore, bool isNationalPlayer, int i32MainLeagueID, int i32SubLeagueID )
	{
		m_isAutoPlayer = isAutoPlayer;
		m_uid = uid;
		m_pid = pid;
		m_level = level;
		m_exp = exp;
		m_name = name;
		m_chip = chip;
		m_winCount = winCount;
		m_playCount = playCount;
		m_countryCode = countryCode;
		m_currentWinStreak = currentWinStreak;
		m_maxWinStreak = maxWinStreak;
		m_totalWinningChip = totalWinningChip;
		m_isFacebookLogin = isFacebookLogin;
		m_facebookId = facebookId;
		m_rankingTier = rankingTier;
		m_ranking = ranking;
		m_rankScore = rankingScore;
		m_ping = 0;

		if( m_texProfile == null )
		{
			LoadProfile();
		}

		if( isNew )
		{
			m_roomChip = 0;
		}
		
		ChangeBall( ballEquipID );
		UpdateBall();

		m_pinId = pinId;
		m_laneId = laneId;
		
		m_isNationalPlayer = isNationalPlayer;

		m_i32MainLeagueID = i32MainLeagueID;
		m_i32SubLeagueID = i32SubLeagueID;
	}

	/// <summary>
	/// Example: with chip 300 and entry 500, room chips fall by 300, and for a non-local player
	/// chip is clamped to 0; the local player's chip is left as it is here.
	/// </summary>
	public void ResetGame( long entryChip )
	{
		m_bowlingScoreBoard = new BowlingScoreBoard();
		m_bowlingScoreBoard.InitGame( StageManager.Instance.CurrentStageMaxFrame );
		
		m_roomChip -= Utility.Min( m_chip, entryChip );
		if( IsMine == false )
		{
			m_chip = Utility.Max( m_chip - entryChip, 0L );
		}
		
		m_isRematch = false;
		m_isTiltReverse = false;
	}

	/// <summary>
	/// Clears the tilt-reverse flag so each frame starts with normal tilt.
	/// </summary>
	public void PlayFrame( int pinCount )
	{
		m_bowlingScoreBoard.PlayFrame( pinCount );
		m_isTiltReverse = false;
	}

	/// <summary>
	/// The local player takes control and others get view-only mode; the pins and lane are then set
	/// to this player's choices.
	/// </summary>
	public void Play()
	{
		if( IsMine == true )
		{
			Control();
		}
		else
		{
			View();
		}

		UpdateBall();

		if( m_bowlingBallAsset != null )
		{
			m_bowlingBallAsset.SetActive( true );
		}		
		
		m_bowlingPins.SetPin( m_pinId );
		StageLoader.Instance.CurrentStageObject.SetLaneId( m_laneId );
	}

	/// <summary>
	/// Stops the controller if this player held control, then drops to view mode and hides the ball
	/// asset.
	/// </summary>
	public void Stop()
	{
		if( m_isControl == true )
		{
			if( m_bowlingBallController != null )
			{
				m_bowlingBallController.Stop();
			}
		}
		
		View();
		
		if( m_bowlingBallAsset != null )
		{
			m_bowlingBallAsset.SetActive( false );
		}
	}

	/// <summary>
	/// Showing the ball also leaves control mode and rebuilds the asset if the ball id changed.
	/// </summary>
	public void BallVisible( bool bOnOff )
	{
		if( bOnOff )
		{
			View();
			UpdateBall();
		}

		if( m_bowlingBallAsset != null )
		{
			m_bowlingBallAsset.SetActive( bOnOff );
		}
	}

	public void EndRound( int pinFallCount, bool isGutter )
	{
		m_bowlingScoreBoard.EndRound( pinFallCount, isGutter, m_lastRoundTimeOut );
		m_lastRoundTimeOut = false;
	}

	/// <summary>
	/// Example: a win on a streak of 3 makes it 4 and max becomes at least 4; a loss resets the
	/// current streak to 0 but keeps the max.
	/// </summary>
	public void EndGame( bool isWin )
	{
		if( isWin )
		{	
			++m_currentWinStreak;

			m_roomChip += BowlingGameSystem.Instance.CurrentGameFinalWinChip;
			m_totalWinningChip += BowlingGameSystem.Instance.CurrentGameFinalWinChip;
		}
		else
		{
			m_currentWinStreak = 0;
		}

		m_maxWinStreak = Mathf.Max( m_maxWinStreak, m_currentWinStreak );
		
		m_bowlingScoreBoard.EndGame();
	}

	/// <summary>
	/// The asset is destroyed here, so later Unity null checks on m_bowlingBallAsset see it as
	/// missing.
	/// </summary>
	public void Out()
	{
		Stop();

		m_bowlingBall.DestroySubBall();
		GameObject.DestroyImmediate( m_bowlingBallAsset );
		m_isOut = true;
	}

	public void Chat()
	{
		++m_chatCount;
	}

	public void ReMatch( bool isAllin )
	{
		m_isRematch = true;
		m_isAllin = isAllin;
	}

	public void TimeOut()
	{
		m_lastRoundTimeOut = true;
	}

	/// <summary>
	/// The asset is rebuilt now unless this is another player's ball while m_isControl is set;
	/// otherwise the new id waits for the next UpdateBall from Play or BallVisible.
	/// </summary>
	public void ChangeBall( int ballEquipID )
	{
		m_nextBallEquipID = ballEquipID;

		if( IsMine == true || m_isControl == false )
		{
			UpdateBall();
		}
	}

	/// <summary>
	/// The pins in the scene change only when this player is the current player; otherwise only the
	/// id is stored for Play.
	/// </summary>
	public void ChangePin( int pinId )
	{
		m_pinId = pinId;		
		
		if( BowlingPlayerManager.Instance.CurrentPlayer.PID == m_pid )
		{
			m_bowlingPins.SetPin( m_pinId );
		}
	}

	public void ChangeLane( int laneId )
	{
		m_laneId = laneId;

		if( BowlingPlayerManager.Instance.CurrentPlayer.PID == m_pid )
		{
			StageLoader.Instance.CurrentStageObject.SetLaneId( m_laneId );
		}
	}

	public void ChangeChip( long chip )
	{
		m_chip = chip;
	}

	/// <summary>
	/// The flag stays on until PlayFrame or ResetGame and is handed to the controller again
	/// whenever Control runs.
	/// </summary>
	public void TiltReverse()
	{
		m_isTiltReverse = true;

		if( m_bowlingBallController != null )
		{
			m_bowlingBallController.TiltReverse();
		}
	}

	public void RewindFrame( int frame )
	{
		ScoreBoard.RewindFrame( frame );
	}

	public void SetPing( int ping )
	{
		m_ping = ping;
	}
	
	/// <summary>
	/// The old asset's active state carries over to the new one, and a first build starts inactive.
	/// If m_bowlingBall is null it returns without setting m_ballId, so the next call tries again.
	/// </summary>
	private void UpdateBall()
	{
		if( m_bowlingBallAsset == null || m_ballId != m_nextBallEquipID )
		{
			bool bActive = false;
			if( m_bowlingBallAsset != null )
			{
				bActive = m_bowlingBallAsset.activeSelf;
				GameObject.DestroyImmediate( m_bowlingBallAsset );
			}

			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo( m_nextBallEquipID );

			if( m_bowlingBall  == null )
				return;
			
			m_bowlingBallAsset = m_bowlingBall.AddBallAsset( ballInfo.assetId );
			m_bowlingBallAsset.SetActive( bActive );
			m_ballId = m_nextBallEquipID;

			if( IsMine == true && m_bowlingBallController != null )
			{
				m_bowlingBallController.SetMyBallId( m_ballId );
			}
		}
	}
	
	/// <summary>
	/// The local player uses the account texture. A Facebook player with an id gets the texture
	/// later through the async callback, and everyone else gets a default texture.
	/// </summary>
	private void LoadProfile()
	{
		if( m_texProfile != null )
		{
			return;
		}

		if( IsMine == true )
		{
			m_texProfile = AccountManager.Instance.ProfileTexture;
		}
		else if( m_isFacebookLogin == true )
		{
			if( string.IsNullOrEmpty( m_facebookId ) == true )
			{
				m_texProfile = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
			}
			else
			{
				FacebookManager.Instance.GetUserProfileTexture( m_facebookId, GetUserProfileTexture );
			}
		}
		else
		{
			m_texProfile = AccountInfoManager.Instance.GetDefaultProfileTexture();
		}
	}
	
	private void Control()
	{
		m_isControl = true;
		if( m_bowlingBallController != null )
		{
			m_bowlingBallController.Control( m_isTiltReverse );
		}
	}
	
	private void View()
	{
		m_isControl = false;
		if( m_bowlingBallController != null )
		{
			m_bowlingBallController.Stop();
		}
	}
	
	/// <summary>
	/// On failure, the default profile texture is used so the profile is never left empty after the
	/// request.
	/// </summary>
	private void GetUserProfileTexture( bool success, Texture2D texture )
	{
		if( success == true )
		{
			m_texProfile = texture;
		}
		else
		{
			m_texProfile = AccountInfoManager.Instance.GetDefaultProfileTexture();
		}
	}

	public void SetPin()
	{
		m_bowlingPins.SetPin(m_pinId);
	}
}
