/*
 * Intro popup for single and offline play. Play shows the panel, plays the open sound and, in
 * either of those two modes, fills in the current challenge's stage number and its weekly high
 * score. It then calls Out, and OnOut is overridden to add no action.
 */
using UnityEngine;

public class PanelSingleIntro : UIPopupPanel
{	
	public AudioClip openAudioClip;

	public UILabel m_LBStage;
	public UILabel m_LBStageDesc;

#region UIPopup Panel

	public void Play()
	{
		gameObject.SetActive(true);
		
		AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
		
		// Both mode branches fill the labels the same way; other modes leave the labels from the
		// last Play.
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
		{
			m_LBStage.text = Localization.instance.Get("PanelSingleIntro_StageNum", GameManager.Instance.CurChallengeID);
			
			int nHighestScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
			
			m_LBStageDesc.text = Localization.instance.Get("PanelSingleIntro_StageDesc", nHighestScore);
		}
		else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            m_LBStage.text = Localization.instance.Get("PanelSingleIntro_StageNum", GameManager.Instance.CurChallengeID);
            int nHighestScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);

            m_LBStageDesc.text = Localization.instance.Get("PanelSingleIntro_StageDesc", nHighestScore);
        }
		
		Out();
	}	

	protected override void OnOut()
	{
	}

#endregion
}
