/*
 * On each entry, shows the local player on one score panel and every other player on the rival
 * panel, so with several rivals the last one listed remains.
 */
using UnityEngine;
using MelmeRen;

public class PanelScore : UIPopupPanel 
{
	public PanelScorePlayer panelScorePlayerMy;
	public PanelScorePlayer panelScorePlayerRival;

	void OnDisable()
	{
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdatePlayerInfo ();
	}

	private void UpdatePlayerInfo()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		
		foreach (BowlingPlayer p in players) {
			if (p.IsMine) {
				panelScorePlayerMy.Play(p);
			} else {
				panelScorePlayerRival.Play(p);
			}
		}
	}
}
