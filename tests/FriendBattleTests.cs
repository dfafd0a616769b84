using UnityEngine;
using Xunit;

public class FriendBattleTests
{
	// A returning player at the main menu with one in-game friend, Kim (an automatic player on the server).
	static string WithFriend(TestGame game, out string friend)
	{
		string kim = friend = game.web.CreateAccount();
		game.web.WithAccount(kim, a => { a.NickName = "Kim"; a.Level = 4; });
		game.gameServer.PlayerOf(kim);
		return game.ToMainMenu(a => game.gameServer.PlayerOf(a.Uid).friends[kim] = new StandIn.GameServer.Friendship { accepted = true });
	}

	[Fact]
	public void ChallengingAFriendFromTheMainMenuPlaysTheMatchAgainstThem()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string friend;
			string uid = WithFriend(game, out friend);
			PanelMainMenuFriendsPicture pictures = TestGame.MainMenu.GetComponentInChildren<PanelMainMenuFriendsPicture>();
			Assert.True(game.RunUntil(() => pictures.uiGrid.GetComponentsInChildren<PanelMainMenuFriendsPictureSlot>().Length == 1, 100), "the friend's picture");
			Assert.True(UICamera.Click(pictures.uiGrid.GetComponentsInChildren<PanelMainMenuFriendsPictureSlot>()[0].btnFriend));
			MatchTests.SelectStage(game, 2);

			Assert.Equal(CommonDefine.GameMode.PlayWithFriends, GameManager.Instance.CurrentGameMode);
			Assert.Equal("Kim", MatchTests.Rival.Name);
			Assert.Equal(friend, MatchTests.Rival.UID);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			Assert.True(BowlingGameSystem.Instance.IsLastWin);
			// 3000 chips, less the 500 entry fee, plus 900 for the win and 300 for the first-win
			// achievement.
			Assert.Equal(3000 - 500 + 900 + 300, AccountManager.Instance.Chip);

			// The win shared on Facebook (the host's page signed the player in): posted, the share's reward paid.
			PanelResult result = PrefabManager.Instance.panelResult;
			// The share's reward of 500 is awaited on its own after the button hides, not checked
			// at the moment of the click.
			Assert.True(game.RunUntil(() => result.btnFBShare.activeInHierarchy, 300), "the share button" + TestGame.Errors());
			Assert.True(UICamera.Click(result.btnFBShare));
			Assert.True(game.RunUntil(() => !result.btnFBShare.activeSelf, 100), "the share posted" + TestGame.Errors());
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 3000 - 500 + 900 + 300 + 500, 300), "the share's reward" + TestGame.Errors());
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void AFriendsChallengeCanBeDeclinedThenAccepted()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string friend;
			string uid = WithFriend(game, out friend);
			PanelChallengeAccept challenge = PrefabManager.Instance.panelChallengeAccept;

			// The challenge is for stage 3; the first popup is clicked once ChallengeUI reports it
			// open, the second only once its animation has stopped.
			game.gameServer.Challenge(friend, uid, 3);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == challenge && ChallengeUI.Instance.IsOpen, 300), "the challenge popup" + TestGame.Errors());
			Assert.True(UICamera.Click(challenge.btnDecline));
			// The refusal is confirmed on the server side: the player's challenger is cleared.
			Assert.True(game.RunUntil(() => game.gameServer.PlayerOf(uid).challenger == null, 300), "the refusal sent");
			Assert.False(ChallengeUI.Instance.IsOpen);
			Assert.Equal(CommonDefine.Phase.Mainmenu, TestGame.Phase);

			game.gameServer.Challenge(friend, uid, 3);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == challenge && challenge.IsStopAnimation, 300), "the challenge popup again" + TestGame.Errors());
			Assert.True(UICamera.Click(challenge.btnAccept));
			game.RunToPhase(CommonDefine.Phase.Game);
			Assert.Equal("Kim", MatchTests.Rival.Name);
			Assert.Equal(3, StageManager.Instance.CurrentStageId);
			// Accepting the stage 3 challenge takes its 2500 entry fee from the 3000 chips.
			Assert.Equal(3000 - 2500, AccountManager.Instance.Chip);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
