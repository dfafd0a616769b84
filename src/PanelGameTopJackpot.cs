/*
 * Top panel for the jackpot mode: when a game starts it finds the local player among all players,
 * shows that player's chip count and hands the player to the single-player panel. Every other
 * lifecycle hook is empty.
 */
using UnityEngine;

public class PanelGameTopJackpot : PanelGameTopBase
{
	//===========================
	//## 변수 ##
	//===========================
	public PanelGameTopSinglePlayer panelGameTopSinglePlayer;
	public UILabel m_labelChip;

	//===========================
	//## 함수 ##
	//===========================
	//---------------------------
	protected override void OnAwake()
	{
	}
	
	//---------------------------
	protected override void OnPlayGame()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		foreach(BowlingPlayer p in players)
		{
			if (p.IsMine == false)
				continue;
			
			// Runs for each player marked as mine, so with several the last one's chips stay
			// shown.
			m_labelChip.text = p.Chip.ToString();
			
			panelGameTopSinglePlayer.Play(p);
		}
	}
	
	//---------------------------
	protected override void OnStopGame()
	{
	}
	
	//---------------------------
	protected override void OnPlayRound()
	{
	}
	
	//---------------------------
	private void OnPlayRoundTutorial()
	{
	}
	
	//---------------------------
	protected override void OnRollBall()
	{
	}
	
	//---------------------------
	private void Update()
	{
	}
	
	//---------------------------
	private void OnClickFunction(GameObject go)
	{
	}
}
