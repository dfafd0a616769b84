/*
 * Plays one-on-one matches against an automatic opponent through the real menus and checks turns,
 * scores, chip fees and rewards, the frames uploaded to the game server, leaving early, and the
 * replay of the rival's recorded round. StartOneOnOne and SelectStage are shared with the other
 * test classes; Me and Rival tell the two players apart by IsMine.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	// The main menu's one-on-one button, then the stage's card: the match starts against an automatic opponent.
	public static void StartOneOnOne(TestGame game, int stageId)
	{
		Assert.True(UICamera.Click(TestGame.MainMenu.btnOneOnOne));
		SelectStage(game, stageId);
	}

	// The stage's card on the stage select: the match starts.
	public static void SelectStage(TestGame game, int stageId)
	{
		PanelStageSelect stages = PrefabManager.Instance.panelStageSelect;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == stages), "the stage select" + TestGame.Errors());
		// First throws if no card on the grid has this stage id.
		PanelStageSelectStageSlot card = stages.uiGrid.GetComponentsInChildren<PanelStageSelectStageSlot>().First(s => s.GetStageInfo().id == stageId);
		Assert.True(UICamera.Click(card.btnSelectStage));
		game.RunToPhase(CommonDefine.Phase.Game);
	}

	/// <summary>
	/// Each throws if no player matches, so they can only be read once a match has players.
	/// </summary>
	public static BowlingPlayer Me { get { return BowlingPlayerManager.Instance.AllPlayers.First(p => p.IsMine); } }
	public static BowlingPlayer Rival { get { return BowlingPlayerManager.Instance.AllPlayers.First(p => !p.IsMine); } }

	[Fact]
	public void OneOnOneMatchFromTheMainMenuToTheResult()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Chip = 3000);
			StartOneOnOne(game, 2);
			Assert.True(Rival.IsAutoPlayer);
			// Stage 2 costs 500 chips to enter: 3000 falls to 2500 as the match starts.
			Assert.Equal(2500, AccountManager.Instance.Chip);

			// Five frames: strikes, and three in the last.
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);

			// Stage 2 has five frames, so seven strikes are four in frames one to four plus three
			// in the last; each frame scores 30, and 5 × 30 = 150.
			Assert.Equal(150, Me.ScoreBoard.TotalScore);
			Assert.Equal(5, Rival.ScoreBoard.CurrentFrame);
			// The rival's result is not fixed, so the win is read from the two scores and the
			// other checks follow it.
			bool won = Me.ScoreBoard.TotalScore > Rival.ScoreBoard.TotalScore;
			Assert.Equal(won, BowlingGameSystem.Instance.IsLastWin);
			Assert.Equal(won, PrefabManager.Instance.panelWin.gameObject.activeSelf);
			// A first win also completes the first-win achievement (300 chips).
			long chip = 2500 + (won ? 900 + 300 : 0);
			Assert.Equal(chip, AccountManager.Instance.Chip);
			game.web.WithAccount(uid, a => Assert.Equal(chip, a.Chip));
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void TheTurnStaysWithThePlayerUntilHisFrameIsComplete()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			StartOneOnOne(game, 2);
			// Felling pins 1, 2 and 3 leaves 7 standing and the turn stays with the player, at
			// frame 1, round 1, while the rival is still at frame 0.
			Play.Throw(game, 1, 2, 3);
			Play.WaitMyTurn(game);
			Assert.Equal(7, Play.Rack.Count(p => p.IsEnable));
			Assert.Equal(1, Me.CurrentFrame);
			Assert.Equal(1, Me.CurrentRound);
			Assert.Equal(0, Rival.CurrentFrame);

			// Pin 4 on the second throw closes the frame at 4 points, and the rack is reset to 10
			// for the rival.
			Play.Throw(game, 4);
			Assert.True(game.RunUntil(() => Play.Current == Rival, 30), "the rival's turn");
			Assert.Equal(1, Rival.CurrentFrame);
			Assert.Equal(10, Play.Rack.Count(p => p.IsEnable));
			Assert.Equal(4, Me.ScoreBoard.TotalScore);

			Play.WaitMyTurn(game);
			Assert.True(Rival.ScoreBoard.FrameInfos[0].IsFrameComplete);
			Assert.Equal(2, Me.CurrentFrame);
			Play.Strike(game);
			Assert.True(game.RunUntil(() => Play.Current == Rival, 30), "the rival's turn after a strike");
			Assert.Equal(2, Rival.CurrentFrame);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void ARematchPaysTheEntryFeeAgain()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu(a => a.Level = 5);
			StartOneOnOne(game, 2);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			// 3000 − 500 + 900 + 300 = 3700 after the strike game; the rematch takes the 500 fee
			// again, giving 3200, and starts from frame 1 with no score.
			Assert.Equal(3700, AccountManager.Instance.Chip);
			PanelResult result = PrefabManager.Instance.panelResult;
			Assert.True(game.RunUntil(() => result.IsStopAnimation && result.btnRematch.activeInHierarchy), "the rematch button" + TestGame.Errors());

			Assert.True(UICamera.Click(result.btnRematch));
			game.RunToPhase(CommonDefine.Phase.Game);
			Assert.Equal(3200, AccountManager.Instance.Chip);
			Assert.Equal(1, Me.CurrentFrame);
			Assert.Equal(0, Me.ScoreBoard.TotalScore);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void AGameInTheGutterLosesTheFeeItsFramesAreUploadedAndLeavingReturnsToTheMenu()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => { a.Chip = 30000; a.Level = 5; });
			StartOneOnOne(game, 3);
			// Stage 3 plays seven frames of two throws each, hence 14 gutters; its entry fee is
			// 2500.
			for (int throws = 0; throws < 14; throws++) Play.Gutter(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);

			Assert.Equal(0, Me.ScoreBoard.TotalScore);
			Assert.True(BowlingGameSystem.Instance.IsLastLose);
			Assert.Equal(30000 - 2500, AccountManager.Instance.Chip);
			game.web.WithAccount(uid, a => Assert.Equal(30000 - 2500, a.Chip));

			// The trick shot frames (seven, uploaded five to a message) as the server keeps them.
			List<string> uploads = game.gameServer.PlayerOf(uid).frameInfos;
			// Seven frames, five to a message, make two uploads; the first round of the first
			// uploaded frame is flagged as a gutter.
			Assert.Equal(2, uploads.Count);
			Dictionary<string, object> frames = (Dictionary<string, object>)MiniJSON.Json.Deserialize(uploads[0]);
			Dictionary<string, object> frame = (Dictionary<string, object>)((List<object>)frames["frames"])[0];
			Dictionary<string, object> round = (Dictionary<string, object>)((List<object>)frame["rounds"])[0];
			Assert.Equal(true, round["isgutter"]);
			// The ball path is carried as Base64 in the JSON; its last point's z must be below
			// StandardLane.HeadPin.
			List<BowlingPlayRecorder.BallPathData> path = BowlingPlayRecorder.BallPathDataDeserialize(false, System.Convert.FromBase64String((string)round["ballpath"]));
			Assert.True(path[path.Count - 1].posz < StandIn.StandardLane.HeadPin, "the ball's path runs down the lane");

			Assert.True(game.RunUntil(() => PrefabManager.Instance.panelBtnBack.btnBack.activeInHierarchy), "the back button");
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBtnBack.btnBack));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			// Going back also clears the lane state on the client and the player's lane on the
			// server.
			Assert.Equal(SelroTo.LaneState.None, SelroTo.Instance.CurrentLaneState);
			Assert.Null(game.gameServer.PlayerOf(uid).lane);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void LeavingAMatchUnderWayForfeitsIt()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu(a => a.Level = 5);
			StartOneOnOne(game, 2);
			Play.Throw(game, 1, 2);
			// Leaving takes two confirmations, first the pause popup and then its warning; the
			// forfeit counts as a loss.
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBtn.btnBack));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PrefabManager.Instance.panelPopupPause, 100), "the pause popup");
			Assert.True(UICamera.Click(PrefabManager.Instance.panelPopupPause.btnLeaveGame));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PrefabManager.Instance.panelPopupPauseWarning, 100), "the warning");
			Assert.True(UICamera.Click(PrefabManager.Instance.panelPopupPauseWarning.btnLeaveGame));
			game.RunToPhase(CommonDefine.Phase.GameResult, 300);

			Assert.True(BowlingGameSystem.Instance.IsLastLose);
			// Only the 500 entry fee is lost; the result screen offers a new match and hides the
			// rematch button.
			Assert.Equal(2500, AccountManager.Instance.Chip);
			Assert.True(game.RunUntil(() => PrefabManager.Instance.panelResult.btnFindRegame.activeInHierarchy, 300), "a new match offered");
			Assert.False(PrefabManager.Instance.panelResult.btnRematch.activeSelf);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void TheOpponentsRecordedRoundPlaysOnTheLaneBeforeItCounts()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			StartOneOnOne(game, 2);
			Play.Strike(game);
			Assert.True(game.RunUntil(() => Play.Current == Rival, 30), "the rival's turn");
			// toppled and furthest are sampled each step until the rival's round count rises, so
			// they hold the lane's state just before the result is recorded.
			int toppled = 0;
			float furthest = 0f;
			Assert.True(game.RunUntil(() =>
			{
				if (Rival.CurrentRound > 0) return true;
				// A pin counts as toppled when its up axis leans further from world up than its
				// fallAngle.
				toppled = Play.Rack.Count(p => p.IsEnable && Vector3.Angle(Vector3.up, p.transform.up) > p.fallAngle);
				// furthest starts at 0 and keeps the smallest z, so it only changes once the ball
				// rolls toward negative z, down the lane.
				furthest = Mathf.Min(furthest, PrefabManager.Instance.bowlingBall.transform.position.z);
				return false;
			}, 600), "the rival's result");

			Assert.True(furthest < StandIn.StandardLane.HeadPin, "the rival's ball rolled past the pins");
			Assert.True(toppled > 0);
			// The pins seen toppled on the lane must match the count the score board records for
			// the rival.
			Assert.Equal(Rival.ScoreBoard.CurrentFrameInfo.LastPinFallCount, toppled);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
