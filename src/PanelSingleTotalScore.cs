/*
 * Shows the last game's score for the local player each time the panel comes in.
 */
using UnityEngine;
using MelmeRen;

public class PanelSingleTotalScore : UIPopupPanel 
{
	public UILabel labelScore;
	
	protected override void OnIn(bool isFirstCall)
	{
		labelScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
	}
}
