/*
 * Drives the in-game overlay for a bowling match. It picks panels from PrefabManager by game mode,
 * wires the pause and leave-game popups, and forwards rolls, items, skills and question boxes to
 * the top panel. Single and OffLineGame use a single-player top panel and skip the pause popup,
 * going straight to the leave warning. Play starts a per-frame rival-turn coroutine that only Stop
 * ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameUI : MonoBehaviourObject {

    public Camera uiCamera; 
    public LayerMask uiLayerMask;

    public AudioClip sizeUpAudioClip;
    public AudioClip rewindAudioClip;

    public PanelPopupPause panelPopupPause { get { return PrefabManager.Instance.panelPopupPause; } }
    public PanelPopupPauseWarning panelPopupPauseWarning { get { return PrefabManager.Instance.panelPopupPauseWarning; } }
	public PanelBtn panelBtn { get { return PrefabManager.Instance.panelBtn; } }
    /// <summary>
    /// Single and OffLineGame return the single-player top panel and every other mode returns the
    /// shared one, so a cast to PanelGameTopSingle holds only in those two modes.
    /// </summary>
    public PanelGameTopBase panelGameTop { get {
            if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
                GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
            {
                return PrefabManager.Instance.panelSingleGameTop;
            }
            return PrefabManager.Instance.panelGameTop; } }
    public UIPopupPanel panelRivalTurn { get { return PrefabManager.Instance.panelRivalTurn; } }
    public PanelPlayingTutorial panelPlayingTutorial { get { return PrefabManager.Instance.panelPlayingTutorial; } }
    public PanelSingleIntro panelSingleIntro { get { return PrefabManager.Instance.panelSingleIntro; } }

    void Awake() {

    }

    // Update is called once per frame
    void Update () {
        // Acts only when no popup level is open; single and offline modes open the leave warning
        // directly, other modes the pause popup.
        if (InputHelper.IsPressedBackButton && UIPopupPanelManager.CurrentLevel == 0) {
            if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
                GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
            {
                OnClickLeaveGamePausePopup();
            }
            else
            {
                OnClickPause();
            }
        }
	}

    public void SetActivePauseBtn(bool bActive) {
        panelBtn.SetActive(bActive);
    }

    /// <summary>
    /// StopGame runs first so the top panel restarts from a stopped state. Offline hides the button
    /// panel, Single sends the button to the leave warning, and other modes send it to the pause
    /// popup. Each call starts another UpdateRivalTurn loop.
    /// </summary>
    public void Play() {
        panelGameTop.StopGame();

        panelPopupPause.SetLeaveGameDelegate(OnClickLeaveGamePausePopup);
        panelPopupPauseWarning.SetLeaveGameDelegate(OnClickLeaveGameWarningPopup);
        if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            panelBtn.SetActive(false);
            UIPopupPanelManager.Play(panelGameTop);
        }
        else
        {
            panelBtn.SetActive(true);
            if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
            {
                panelBtn.SetPauseBtnClickDelegate(OnClickLeaveGamePausePopup);
            }
            else
            {
                panelBtn.SetPauseBtnClickDelegate(OnClickPause);
            }
            UIPopupPanelManager.Play(panelGameTop, panelBtn);
        }

        panelGameTop.PlayGame();

        StartCoroutine(UpdateRivalTurn());
    }

    /// <summary>
    /// StopAllCoroutines ends the endless UpdateRivalTurn loop; the rival-turn and intro panels
    /// close at once through OutNow.
    /// </summary>
    public void Stop() {
        panelGameTop.StopGame();

        panelGameTop.Out();
        panelBtn.Out();
        
        panelRivalTurn.OutNow();
        panelSingleIntro.OutNow();

        base.StopAllCoroutines();
    }

    public void PlayRound() {
        panelGameTop.PlayRound();
    }
    /// <summary>
    /// Applies only to new installers whose single jump-hurdle count is zero or less. It sets the
    /// top panel flag on the first weekly challenge preset that ShardConfigInfo marks as a jump
    /// hurdle; it never clears the flag, and the cast requires Single or OffLineGame mode.
    /// </summary>
    public void CheckSingleHurdle(int nhurdleId)
    {
        if(AccountManager.Instance.IsNewInstaller &&
            AccountManager.Instance.SingleJumpHurdleCount<=0)
        {
            List<WeeklyChallengePosInfo> weekPosList = WeeklyChallengePos.Instance.GetWeeklyChallengePos(nhurdleId);
            if(weekPosList!=null)
            {
                int nCount = weekPosList.Count;
                bool bJumpHurdle;
                for(int i=0;i<nCount;i++)
                {
                    bJumpHurdle = ShardConfigInfo.Instance.IsJumpHurdle(weekPosList[i].nObstaclePresetID.ToString());
                    if(bJumpHurdle)
                    {
                        ((PanelGameTopSingle)panelGameTop).bIsJumpHurdle = bJumpHurdle;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// SizeUp and NoGutter share the size-up clip and Rewind uses the rewind clip; any other item
    /// passes a null clip, and the top panel is told in every case.
    /// </summary>
    public void PlayItem(int itemId) {
        AudioClip audioClip = null;
        switch ((CommonDefine.InGameItem)itemId) {
            case CommonDefine.InGameItem.SizeUp:
            case CommonDefine.InGameItem.NoGutter:
                audioClip = sizeUpAudioClip;
                break;
            case CommonDefine.InGameItem.Rewind:
                audioClip = rewindAudioClip;
                break;
        }

        AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);

        panelGameTop.PlayItem(itemId);
    }

	public void PlaySkill(BowlingKingCommon.eEffectSkillType eType) 
	{
		AudioClip audioClip = null;
		switch (eType) {
		case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
		case BowlingKingCommon.eEffectSkillType.NoGutter:
		case BowlingKingCommon.eEffectSkillType.SplitBall:

			audioClip = sizeUpAudioClip;
			break;
		case BowlingKingCommon.eEffectSkillType.PlayRewind:
			audioClip = rewindAudioClip;
			break;
		}

		AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);

		panelGameTop.PlaySkill (eType);
	}
    public void RollBall() {
        panelGameTop.RollBall();
    }
    public void ProcessedBall() {
        panelGameTop.ProcessedBall();
    }

    public void PlaySingleGameStart() {
        panelSingleIntro.Play();
    }

    /// <summary>
    /// Offline mode shows the tutorial on frame 1 only. Other modes show it on the local player's
    /// turn for a new installer with at most 5 games, in frames 1 to 3, and record it; game 6 or
    /// frame 4 shows nothing.
    /// </summary>
    public void PlayPlayingTutorial() {
        if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            if(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame == 1)
            {
                panelPlayingTutorial.Play();
            }
        }
        else if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            if(AccountManager.Instance.IsNewInstaller && 
                AccountManager.Instance.AllGamePlayCount <= 5 &&
                BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame <= 3)
            {
                panelPlayingTutorial.Play();
                AccountManager.Instance.PlayTutorial();
            }
        }
    }

    public void PlayQuestionBox(QuestionBoxInfo info) {
        panelGameTop.PlayQuestionBoxItem(info);
    }

    public void StopQuestionBox() {
        panelGameTop.StopQuestionBoxItem();
    }




    private void OnClickPause() {
        UIPopupPanelManager.PlayPopup(panelPopupPause);
    }

    private void OnClickLeaveGamePausePopup() {
        UIPopupPanelManager.PlayPopup(panelPopupPauseWarning);
    }

    private void OnClickLeaveGameWarningPopup() {
        SelroTo.Instance.LeaveLane();
    }


    /// <summary>
    /// Checks once per frame, starting the frame after Play. A press shows the rival-turn panel at
    /// the touch point only on the other player's turn and only if the touch ray hits nothing on
    /// uiLayerMask.
    /// </summary>
    IEnumerator UpdateRivalTurn() {
        while (true) {
            yield return 0;

            if (InputHelper.IsPressed && 
                ! BowlingPlayerManager.Instance.CurrentPlayer.IsMine &&
                ! Physics.Raycast(uiCamera.ScreenPointToRay(InputHelper.TouchPos), float.MaxValue, uiLayerMask.value)) {
                
                Vector3 worldPos = uiCamera.ScreenToWorldPoint(InputHelper.TouchPos);

                panelRivalTurn._position = worldPos;
                panelRivalTurn.In();
            }
        }
    }

}
