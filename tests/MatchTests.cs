using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	// The main menu's one-on-one button, then the stage's card: the match starts against an automatic opponent.
	public static void StartOneOnOne(TestGame game, int stageId)
	{
		Assert.True(UICamera.Click(TestGame.MainMenu.btnOneOnOne));
		PanelStageSelect stages = PrefabManager.Instance.panelStageSelect;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == stages), "the stage select" + TestGame.Errors());
		PanelStageSelectStageSlot card = stages.uiGrid.GetComponentsInChildren<PanelStageSelectStageSlot>().First(s => s.GetStageInfo().id == stageId);
		Assert.True(UICamera.Click(card.btnSelectStage));
		game.RunToPhase(CommonDefine.Phase.Game);
	}

	static BowlingPlayer Me { get { return BowlingPlayerManager.Instance.AllPlayers.First(p => p.IsMine); } }
	static BowlingPlayer Rival { get { return BowlingPlayerManager.Instance.AllPlayers.First(p => !p.IsMine); } }

	[Fact]
	public void OneOnOneMatchFromTheMainMenuToTheResult()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Chip = 3000);
			StartOneOnOne(game, 2);
			Assert.True(Rival.IsAutoPlayer);
			Assert.Equal(2500, AccountManager.Instance.Chip);

			// Five frames: strikes, and three in the last.
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);

			Assert.Equal(150, Me.ScoreBoard.TotalScore);
			Assert.Equal(5, Rival.ScoreBoard.CurrentFrame);
			bool won = Me.ScoreBoard.TotalScore > Rival.ScoreBoard.TotalScore;
			Assert.Equal(won, BowlingGameSystem.Instance.IsLastWin);
			Assert.Equal(won, PrefabManager.Instance.panelWin.gameObject.activeSelf);
			long chip = 2500 + (won ? 900 : 0);
			Assert.Equal(chip, AccountManager.Instance.Chip);
			game.web.WithAccount(uid, a => Assert.Equal(chip, a.Chip));
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
