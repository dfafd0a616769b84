/*
 * Final score panel that shows the local player's result when it comes in.
 */
using UnityEngine;
using MelmeRen;

public class PanelSingleScoreLast : UIPopupPanel
{
	public PanelScorePlayer panelScorePlayerMy;
	
	void OnDisable()
	{
		
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		UpdatePlayerInfo();
	}
	
	void UpdatePlayerInfo()
	{
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		foreach(BowlingPlayer player in allPlayers)
		{
			// Every player flagged as the local player is played into the same panel, so when more
			// than one is flagged the last one stays shown.
			if (player.IsMine)
			{
				this.panelScorePlayerMy.Play(player);				
			}
		}
	}
}
