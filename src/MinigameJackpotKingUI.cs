/*
 * Thin overlay controller for the jackpot minigame. It always uses the shared top panel and
 * forwards round, roll, ball and question-box events to it. Play stops the top panel before
 * showing and starting it, and Stop stops it, hides it and closes the intro at once.
 */
using UnityEngine;

public class MinigameJackpotKingUI : MonoBehaviourObject {

	public Camera uiCamera; 
	public LayerMask uiLayerMask;
	
	
	public PanelGameTopBase panelGameTop { get { return PrefabManager.Instance.panelGameTop; } }
	public PanelPlayingTutorial panelPlayingTutorial { get { return PrefabManager.Instance.panelPlayingTutorial; } }
	public PanelJackpotIntro panelJackpoKingIntro { get { return PrefabManager.Instance.panelJackpoKingIntro; } }
	
	void Awake() {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// There is no button panel or rival-turn loop here.
	/// </summary>
	public void Play() {
		panelGameTop.StopGame();
		
		UIPopupPanelManager.Play(panelGameTop);
		
		panelGameTop.PlayGame();
		
	}
	
	public void Stop() {
		panelGameTop.StopGame();
		
		panelGameTop.Out();
		
	
		panelJackpoKingIntro.OutNow();
		
		base.StopAllCoroutines();
	}
	
	public void PlayRound() {
		panelGameTop.PlayRound();
	}
	public void RollBall() {
		panelGameTop.RollBall();
	}
	public void ProcessedBall() {
		panelGameTop.ProcessedBall();
	}
	
	public void PlaySingleGameStart() {
		panelJackpoKingIntro.Play();
	}
	
	public void PlayQuestionBox(QuestionBoxInfo info) {
		panelGameTop.PlayQuestionBoxItem(info);
	}
	
	public void StopQuestionBox() {
		panelGameTop.StopQuestionBoxItem();
	}
}
