using System.Linq;
using UnityEngine;
using Xunit;

public class SingleTests
{
	[Fact]
	public void OfflinePracticeFromTheNoNetworkPopup()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.web.Stop();
			game.game.Stop();
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Title);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail), "a popup" + TestGame.Errors());
			Assert.True(UICamera.Click(PopupUI.Instance.panelPopupFail.btnPlayOffline));
			game.RunToPhase(CommonDefine.Phase.OfflineGame);
			for (int frame = 0; frame < 5; frame++) Play.Frame(game, new[] { 1, 2, 3, 4, 5 }, new[] { 6, 7 });
			game.RunToPhase(CommonDefine.Phase.OfflineGameResult);
			System.Console.WriteLine("score " + BowlingGameSystem.Instance.LastMyScore + " " + PrefabManager.Instance.panelPopupSingleClear._activeSelf + TestGame.Errors());
		}
	}
}
public class WeeklyExplore
{
	[Fact]
	public void Weekly()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			Assert.True(UICamera.Click(TestGame.MainMenu.btnWeeklyChallenge));
			PanelSingleMap map = PrefabManager.Instance.panelSingleMain;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == map), "map" + TestGame.Errors());
			System.Console.WriteLine("challenges " + WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo.Count + " stamina " + AccountManager.Instance.Stamina + TestGame.Errors());
			Assert.True(UICamera.Click(map.m_arrStage[0].gameObject));
			game.RunToPhase(CommonDefine.Phase.SingleGame);
			System.Console.WriteLine("stamina " + AccountManager.Instance.Stamina + TestGame.Errors());
			Play.Strike(game); Play.Strike(game);
			System.Console.WriteLine("mission " + MissionManager.Instance.CurrentMissionInfo.progress + MissionManager.Instance.CurrentMissionInfo.isClear + MissionManager.Instance.CurrentProgress);
			Play.Strike(game);
			System.Console.WriteLine("mission " + MissionManager.Instance.CurrentMissionInfo.progress + MissionManager.Instance.CurrentMissionInfo.isClear + MissionManager.Instance.CurrentProgress + " chip " + AccountManager.Instance.Chip);
			for (int frame = 0; frame < 2; frame++) Play.Frame(game, new[] { 1, 2, 3, 4, 5 }, new[] { 6, 7 });
			game.RunToPhase(CommonDefine.Phase.SingleGameResult);
			System.Console.WriteLine("score " + BowlingGameSystem.Instance.LastMyScore + " " + PrefabManager.Instance.panelPopupSingleClear._activeSelf + TestGame.Errors());
			PanelPopupSingleClear clear = PrefabManager.Instance.panelPopupSingleClear;
			Assert.True(game.RunUntil(() => clear.IsStopAnimation));
			Assert.True(UICamera.Click(clear.btnClose));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == map), "map again" + TestGame.Errors());
			System.Console.WriteLine("states " + WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count);
			Assert.True(UICamera.Click(map.m_arrStage[0].m_ObjRewardBox));
			PanelPopupSingleReward reward = PrefabManager.Instance.panelPopupSingleReward;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == reward), "reward" + TestGame.Errors());
			System.Console.WriteLine("reward " + reward.panelSingleRewardBox.m_LBCount.text + " chip " + AccountManager.Instance.Chip + TestGame.Errors());
		}
	}
}
