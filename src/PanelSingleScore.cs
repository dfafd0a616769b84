/*
 * Score panel for a one-player game that binds the first player and, each time it comes in, plays
 * the current player's current frame.
 */
using UnityEngine;
using MelmeRen;

public class PanelSingleScore : PanelScore3LineBase
{
	public PanelScore3LinePlayer panelScorePlayerMy;
	
	protected override void OnIn(bool isFirstCall)
	{
		int frame = BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame;
		
		this.panelScorePlayerMy.Play(frame);
	}
	
	public override void Init()
	{
		BowlingPlayer[] allPlayers	= BowlingPlayerManager.Instance.AllPlayers;
		
		// The loop breaks after the first entry, so only the first player is bound, and an empty
		// array binds none.
		foreach(BowlingPlayer player in allPlayers)
		{
			panelScorePlayerMy.Init(player);
			break;
		}
	}
	
	public override void Stop(bool isNow)
	{
		// The panel leaves only on an immediate stop; otherwise it stays until something else
		// takes it out.
		if (isNow) Out();
	}
}
