/*
 * Tracks the bowlers in a match and whose turn it is, and gives each new player the shared ball,
 * pins and ball controller from PrefabManager when it registers. It keeps two lists. Per-PID
 * events such as rematch, chat, timeout, equipment changes and chip changes search the list of
 * every registered player. PlayerCount, Players and CurrentPlayer index into the list of players
 * still playing. SetPlayerInfo creates and registers a player the first time it sees a pid and
 * updates that player afterwards; PlayGame resets the playing players and picks who throws first,
 * and NextPlayer rotates the turn.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BowlingPlayerManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it stays null until then; if more than one manager wakes, the last Awake
	/// wins.
	/// </summary>
	static BowlingPlayerManager s_instance = null;
	public static BowlingPlayerManager Instance { get { return s_instance; } }

	/// <summary>
	/// These three getters read PrefabManager on every access, so PrefabManager.Instance must
	/// already be set when RegisterPlayer runs.
	/// </summary>
	public BowlingBall bowlingBall 			{ get { return PrefabManager.Instance.bowlingBall;			} }
	public BowlingPins bowlingPins 			{ get { return PrefabManager.Instance.bowlingPins;			} }
	public BowlingBallController bowlingBallController	{ get { return PrefabManager.Instance.bowlingBallController; } }
	/// <summary>
	/// Index into m_listBowlingPlayPlayer, not into the all-players list.
	/// </summary>
	private int m_currentPlayer;
	/// <summary>
	/// Players still in the turn order; UnregisterPlayer removes players from this list only.
	/// </summary>
	private List<BowlingPlayer> m_listBowlingPlayPlayer = new List<BowlingPlayer>();
	/// <summary>
	/// Every registered player, including those that have been unregistered; only Clear empties it,
	/// so lookups by PID still find players who have left.
	/// </summary>
	private List<BowlingPlayer> m_listBowlingAllPlayer = new List<BowlingPlayer>();
	/// <summary>
	/// Returned by CurrentPlayer when the index is out of range, so that property never returns
	/// null.
	/// </summary>
	private BowlingPlayer m_DefaultPlayer = new BowlingPlayer();
	
	void Awake()
	{
		s_instance = this;
	}
	
	public void Clear()
	{
		// Out is called on every registered player, even ones already unregistered, before both
		// lists are emptied.
		foreach(BowlingPlayer player in m_listBowlingAllPlayer) player.Out();
		m_listBowlingPlayPlayer.Clear();
		m_listBowlingAllPlayer.Clear();
		m_currentPlayer = 0;
	}
	
	public void RegisterPlayer(BowlingPlayer bowlingPlayer)
	{
		// Each player gets the shared ball, pins and controller before it joins either list.
		bowlingPlayer.Init( bowlingBall, bowlingPins, bowlingBallController );
		m_listBowlingPlayPlayer.Add( bowlingPlayer );
		m_listBowlingAllPlayer.Add( bowlingPlayer );
	}
	
	public void UnregisterPlayer(BowlingPlayer bowlingPlayer)
	{
		// Removing a player shifts later players down one index, and NextPlayer then wraps over
		// the new count. For example, with 3 players and index 1, removing one leaves 2 players
		// and the index becomes (1+1)%2 = 0. NextPlayer runs even if the player was not in the
		// play list.
		m_listBowlingPlayPlayer.Remove( bowlingPlayer );
		NextPlayer();
	}
	
	public void NextPlayer()
	{
		// Wraps over the playing count: with 3 players, index 2 becomes (2+1)%3 = 0. With no
		// players the index stays 0 and does not divide by zero.
		m_currentPlayer = ( PlayerCount == 0 ) ? 0 : ( m_currentPlayer + 1 ) % PlayerCount;
	}
	
	public void SetPlayerInfo(
	                          bool isAutoPlayer,
	                          string uid,
	                          int pid,
	                          int level,
	                          int exp,
	                          string name,
	                          long chip,
	                          string countryCode,
	                          int ballId,
	                          int pinId,
	                          int laneId,
	                          int winCount,
	                          int playCount,
	                          int currentWinStreak,
	                          int maxWinStreak,
	                          long totalWinningChip,
	                          bool isFacebookLogin,
	                          string facebookId,
	                          byte rankingTier,
	                          int  ranking,
	                          long rankingScore,
	                          bool isNationalPlayer,
	                          int i32MainLeagueID,
	                          int i32SubLeagueID)
	{
		// The pid is the lookup key. The first call for a pid creates and registers the player
		// with isNewPlayer true, and later calls update the same object with isNewPlayer false.
		BowlingPlayer bowlingPlayer = GetPlayer( pid );
		bool isNewPlayer = false;

		if( bowlingPlayer == null ) 
		{
			isNewPlayer = true;
			bowlingPlayer = new BowlingPlayer();
			RegisterPlayer( bowlingPlayer );
		}
		bowlingPlayer.SetInfo(  isNewPlayer,
		                      isAutoPlayer,
		                      uid,
		                      pid,
		                      level,
		                      exp,
		                      name,
		                      chip,
		                      countryCode,
		                      ballId,
		                      pinId,
		                      laneId,
		                      winCount,
		                      playCount,
		                      currentWinStreak,
		                      maxWinStreak,
		                      totalWinningChip,
		                      isFacebookLogin,
		                      facebookId,
		                      rankingTier,
							  ranking,
		                      rankingScore,
		                      isNationalPlayer,
		                      i32MainLeagueID,
		                      i32SubLeagueID);
	}
	
	public void OutPlayer()
	{
		// UnregisterPlayer only edits the play list, so this loop over the all-players list keeps
		// going. Each non-local player leaves the turn order, which also advances the turn, gets
		// Out, and stays in the all-players list.
		foreach (BowlingPlayer player in m_listBowlingAllPlayer)
		{
			if (player.IsMine == false)
			{
				UnregisterPlayer( player );
				player.Out();
			}
		}
	}
	
	public void ReMatch(int pid, bool isAllin)
	{
		// Stops at the first player with this PID, whereas ChangeBall, ChangePin and ChangeLane
		// visit every match.
		foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
			if( player.PID != pid ) continue;
			player.ReMatch( isAllin );
			break;
		}
	}
	
	public void Chat(int pid)
	{
		foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
			if( player.PID != pid ) continue;
			player.Chat();
			break;
		}
	}
	
	public void TimeOut(int pid)
	{
		foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
			if( player.PID != pid ) continue;
			player.TimeOut();
			break;
		}
	}
	
	public void ChangeBall(int pid, int ballID)
	{
		foreach (BowlingPlayer player in m_listBowlingAllPlayer)
		{
			if (player.PID == pid)
				player.ChangeBall(ballID);
		}
	}
	
	public void ChangePin(int pid, int pinId)
	{
		foreach (BowlingPlayer player in m_listBowlingAllPlayer)
		{
			if (player.PID == pid)
				player.ChangePin(pinId);
		}
	}
	
	public void ChangeLane(int pid, int laneId)
	{
		foreach (BowlingPlayer player in m_listBowlingAllPlayer)
		{
			if (player.PID == pid)
				player.ChangeLane(laneId);
		}
	}
	
	public void ChangeChip(int pid, long chip)
	{
		foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
			if( player.PID != pid ) continue;
			player.ChangeChip( chip );
			break;
		}
	}

	public void PlayGame(bool isMyFirst, long entryChip)
	{
		// Every playing player is reset with the entry chip. The first-turn index ends on the last
		// matching player: the local player when isMyFirst is set, otherwise the last non-local
		// player. If no player matches, m_currentPlayer keeps its previous value.
		for( int i = 0, iMax = m_listBowlingPlayPlayer.Count; i < iMax; ++i ) {
			m_listBowlingPlayPlayer[i].ResetGame(entryChip);
			if( ( isMyFirst && m_listBowlingPlayPlayer[i].IsMine ) || ( !isMyFirst && !m_listBowlingPlayPlayer[i].IsMine ) ) {
				m_currentPlayer = i;
			}
		}
	}
	
	public void EndGame()
	{
		// Both flags are read once. The local player ends with the last-win flag and every other
		// player with the last-lose flag.
		bool isMinigameLastWin = BowlingGameSystem.Instance.IsLastWin;
		bool isMinigameLastLose = BowlingGameSystem.Instance.IsLastLose;
		for( int i = 0, iMax = m_listBowlingAllPlayer.Count; i < iMax; ++i ) {
			if( m_listBowlingAllPlayer[i].IsMine )	m_listBowlingAllPlayer[i].EndGame(isMinigameLastWin);
			else 									m_listBowlingAllPlayer[i].EndGame(isMinigameLastLose);
		}

		// Pin assets are unloaded only after every player's EndGame has run.
		bowlingPins.UnloadPinAsset();
	}

	public BowlingPlayer GetPlayer(int pid)
	{
		// Linear search over all registered players, including ones who have left; it returns the
		// first PID match, or null.
		foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
			if( player.PID != pid ) continue;
			return player;
		}
		
		return null;
	}

	// プロパティ
	public BowlingPlayer[]	Players				{ get { return m_listBowlingPlayPlayer.ToArray();	} }
	/// <summary>
	/// ToArray builds a new array on each call, so changing the returned array does not change the
	/// lists.
	/// </summary>
	public BowlingPlayer[]	AllPlayers			{ get { return m_listBowlingAllPlayer.ToArray();	} }
	public int				CurrentPlayerIndex	{ get { return m_currentPlayer; 					} }
	
	public BowlingPlayer	CurrentPlayer		{
		get
		{
			// An index outside the play list, such as after every player is unregistered, returns
			// the default player. That player is refilled on each access with empty strings, zeros
			// and fixed ids in the ball, pin and lane slots.
			if( m_currentPlayer < 0 || m_listBowlingPlayPlayer.Count <= m_currentPlayer ) {
				m_DefaultPlayer.SetInfo( false, false, string.Empty, 0,0,0, string.Empty, 0, string.Empty, 1001, 2001, 3001, 0, 0, 0, 0, 0, false, string.Empty, 0, 0, 0, false, 0, 0 );
				return m_DefaultPlayer;
			}
			else return m_listBowlingPlayPlayer[m_currentPlayer];
		}
	}
	
	public int PlayerCount 			{ get { return m_listBowlingPlayPlayer.Count; } }
	
	public bool IsAllAutoPlayer		
	{ 
		get
		{ 
			// True when every player other than the local one is an auto player; also true when
			// there are no players.
			foreach( BowlingPlayer player in m_listBowlingAllPlayer ) {
				if( player.IsMine == false && player.IsAutoPlayer == false ) return false;
			}
			
			return true;
		} 
	}
}
