/*
 * Score popup for both players, opened at the current player's frame. It stays open at least two
 * seconds and closes itself only after Stop(false) has cleared the play flag and no in or out
 * animation is running; Stop(true) closes it at once. Init must build the player rows before
 * entry.
 */
using UnityEngine;

public class PanelScore3Line : PanelScore3LineBase
{
	public PanelScore3LinePlayer panelScorePlayerMy;
	public PanelScore3LinePlayer panelScorePlayerRival;

	private const float minPlayTime = 2f;

	private bool m_isPlay;
	private float m_playEndTime;

	protected override void OnIn(bool isFirstCall)
	{
		int currentFrame = GetCurrentFrame ();
		panelScorePlayerMy.Play (currentFrame);
		panelScorePlayerRival.Play (currentFrame);

		m_playEndTime = TimeHelper.time + minPlayTime;
		m_isPlay = true;
	}

	protected override void OnUpdate()
	{
		if (TimeHelper.time > m_playEndTime && !m_isPlay && !IsInOrOutAnimationPlaying)
		{
			Out();
		}
	}

	private int GetCurrentFrame()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		
		int frame = 0;
		
		foreach (BowlingPlayer p in players) 
		{
			if (BowlingPlayerManager.Instance.CurrentPlayer == p) 
			{
				frame = p.CurrentFrame;
				break;
			}
		}

		// Stays 0 if the current player is not among AllPlayers.
		return frame;
	}

	public override void Init()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		
		foreach (BowlingPlayer p in players) {
			if (p.IsMine) {
				panelScorePlayerMy.Init(p);
			} else {
				panelScorePlayerRival.Init(p);
			}
		}
	}

	public override void Stop(bool isNow)
	{
		m_isPlay = false;
		if (isNow)
		{
			Out();
		}
	}
}
