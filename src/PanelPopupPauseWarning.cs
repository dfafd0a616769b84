/*
 * Pause warning whose layout depends on the game mode. Offline mode shows the offline group; any
 * other mode shows the online group, with a different message for Single play. Leave runs the
 * caller's delegate if one is set. Restart switches to offline mode, loads offline data into the
 * managers, sets fixed challenge and stage IDs and moves to the offline game-ready phase.
 */
using UnityEngine;

public class PanelPopupPauseWarning: UIPopupPanel
{
	public delegate void LeaveGameDelegate();

	public GameObject objOffLine;
	public GameObject objOnLine;

	public GameObject btnRestartGame;
	public GameObject btnLeaveGame;

	public UILabel labelMsg;
	public UILabel labelBtnMsg;
	
	private LeaveGameDelegate m_leaveGameDelegate;

	void Awake()
	{
		UIEventListener.Get(btnLeaveGame).onClick = OnClickFunction;
		UIEventListener.Get(btnRestartGame).onClick = OnClickFunction;
    }

	public void SetLeaveGameDelegate(LeaveGameDelegate leaveGameDelegate)
	{
		m_leaveGameDelegate = leaveGameDelegate;
	}

	protected override void OnIn (bool isFirstCall)
	{
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			objOffLine.SetActive(true);
			objOnLine.SetActive(false);
		}
		else
		{
			objOffLine.SetActive(false);
			objOnLine.SetActive(true);
			
			if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
			{
				labelMsg.text = Localization.instance.Get("PanelPopupPauseWarning_Single");
				// Both online cases set the same button text; only the message key differs.
				labelBtnMsg.text = Localization.instance.Get("PopupPauseWarning_LabelKeepPlaying");
			}
			else
			{
				labelMsg.text = Localization.instance.Get("PopupPauseWarning_LabelScript");
				labelBtnMsg.text = Localization.instance.Get("PopupPauseWarning_LabelKeepPlaying");
			}
		}
    }

	void OnClickFunction(GameObject go)
    {
		if(go == btnLeaveGame)
		{
			if(m_leaveGameDelegate != null)
			{
				m_leaveGameDelegate();
			}
		}
		else if(go == btnRestartGame)
		{
			OnPlayOffLineGame();
		}
    }

	void OnPlayOffLineGame()
	{
		// The mode change and the offline data loads all come before the stage index is set and
		// the phase changes.
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OffLineGame);
		AccountInfoManager.Instance.LoadDefaultProfile();
		StageInfoManager.Instance.LoadOffLine();
		EquipmentInfoManager.Instance.LoadOffLine();
		WeeklyChallengeScore.Instance.LoadOffLine();
		HurdleInfoManager.Instance.LoadOffLine();
		BowlingPinAssetManager.Instance.Init();

		// Challenge 1 and stage 18 are fixed here; the stage index is then taken from CurStageID.
		GameManager.Instance.CurChallengeID = 1;
		StageInfo[] stageInfos = StageInfoManager.Instance.GetStageInfos();
		GameManager.Instance.CurStageID = 18;
		StageManager.Instance.SetStageIndex(GameManager.Instance.CurStageID);
		
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
	}
}
