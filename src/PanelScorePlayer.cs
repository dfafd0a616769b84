/*
 * Shows one player's row on the scoreboard. Play resets the profile image to a default, rebuilds
 * one frame cell per frame of the player's board, and feeds each cell a running score total.
 * Update keeps polling until the player's profile texture becomes available and then swaps it in
 * once. Frame cells are cloned from two hidden templates, a regular frame and a last frame, into a
 * grid. The grid's position is chosen by frame count.
 */
using System.Collections.Generic;
using UnityEngine;


public class PanelScorePlayer : MonoBehaviourObject
{
	public UITexture texProfile;
	public UILabel labelName;

	public UIGrid uiGrid;
	public GameObject originalScoreFrame1;
	public GameObject originalScoreFrameLast;

	public Vector3 gridPosition5Frame;
	public Vector3 gridPosition7Frame;
	public Vector3 gridPosition10Frame;

	/// <summary>
	/// Set once the real profile texture has been applied, which stops further polling; Play clears
	/// it.
	/// </summary>
	bool m_isLoadProfile = false;
	BowlingPlayer m_bowlingPlayer = null;
	/// <summary>
	/// Cells created by Init, in frame order; index i holds frame i+1.
	/// </summary>
	List<PanelScoreFrame> m_vPanelScoreFrames = null;


	void Update()
	{
		UpdateProfile();
	}

	void UpdateProfile()
	{
		if (m_bowlingPlayer == null)
		{
			return;
		}

		if (m_isLoadProfile == false)
		{
			if (m_bowlingPlayer.ProfileTexture != null)
			{
				texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
				m_isLoadProfile = true;
			}
		}
	}

	/// <summary>
	/// Destroys any cells from a previous Play, then builds maxFrame new ones. For 10 frames that
	/// is 9 regular cells plus 1 last-frame cell.
	/// </summary>
	void Init(int maxFrame)
	{
		// Templates stay hidden; only the clones are shown.
		originalScoreFrame1.SetActive(false);
		originalScoreFrameLast.SetActive(false);

		if (m_vPanelScoreFrames == null)
		{
			m_vPanelScoreFrames = new List<PanelScoreFrame>();
		}
		else
		{
			foreach (var panel in m_vPanelScoreFrames)
			{
				DestroyImmediate(panel.gameObject);
			}

			m_vPanelScoreFrames.Clear();
		}

		for (int i = 0; i < maxFrame - 1; i++)
		{
			AddScoreFrame(i + 1, originalScoreFrame1);
		}

		AddScoreFrame(maxFrame, originalScoreFrameLast);

		uiGrid.repositionNow = true;

		// Cells are initialised in list order, which matches frame order because they were added
		// sequentially.
		for (int i = 0; i < maxFrame; i++)
		{
			m_vPanelScoreFrames[i].Init(i + 1);
		}

		// Frame counts other than 5 or 7 fall back to the 10-frame position.
		if (maxFrame == 5)
		{
			uiGrid.transform.localPosition = gridPosition5Frame;
		}
		else if (maxFrame == 7)
		{
			uiGrid.transform.localPosition = gridPosition7Frame;
		}
		else
		{
			uiGrid.transform.localPosition = gridPosition10Frame;
		}
	}

	void AddScoreFrame(int frame, GameObject originalObject)
	{
		// Clones the template and records its PanelScoreFrame.
		GameObject obj = (GameObject)Instantiate(originalObject);

		m_vPanelScoreFrames.Add(obj.GetComponent<PanelScoreFrame>());

		// Reparenting keeps the world transform, so the template's local values are saved here and
		// restored after the parent changes.
		Vector3 pos = obj.transform.localPosition;
		Quaternion rot = obj.transform.localRotation;
		Vector3 scale = obj.transform.localScale;

		obj.SetActive(true);
		obj.transform.parent = uiGrid.transform;
		obj.transform.localPosition = pos;
		obj.transform.localRotation = rot;
		obj.transform.localScale = scale;

		// Three-digit zero-padded names, for example frame 7 becomes "007".
		obj.name = string.Format("{0:000}", frame);
	}

	public void Play(BowlingPlayer bowlingPlayer)
	{
		m_isLoadProfile = false;
		texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();
		m_bowlingPlayer = bowlingPlayer;

		Init(bowlingPlayer.ScoreBoard.MaxFrame);

		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		var scoreBoard = bowlingPlayer.ScoreBoard;
		var frameInfos = scoreBoard.FrameInfos;
		int cnt = frameInfos.Length;
		// Running total of the frame scores. For example, frames scoring 10 then 8 display 10 and
		// 18.
		int score = 0;
		for (int i = 0; i < scoreBoard.MaxFrame; i++)
		{
			if (i < cnt)
			{
				score += frameInfos[i].Score;
				m_vPanelScoreFrames[i].Play(false, false, score, frameInfos[i]);
			}
			else
			{
				m_vPanelScoreFrames[i].Play(false, false, 0, null);
			}
		}

		SetActive(true);
	}
}
