/*
 * Startup phase: OnInit lets the app keep running in the background, and OnEnter sets up
 * analytics, options and friend play, fixes the frame rate, stops screen sleep, starts the
 * game-center login and then changes to Title.
 */
using UnityEngine;

public class PhaseInitialize : PhaseBase
{
	protected override void OnInit()
	{
		Application.runInBackground = true;
	}

	protected override void OnEnter()
	{
		Init();
	}

	protected override void OnLeave()
	{

	}

	private void Init()
	{
		AchievementUI.Instance.CanShowBanner(false);
		AchievementUI.Instance.CanShowPopup(false);

		AnalyticsManager.Instance.Init();
       
        Application.targetFrameRate = 50;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		OptionManager.Instance.Init();
        PlayWithFriendManager.Instance.Init();

		GameCenterManager.Instance.Login();

		// The phase change comes right after Login; nothing here waits for its result.
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}

	private void FacebookInitComplete()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}

}
