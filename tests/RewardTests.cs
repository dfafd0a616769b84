/*
 * Tests the reward centre, the free chips, the league ranking, the achievements and the player's
 * profile, all from the UI. Each test sets up the server-side account through the callback passed
 * to ToMainMenu. It then clicks widgets with UICamera.Click and advances the game with Run or
 * RunUntil. Each result is checked on both sides: in the client's managers and in the server's
 * copy that game.Account(uid) returns. Restart closes and reopens the game, which shows what comes
 * back from the server and what is kept only in the client.
 */
using System;
using System.Collections.Generic;
using MelmeRen;
using UnityEngine;
using Xunit;

// The reward centre and free chips, ranking and leagues, achievements, profile and statistics.
public class RewardTests
{
	/// <summary>
	/// Builds the list from the grid's children in transform order, so the list order is the
	/// on-screen order that the ranking tests compare names and medals against. A child without the
	/// slot component gives a null entry.
	/// </summary>
	static List<PanelPopupTotalRankingSlot> Rows(UIGrid grid)
	{
		List<PanelPopupTotalRankingSlot> rows = new List<PanelPopupTotalRankingSlot>();
		foreach (Transform row in grid.transform) rows.Add(row.GetComponent<PanelPopupTotalRankingSlot>());
		return rows;
	}

	// ---- reward centre and free chips ----

	[Fact]
	public void CollectButtonPaysTheCollectingReward()
	{
		// Every test opens with this guard: when RanElsewhere answers true, the test returns at
		// once and passes without building a game.
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// Setting NextCollect one minute in the past makes the collect already due when the
			// main menu appears.
			string uid = game.ToMainMenu(a => a.NextCollect = DateTime.Now.AddMinutes(-1));
			PanelBtnOption bar = PrefabManager.Instance.panelBottomMenu;
			game.Run(2);

			Assert.True(UICamera.Click(bar.btnCollect));
			// The figure 3500 is the 3000 chips a fresh account holds (the video test checks that
			// amount is unchanged) plus 500 from the collect. RunUntil waits up to 300 steps, and
			// on failure the message reports the chips and any errors.
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 3500, 300), "chips " + AccountManager.Instance.Chip + TestGame.Errors());
			Assert.Equal(3500, game.Account(uid).Chip);
			Assert.False(AccountManager.Instance.IsInCollectTime);
			// The next collect is about four hours away. The 60 seconds of slack allow for game
			// time that passes between the payment and this check.
			Assert.InRange(AccountManager.Instance.RemainCollectTime, 4 * 3600 - 60, 4 * 3600);
			Assert.Equal(string.Empty, bar.labelCollectReward.text);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void CollectInsideItsCooldownPaysNothingEvenAfterARestart()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.NextCollect = DateTime.Now.AddMinutes(-1));
			game.Run(2);
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBottomMenu.btnCollect));
			// Pays once, exactly as the previous test does, so that the cooldown is running before
			// the restart.
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 3500, 300), TestGame.Errors());

			// The player closes the game and comes back: the cooldown is the server's.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			game.Run(2);
			// After the restart the client reads the collect time from the server, so it is not in
			// collect time even though the client state was rebuilt.
			Assert.False(AccountManager.Instance.IsInCollectTime);
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBottomMenu.btnCollect));
			// Thirty steps give any answer time to arrive. Both balances staying at 3500 show that
			// the second click paid nothing.
			game.Run(30);
			Assert.Equal(3500, AccountManager.Instance.Chip);
			Assert.Equal(3500, game.Account(uid).Chip);
		}
	}

	[Fact]
	public void VideoRewardWithNoVideoShowsTheNoVideoPopupAndPaysNothing()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			// What the bottom bar's free chips button opens (PanelBtnOption.OnIn hides that button).
			PopupUI.Instance.OpenRewardCenter();
			PanelPopupRewardCenter centre = PopupUI.Instance.panelPopupRewardCenter;
			game.Run(2);
			// The size-up video slot must be visible before its button can be clicked.
			Assert.True(centre.slotWatchVideoSizeUp.activeSelf);

			Assert.True(UICamera.Click(centre.btnWatchVideoSizeUp));
			PanelPopupFail fail = PopupUI.Instance.panelPopupFail;
			// With no video available, the click ends in the fail popup, whose message text is the
			// localized FyberManager_Msg.
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == fail, 300), TestGame.Errors());
			Assert.Equal(Localization.instance.Get("FyberManager_Msg"), fail.labelServerMessageMessage.text);
			game.Run(30);
			Assert.Equal(3000, AccountManager.Instance.Chip);
			// The periodic count staying at 0 shows the attempt was not counted as a watched
			// video.
			Assert.Equal(0, AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1));
			Assert.Equal(3000, game.Account(uid).Chip);
		}
	}

	[Fact]
	public void PeriodicRewardPaysTheNextRowOfItsTable()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// Seeding a count of 2 with a cycle ending in 30 minutes keeps the cycle running, so
			// the next request pays the row after the first two.
			string uid = game.ToMainMenu(a => a.PeriodicRewards[(int)CommonDefine.PeriodicRewardType.VideoAD_Offer1] =
				new StandIn.WebPeriodic { Count = 2, CycleEnd = DateTime.Now.AddMinutes(30) });
			Assert.Equal(2, AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1));
			// Remembers the ticket count so that the one-ticket reward can be checked as a
			// difference.
			int ticket = AccountManager.Instance.Ticket;

			// What a watched size-up video sends (the ad stand-in never plays one).
			SelroTo.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.VideoAD_Offer1);
			PanelPopupHooray hooray = PopupUI.Instance.panelPopupHooray;
			Assert.True(game.RunUntil(() => hooray.gameObject.activeSelf, 300), TestGame.Errors());
			// The third row: one ticket.
			Assert.True(hooray.rewardTicket.activeSelf);
			Assert.Equal(ticket + 1, AccountManager.Instance.Ticket);
			Assert.Equal(3, AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1));
			// With the count now at 3, asking for row 3 gives null: the table has no row after the
			// third.
			Assert.Null(AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.VideoAD_Offer1, 3));
		}
	}

	// A lost match offers the reward centre once, as the player is back on the main menu.
	[Fact]
	public void ALostMatchOpensTheRewardCentreBackOnTheMainMenu()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			// Starts a one-on-one match on stage 2 and then throws ten gutters, which is enough
			// for the player to lose.
			MatchTests.StartOneOnOne(game, 2);
			for (int throws = 0; throws < 10; throws++) Play.Gutter(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			Assert.True(BowlingGameSystem.Instance.IsLastLose);
			// Leaving the result screen goes through its back button, which becomes active only
			// after some steps.
			Assert.True(game.RunUntil(() => PrefabManager.Instance.panelBtnBack.btnBack.activeInHierarchy), "the back button");
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBtnBack.btnBack));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupRewardCenter, 100), "the reward centre" + TestGame.Errors());
			// Once the centre has opened, CanOpenRewardCenter is false, so the offer comes only
			// once per lost match.
			Assert.False(BowlingGameSystem.Instance.CanOpenRewardCenter);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// ---- ranking and leagues ----

	// Two other players of the first league and the player, with this season's chips won.
	static string RankedPlayers(TestGame game)
	{
		// Each other player gets a new web account with its nickname, plus season figures on the
		// game server. Only seasonWinning decides the order here.
		foreach (var (nick, chips) in new[] { ("Ann", 9000L), ("Bob", 4000L) })
		{
			string other = game.web.CreateAccount();
			game.web.WithAccount(other, a => a.NickName = nick);
			StandIn.GameServer.Player player = game.gameServer.PlayerOf(other);
			player.seasonWinning = chips;
			player.seasonGames = 3;
			player.seasonWins = 2;
		}
		CanvasPage.FacebookId = "";   // a guest, ranked under the account's nickname
		string uid = game.ToMainMenu(a => a.NickName = "Me");
		StandIn.GameServer.Player me = game.gameServer.PlayerOf(uid);
		// The player's 6000 chips fall between the other two players' 9000 and 4000, which puts
		// the player second in the league.
		me.seasonWinning = 6000;
		me.seasonGames = 2;
		me.seasonWins = 1;
		return uid;
	}

	[Fact]
	public void LeagueRankingListsTheLeaguesPlayersByChipsWon()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			RankedPlayers(game);
			// What the rank panel's More button opens (PanelRankInfo.Awake hides that button).
			PopupUI.Instance.OpenTotalRanking();
			PanelPopupTotalRanking league = PopupUI.Instance.panelPopupLeagueRankTotalWinning.totalWinningLeague;
			// Waits for the grid to fill with all three players before reading it.
			Assert.True(game.RunUntil(() => league.uiOrgRankSloGrid.transform.childCount == 3, 300), TestGame.Errors());

			List<PanelPopupTotalRankingSlot> rows = Rows(league.uiOrgRankSloGrid);
			// The order is season chips won, largest first: 9000, 6000, 4000. The medals follow
			// that order, gold to bronze.
			Assert.Equal(new[] { "Ann", "Me", "Bob" }, rows.ConvertAll(r => r.labelName.text));
			Assert.Equal(new[] { "MedalGold", "MedalSilver", "MedalBronze" }, rows.ConvertAll(r => r.SpriteMedal.spriteName));
			// The player's own slot repeats the player's medal, silver for second place.
			Assert.Equal("MedalSilver", league.m_RankMySlot.SpriteMedal.spriteName);
			// The mark label shows the localized name of the first league, which is its bronze
			// label.
			Assert.Equal(Localization.instance.Get("PanelPopupLeagueRank_LabelBronze"), league.m_LabelMark.text);
			// The first league's two reward rows of New_RefRankingReward.
			Assert.Equal(2, league.uiOrgRewardSloGrid.transform.childCount);
			// The rank manager agrees with the list: second place.
			Assert.Equal(2, RankManager.Instance.MyInfo(RankingType.League).Ranking);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void NewSeasonPaysTheLastSeasonsRewardAndShowsItsResult()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = RankedPlayers(game);
			PopupUI.Instance.OpenTotalRanking();
			PanelPopupTotalRanking league = PopupUI.Instance.panelPopupLeagueRankTotalWinning.totalWinningLeague;
			Assert.True(game.RunUntil(() => league.uiOrgRankSloGrid.transform.childCount == 3, 300), TestGame.Errors());

			// Ending the season makes the server pay last season's rewards and reset the current
			// standings.
			game.gameServer.EndSeason();
			// Second in the first league: 2000 chips.
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 5000, 300), "chips " + AccountManager.Instance.Chip + TestGame.Errors());
			Assert.True(game.RunUntil(() => PopupUI.Instance.panelPopupHooray.gameObject.activeSelf, 30));
			Assert.Equal(5000, game.Account(uid).Chip);
			// After the new season begins, the player is unregistered in the league until they
			// play again.
			Assert.Equal(RankingState.Unregistered, RankManager.Instance.MyInfo(RankingType.League).State);

			// The last-rank button shows the closed season: the same order, medal and league as
			// before the season ended.
			Assert.True(UICamera.Click(league.BtnLastRank));
			PanelPopupLastTotalRanking last = PopupUI.Instance.panelPopupLastTotalRanking;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == last, 30), TestGame.Errors());
			Assert.Equal(new[] { "Ann", "Me", "Bob" }, Rows(last.uiOrgRankSloGrid).ConvertAll(r => r.labelName.text));
			Assert.Equal("MedalSilver", last.m_RankMySlot.SpriteMedal.spriteName);
			Assert.Equal(Localization.instance.Get("PanelPopupLeagueRank_LabelBronze"), last.m_LabelMark.text);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// A won match counts into the season (stage 2's prize, 900 chips, puts the player in the league list) and
	// into the account's records: its seven strikes are in the profile after the game starts again.
	[Fact]
	public void AWonMatchEntersTheLeagueAndItsStrikesStayInTheProfile()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			CanvasPage.Name = "Me";   // the name the page signs in with
			// Level 5 is seeded on the account. Seven strikes in the stage 2 match then win it.
			game.ToMainMenu(a => a.Level = 5);
			MatchTests.StartOneOnOne(game, 2);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			Assert.True(BowlingGameSystem.Instance.IsLastWin);
			Assert.True(game.RunUntil(() => PrefabManager.Instance.panelBtnBack.btnBack.activeInHierarchy), "the back button");
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBtnBack.btnBack));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);

			PopupUI.Instance.OpenTotalRanking();
			PanelPopupTotalRanking league = PopupUI.Instance.panelPopupLeagueRankTotalWinning.totalWinningLeague;
			// Only the player has won chips this season, so the list holds a single row.
			Assert.True(game.RunUntil(() => league.uiOrgRankSloGrid.transform.childCount == 1, 300), TestGame.Errors());
			PanelPopupTotalRankingSlot row = Rows(league.uiOrgRankSloGrid)[0];
			Assert.Equal("Me", row.labelName.text);
			// The chips column shows the stage prize formatted by NumberToString, the same as the
			// expected value.
			Assert.Equal(CommonDefine.NumberToString(900L, true), row.labelTotalWinning.text);
			Assert.Equal(1, RankManager.Instance.MyInfo(RankingType.League).Ranking);

			// After the restart the profile reads its strike total from the records the match
			// stored. Seeing 7 there shows the strikes were kept.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.True(UICamera.Click(PrefabManager.Instance.panelTopMenu.btnProfile));
			PanelPopupMyProfile profile = PopupUI.Instance.panelPopupMyProfile;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == profile, 30), TestGame.Errors());
			Assert.Equal("7", profile.label1on1StatTotalStrike.text);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// The new season's rewards (the friends', the global and the league's ranking) queue for the reward popup: each
	// shows as the one before is closed, the first with its OK button, the next with the device's back key.
	[Fact]
	public void QueuedRewardsShowOneAfterAnotherAsEachIsClosed()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			RankedPlayers(game);
			game.gameServer.EndSeason();
			PanelPopupHooray hooray = PopupUI.Instance.panelPopupHooray;
			// The first reward is the friends' one, recognized by its ticket. IsStopAnimation
			// makes sure the popup has settled before it is closed.
			Assert.True(game.RunUntil(() => hooray.IsStopAnimation && hooray.rewardTicket.activeSelf, 300), "the friends' reward" + TestGame.Errors());

			Assert.True(UICamera.Click(hooray.transform.Find("BtnOk").gameObject));
			Assert.True(game.RunUntil(() => hooray.IsStopAnimation && hooray.rewardCash.activeSelf, 30), "the global reward" + TestGame.Errors());
			// The device's back key closes the global (cash) reward just as the OK button closes
			// the others.
			Input.PressKey(KeyCode.Escape);
			Assert.True(game.RunUntil(() => hooray.IsStopAnimation && hooray.rewardChip.activeSelf, 30), "the league's reward" + TestGame.Errors());
			Assert.True(UICamera.Click(hooray.transform.Find("BtnOk").gameObject));
			// Closing the last queued reward, the league's chips, leaves the main menu as the
			// current panel.
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == TestGame.MainMenu, 30), "the main menu again" + TestGame.Errors());
			Assert.Empty(Engine.Exceptions);
		}
	}

	// ---- achievements ----

	[Fact]
	public void OpeningTheAchievementListCompletesItsAchievement()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			// Opening the list is itself the achievement checked below: 1201 completes at once and
			// its reward popup shows.
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBottomMenu.btnAchievement));

			PanelPopupAchievementReward reward = AchievementUI.Instance.panelPopupAchievement;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == reward, 300), TestGame.Errors());
			Assert.Equal(AchievementInfoManager.Instance.GetAchievement("1201").title, reward.labelTitle.text);
			Assert.True(reward.goChipReward.activeSelf);
			// 3200 is the 3000 a fresh account holds plus this achievement's 200-chip reward.
			Assert.Equal(3200, AccountManager.Instance.Chip);
			Assert.Equal(1, GALNEVEX.AchievementManager.Instance.ClearCount);
			// The server records 1201 as the account's only completed achievement.
			Assert.Equal(new[] { 1201 }, game.Account(uid).CompleteAchievements);

			// The list shows each achievement's progress.
			PanelPopupAchievementList list = AchievementUI.Instance.panelPopupAchievementList;
			// Slots are found by their large title, compared with the localized titles of
			// achievements 101 and 102.
			PanelPopupAchievementSlot strikes = null, gold = null;
			foreach (Transform slot in list.uiGrid.transform)
			{
				PanelPopupAchievementSlot s = slot.GetComponent<PanelPopupAchievementSlot>();
				if (s.labelTitleLarge.text == AchievementInfoManager.Instance.GetAchievement("101").title) strikes = s;
				if (s.labelTitleLarge.text == AchievementInfoManager.Instance.GetAchievement("102").title) gold = s;
			}
			Assert.NotNull(strikes);
			// Progress shows as the current and target counts, each formatted through the
			// localized Number string: 0 of 10 here.
			Assert.Equal(Localization.instance.Get("Number", 0) + "/" + Localization.instance.Get("Number", 10), strikes.labelProgressInfo.text);
			// A gold reward shows its icon and amount, as chips do.
			Assert.True(gold.goItemReward.activeSelf);
			// The gold reward's label is "x" followed by the formatted amount, 10.
			Assert.Equal("x" + CommonDefine.NumberToString(10), gold.labelItemRewardInfo.text);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void AnAchievementCompletesExactlyAtItsTarget()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			GameObject profile = PrefabManager.Instance.panelTopMenu.btnProfile;
			// Remembers the tickets so the achievement's reward shows as a difference when it
			// completes.
			int ticket = AccountManager.Instance.Ticket;

			// The first look at the profile is one of two.
			Assert.True(UICamera.Click(profile));
			game.Run(30);
			// One profile view moves achievement 1101 to 1 without completing it, and no tickets
			// are paid yet.
			Assert.Equal(1, GALNEVEX.AchievementManager.Instance.GetCurrentProgress("1101"));
			Assert.False(GALNEVEX.AchievementManager.Instance.IsClear("1101"));
			Assert.Equal(ticket, AccountManager.Instance.Ticket);
			// Closes the profile so the second click opens it again and counts as a second view.
			PopupUI.Instance.CloseProfilePopup();
			game.Run(5);

			Assert.True(UICamera.Click(profile));
			PanelPopupAchievementReward reward = AchievementUI.Instance.panelPopupAchievement;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == reward, 300), TestGame.Errors());
			Assert.True(GALNEVEX.AchievementManager.Instance.IsClear("1101"));
			// The second view reaches the target of two: the achievement completes and pays two
			// tickets.
			Assert.Equal(ticket + 2, AccountManager.Instance.Ticket);
		}
	}

	// ---- profile and statistics ----

	[Fact]
	public void MyProfileShowsLevelRecordsAndLatestAchievements()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu(a =>
			{
				a.Level = 12;
				a.Stats[BowlingKingWebCommon.BKPacketKey.WinStreak] = 4;
				a.Stats[BowlingKingWebCommon.BKPacketKey.StrikeCount] = 37;
				a.Stats[BowlingKingWebCommon.BKPacketKey.SpareCount] = 21;
				// Adds one completed achievement, which is what the profile's latest-achievements
				// grid shows.
				a.CompleteAchievements.Add(501);
			});
			Assert.True(UICamera.Click(PrefabManager.Instance.panelTopMenu.btnProfile));
			PanelPopupMyProfile profile = PopupUI.Instance.panelPopupMyProfile;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == profile, 30), TestGame.Errors());

			Assert.Equal("12", profile.labelLevel.text);
			Assert.Equal("4", profile.label1on1StatWinStreak.text);
			Assert.Equal("37", profile.label1on1StatTotalStrike.text);
			Assert.Equal("21", profile.label1on1StatTotalSpare.text);
			// Level 12 plays in the second league.
			Assert.Equal(Localization.instance.Get("PanelPopupLeagueRank_LabelSilver"), profile.labelRankNumber.text);
			// The single seeded achievement appears as the only child of the grid.
			Assert.Equal(1, profile.achievementUiGrid.transform.childCount);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void TheRivalsProfileShowsTheRivalsData()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			MatchTests.StartOneOnOne(game, 2);
			// The game-top panel is stored under a more general type, so it is cast to reach the
			// rival's slot.
			PanelGameTopPlayer rivalSlot = ((PanelGameTop)PrefabManager.Instance.panelGameTop).panelGameTopPlayerRival;
			BowlingPlayer rival = MatchTests.Rival;

			Assert.True(UICamera.Click(rivalSlot.btnProfile));
			PanelPopupFriendProfile profile = PopupUI.Instance.panelPopupFriendProfile;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == profile, 30), TestGame.Errors());
			Assert.Equal(rival.Level.ToString(), profile.labelLevel.text);
			Assert.Equal("ID: " + rival.UID, profile.labelGameID.text);
			// Makes sure the profile belongs to the rival and not to the player's own account.
			Assert.NotEqual(AccountManager.Instance.UID, rival.UID);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void LastGamesKeepTheFiveNewestAndCountAnUnfinishedGameAsALoss()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			// Fixes the stage before the statistics are fed directly, without playing a match.
			StageManager.Instance.SetStageIndex(1);
			AccountStatisticsManager statistics = AccountStatisticsManager.Instance;
			// What PhaseGame reports as each game starts and ends.
			for (int i = 1; i <= 5; i++)
			{
				statistics.PlayGame(5, false, "", "Rival" + i);
				// Each game is reported as started and then ended as a win, so all five are
				// finished wins.
				statistics.EndGame(true, false, 100, true, false, false, 5, 50, false, "", "Rival" + i);
			}
			// This game is reported as started but never ended.
			statistics.PlayGame(5, false, "", "Quitter");

			// The game is closed mid-match and started again.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);

			AccountStatisticsManager.LatestGameInfo[] games = AccountStatisticsManager.Instance.LatestGameInfos;
			// Six games were started, and only the five newest are kept, so the oldest rival drops
			// out. The unfinished game is stored as a loss, -1, while each finished win is 1.
			Assert.Equal(new[] { "Rival2", "Rival3", "Rival4", "Rival5", "Quitter" }, Array.ConvertAll(games, g => g.name));
			Assert.Equal(new[] { 1, 1, 1, 1, -1 }, Array.ConvertAll(games, g => g.isWin));
		}
	}
}
