/*
 * Draws one frame cell of a bowling score sheet. Init writes the frame number and clears every
 * roll slot and the score. Play then highlights the cell and fills each roll slot with a strike
 * mark, a spare mark or a pin count from the frame's round data. The frame's score is shown only
 * once the frame is complete. The roll-slot label array drives both loops, so the strikes and
 * spares arrays must be at least as long as it.
 */
using UnityEngine;


public class PanelScoreFrame : MonoBehaviourObject
{
	public UILabel labelFrameNumber;
	public UILabel[] labelPinFallCounts;
	public UILabel labelScore;
	public GameObject[] strikes;
	public GameObject[] spares;

	public AudioClip scoreCompleteAudioClip;

	public GameObject defaultFrameObject;
	public GameObject currentFrameObject;

	public Color noCurrentFrameColor = Color.white;
	public Color currentFrameColor = Color.white;


	void Update()
	{
	}

	/// <summary>
	/// Resets the cell to blank, leaving only the frame number.
	/// </summary>
	public void Init(int frameNumber)
	{
		if (labelFrameNumber != null)
		{
			labelFrameNumber.text = frameNumber.ToString();
		}

		// The label array's length sets the slot count, and the same index is used to reach the
		// strike and spare objects.
		for (int cnt = labelPinFallCounts.Length, i = 0; i < cnt; i++)
		{
			labelPinFallCounts[i].text = string.Empty;
			strikes[i].SetActive(false);
			spares[i].SetActive(false);
		}

		labelScore.text = string.Empty;
	}

	/// <summary>
	/// The score passed in is written as given; the caller passes the running total up to this
	/// frame.
	/// </summary>
	public void Play(bool isTurn, bool isCurrentFrame, int score, BowlingScoreBoard.FrameInfo frameInfo)
	{
		int frameCount = labelPinFallCounts.Length;
		if (labelFrameNumber != null)
		{
			labelFrameNumber.color = isCurrentFrame ? currentFrameColor : noCurrentFrameColor;
		}

		if (defaultFrameObject != null)
		{
			// The default look and the current-frame look are exact opposites. The current-frame
			// object shows only when this is the current frame and it is also the player's turn.
			defaultFrameObject.SetActive((isCurrentFrame && isTurn) ? false : true);
		}

		if (currentFrameObject != null)
		{
			currentFrameObject.SetActive((isCurrentFrame && isTurn) ? true : false);
		}

		// With no frame data, only the colour and highlight change. Roll labels and the score keep
		// whatever they showed before.
		if (frameInfo == null)
		{
			return;
		}

		for (int i = 0; i < frameCount; i++)
		{
			var roundInfos = frameInfo.RoundInfos;
			// Slots beyond the rolls made so far are cleared. For example, with 3 slots and 1
			// roll, slots 1 and 2 are blanked.
			if (roundInfos.Count <= i)
			{
				labelPinFallCounts[i].text = string.Empty;
				strikes[i].SetActive(false);
				spares[i].SetActive(false);
				continue;
			}

			// A strike takes precedence over a spare, and both marks replace the numeric count.
			if (roundInfos[i].isStrike == true)
			{
				strikes[i].SetActive(true);
				spares[i].SetActive(false);
				labelPinFallCounts[i].text = string.Empty;
			}
			else if (roundInfos[i].isSpare == true)
			{
				strikes[i].SetActive(false);
				spares[i].SetActive(true);
				labelPinFallCounts[i].text = string.Empty;
			}
			else
			{
				strikes[i].SetActive(false);
				spares[i].SetActive(false);
				labelPinFallCounts[i].text = roundInfos[i].pinFallCount.ToString();
			}
		}

		// The clip plays every time Play runs on a complete frame, not only the first time.
		if (frameInfo.IsScoreComplete == true)
		{
			labelScore.text = score.ToString();

			if (null != scoreCompleteAudioClip)
			{
				AudioManager.Instance.PlayAudioClip(scoreCompleteAudioClip, AudioType.Effect);
			}
		}
		else
		{
			labelScore.text = string.Empty;
		}
	}
}
