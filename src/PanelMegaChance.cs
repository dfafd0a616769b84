/*
 * Pops up the mega-chance notice with the current game bonus rate, such as "3x". It waits for its
 * animation to finish, then signals that the game-ready action is complete and closes.
 */
using UnityEngine;
using System;

public class PanelMegaChance : UIPopupPanel
{
	public Animation	animMegaChance;
	public UILabel		labelBonusRate;

	private bool		m_isPlaying;

	protected override void OnIn(bool isFirstCall)
	{
		m_isPlaying = false;

		labelBonusRate.text = String.Format("{0}x", BowlingGameSystem.Instance.CurrentGameBonusRate );
		animMegaChance.Play("MegaChanceChip");
		m_isPlaying = true;
	
	}

	protected override void OnUpdate()
	{
		// m_isPlaying is cleared before the completion call, so GameReadyActionComplete and Out
		// run only once per showing.
		if (!m_isPlaying)
			return;

		if (animMegaChance.isPlaying == false)
		{
			m_isPlaying = false;
			SelroTo.Instance.GameReadyActionComplete();
			Out();
		}
	}
}
