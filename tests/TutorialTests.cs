/*
 * Plays a new player's first match, which is the tutorial, and then the start of their second.
 * Both go through the game's real phases from a fresh boot. Along the way they check the
 * tutorial's panels and hints and the play counters kept in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	[Fact]
	public void ANewPlayersFirstMatchIsTheTutorialAndItsCountersAreKeptInThePrefs()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame())
		{
			// A booted new player goes straight into a match, with no stop at the main menu.
			game.RunToPhase(CommonDefine.Phase.Game);
			Assert.Equal(ShardConfigInfo.Instance.BeginnerStageID, StageManager.Instance.CurrentStageId);
			Assert.Equal(1, PlayerPrefs.GetInt("AllGamePlayCount"));
			Play.WaitMyTurn(game);
			PanelGameTop top = (PanelGameTop)PrefabManager.Instance.panelGameTop;
			Assert.True(top.m_ObjTutorialHand.activeSelf);
			Assert.False(top.btnChangeBall.activeSelf);
			// During the tutorial, the ball change button and every item button are hidden.
			Assert.True(top.panelGameTopItemBtn.All(i => !i.gameObject.activeSelf));

			// The playing tutorial shows on each of the first three frames' rolls.
			for (int throws = 0; throws < 7; throws++)
			{
				Play.Strike(game);
				// The playing tutorial panel is checked only after the first strike.
				if (throws == 0) Assert.True(PrefabManager.Instance.panelPlayingTutorial.gameObject.activeSelf);
			}
			// "tc" counts the tutorial's frames and ends at 3.
			Assert.Equal(3, PlayerPrefs.GetInt("tc"));
			game.RunToPhase(CommonDefine.Phase.GameResult);

			// The first result offers only leaving (and the first level up is shown).
			PanelResult result = PrefabManager.Instance.panelResult;
			// The level up popup covers the result. It is closed with its BtnOk child, and the
			// popup level must drop back to 0 before the result's buttons are checked or clicked.
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PrefabManager.Instance.panelLevelUp, 300), "the level up" + TestGame.Errors());
			Assert.True(UICamera.Click(PrefabManager.Instance.panelLevelUp.transform.Find("BtnOk").gameObject));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentLevel == 0, 100));
			Assert.False(result.btnRematch.activeSelf);
			Assert.True(UICamera.Click(result.btnLeave));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == TestGame.MainMenu, 500), "the main menu" + TestGame.Errors());
			Assert.True(TestGame.MainMenu.panelMainMenuTutorial.gameObject.activeSelf);

			Assert.True(AccountManager.Instance.IsNewInstaller);
			// The count is still 1 after the match: leaving the result does not add to it.
			Assert.Equal(1, PlayerPrefs.GetInt("AllGamePlayCount"));
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	// The second match of a new player shows the tutorial's first hint (the player's own profile) and plays.
	[Fact]
	public void ANewPlayersSecondMatchShowsItsFirstHintAndPlays()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame())
		{
			game.RunToPhase(CommonDefine.Phase.Game);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PrefabManager.Instance.panelLevelUp, 300), "the level up" + TestGame.Errors());
			Assert.True(UICamera.Click(PrefabManager.Instance.panelLevelUp.transform.Find("BtnOk").gameObject));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentLevel == 0, 100));
			Assert.True(UICamera.Click(PrefabManager.Instance.panelResult.btnLeave));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == TestGame.MainMenu, 500), "the main menu" + TestGame.Errors());

			long chip = AccountManager.Instance.Chip;
			// The second match is started from the main menu with the beginner stage. It costs
			// chips and raises the play count to 2.
			MatchTests.StartOneOnOne(game, ShardConfigInfo.Instance.BeginnerStageID);
			Assert.Equal(2, PlayerPrefs.GetInt("AllGamePlayCount"));
			Assert.True(AccountManager.Instance.Chip < chip);
			Play.WaitMyTurn(game);
			PanelGameTopTutorial hints = ((PanelGameTop)PrefabManager.Instance.panelGameTop).panelGameTopTutorial;
			Assert.True(hints.frameTutorialObject[(int)PanelGameTopTutorial.Type.MyProfile].activeSelf);
			Play.Strike(game);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
