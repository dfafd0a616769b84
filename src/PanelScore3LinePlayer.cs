/*
 * Shows one player's name, profile picture, a sliding window of up to five score frames plus a
 * separate final-frame view, and an animated total. Init rebuilds the frame objects from the
 * templates for a player. Play, called on each opening, fills the window around the current frame,
 * and Update swaps in the profile texture once the player has one. Init must run before the first
 * Update, which reads the player.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelScore3LinePlayer : MonoBehaviour
{
	// 점수 올라가는 효과 애니메이션.
	private const int viewFrameCountMax = 5;
	private const float scoreAnimTime = 1f;
	
	// UI
    public UITexture texProfile;
    public UIGrid uiGrid;
	public GameObject originalScoreFrame1;
	public GameObject originalScoreFrameLast;
    
	public Animation totalScoreAnimation;
	public string defAnimationName;
	public string upAnimationName;
    public Animation totalScoreCoverAnimation;
    public string defTotalScoreCoverAnimationName;
	public string upTotalScoreCoverAnimationName;
	
	public UILabel labelTotalScore;
	public UILabel labelName;
	
    // logic
	private BowlingPlayer m_bowlingPlayer;
	private bool m_isLoadProfile;

	/// <summary>
	/// Total from the previous Play; Init resets it to 0, so the first Play with points plays the
	/// up animation.
	/// </summary>
	private int m_lastTotalScore;
	private int m_viewFrameCount;

	private List<PanelScoreFrame> m_vPanelScoreFrames = new List<PanelScoreFrame>();
	private PanelScoreFrame m_lastScoreFrame;

	void Update()
	{
		UpdateProfile();
	}
	
	private void UpdateProfile()
	{
		if (!m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null) {

            texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;

			m_isLoadProfile = true;
		}
	}
	
	public void Init(BowlingPlayer bowlingPlayer)
	{
		m_bowlingPlayer = bowlingPlayer;
		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		// clear frame
		foreach (PanelScoreFrame p in m_vPanelScoreFrames)
		{
			DestroyImmediate(p.gameObject);
		}
		
		m_vPanelScoreFrames.Clear ();

		if(m_lastScoreFrame != null)
		{
			DestroyImmediate(m_lastScoreFrame.gameObject);
		}

		m_lastScoreFrame = null;

		originalScoreFrame1.SetActive (false);
		originalScoreFrameLast.SetActive (false);

		m_viewFrameCount = Mathf.Min (bowlingPlayer.ScoreBoard.MaxFrame, viewFrameCountMax);
		
		for (int i = 0; i < m_viewFrameCount; i++) {
            m_vPanelScoreFrames.Add(MakeScoreFrame(originalScoreFrame1, string.Format("{0:000}", i)));
		}

		// The final frame has its own template and is kept outside the window list.
		m_lastScoreFrame = MakeScoreFrame (originalScoreFrameLast, string.Format ("{0:000}", 999));

		m_lastTotalScore = 0;
	}

	public void Play(int currentFrame)
	{
		// Shows the default picture until Update finds the player's texture.
		m_isLoadProfile = false;
        texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();

		foreach (PanelScoreFrame p in m_vPanelScoreFrames) {
			p.SetActive(false);
		}

		m_lastScoreFrame.SetActive (false);

		// Highlights only if this player took the last round, on that player's current frame,
		// counted from 1.
		bool isSelectCurrentFrame = BowlingGameSystem.Instance.LastRoundPlayer == m_bowlingPlayer;
		int nSelectFrame = BowlingGameSystem.Instance.LastRoundPlayer.CurrentFrame;

		BowlingScoreBoard scoreBoard = m_bowlingPlayer.ScoreBoard;
		
		BowlingScoreBoard.FrameInfo[] fit = scoreBoard.FrameInfos;

		// Window of m_viewFrameCount frames ending at the current frame, never before frame 1.
		// Example with five views: current frame 3 shows frames 1 to 5, and current frame 8 shows
		// 4 to 8.
		int endFrame = Mathf.Max (currentFrame, m_viewFrameCount);
		int startFrame = endFrame - m_viewFrameCount;

		int accScore = 0;

		// Sums the frames left of the window so each shown frame displays the running total.
		for (int k = 0; k < startFrame; k++) {
			if (k < fit.Length) {
				accScore += fit [k].Score;
			} else {
				break;
			}
		}

		for (int k = startFrame; k < endFrame; k++) {
			
			PanelScoreFrame psf;
			// The game's last frame uses the final-frame view, and the regular slot at that
			// position stays hidden.
			if (k == scoreBoard.MaxFrame - 1) 
			{
				psf = m_lastScoreFrame;
			}
			else 
			{
				psf = m_vPanelScoreFrames [k - startFrame];
			}
			
			psf.Init (k + 1);
			
			// Frames not yet in FrameInfos are shown empty.
			if (k < fit.Length) {
				accScore += fit [k].Score;
				psf.Play (isSelectCurrentFrame, k + 1 == nSelectFrame, accScore, fit [k]);
			} else {
				psf.Play (isSelectCurrentFrame, k + 1 == nSelectFrame, 0, null);
			}
			
			psf.SetActive (true);
		}

		int totalScore = scoreBoard.TotalScore;
		UpdateTotalScore (m_lastTotalScore, totalScore);
		m_lastTotalScore = totalScore;

		uiGrid.Reposition();
	}
	
	private PanelScoreFrame MakeScoreFrame(GameObject original, string name)
	{
		GameObject o = (GameObject)Instantiate (original);
		
		Utility.SetParentSaveChildLocalTranform (uiGrid.transform, o.transform);
		o.name = name;
		return o.GetComponent<PanelScoreFrame> ();
	}

	private void UpdateTotalScore(int start, int end)
	{
		// Plays the up animations when the total changed since the last Play, and the default ones
		// otherwise.
		totalScoreAnimation.Play( start != end ? upAnimationName : defAnimationName);
		totalScoreCoverAnimation.Play(start != end ? upTotalScoreCoverAnimationName : defTotalScoreCoverAnimationName);
		labelTotalScore.text = end.ToString();
	}
}
