/*
 * Starts the game from scratch in three ways: a returning player whose web account was set up
 * beforehand, a new player booted with nothing stored, and a start with the web server stopped.
 * Each checks where the start ends up and what the client holds afterwards.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void ReturningPlayerReachesMainMenuWithWhatTheServersSent()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => { a.Level = 7; a.Chip = 54321; a.Cash = 99; });

			Assert.Equal(uid, AccountManager.Instance.UID);
			Assert.Equal(7, AccountManager.Instance.Level);
			Assert.Equal(54321, AccountManager.Instance.Chip);
			Assert.Equal(99, AccountManager.Instance.Cash);
			Assert.Equal(SelroTo.NetState.Login, SelroTo.Instance.CurrentNetState);

			// The host's canvas page signed the player in as its settings say: the main menu offers the friends
			// and the mini-games.
			Assert.Equal(CanvasPage.FacebookId, AccountManager.Instance.FacebookID);
			Assert.True(TestGame.MainMenu.btnPlayWithFriends.activeSelf);
			Assert.True(UICamera.Click(TestGame.MainMenu.btnMiniGame));
			// The mini-games check is shared with MinigameTests and runs against this same game.
			MinigameTests.MiniGamesMenuShows(game);
		}
	}

	[Fact]
	public void NewPlayerIsRegisteredAndSentToTheBeginnerStage()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame())
		{
			game.RunToPhase(CommonDefine.Phase.GameReady);

			// WithAccount answering true shows that the web server stores an account under the uid
			// the client registered.
			Assert.True(game.web.WithAccount(AccountManager.Instance.UID, a => { }));
			Assert.Equal(ShardConfigInfo.Instance.BeginnerStageID, StageManager.Instance.CurrentStageId);
		}
	}

	[Fact]
	public void WithoutTheWebServerTheNoNetworkPopupOffersOfflinePlay()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.web.Stop();
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Title);
			// The failure popup appears while the game is at its title, because the web server
			// cannot be reached.
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail), "a popup" + TestGame.Errors());
			PanelPopupFail popup = PopupUI.Instance.panelPopupFail;
			Assert.True(popup.objNoNetwork.activeSelf);

			Assert.True(UICamera.Click(popup.btnPlayOffline));
			game.RunToPhase(CommonDefine.Phase.OfflineGameReady);
		}
	}
}
