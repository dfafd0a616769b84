using System;
using StandIn;
using UnityEngine;
using Xunit;

// The mini-games, reached as a guest player reaches them: the free slot-machine spin at login, a
// notice that redirects to a mini-game, the mini-games menu the mini-games' back buttons lead to.
public class MinigameTests
{
	// A returning player with this account starts the game (the mini-games' outcomes drawn the same each run).
	static string ReturningPlayer(TestGame game, Action<WebAccount> account)
	{
		game.gameServer.MinigameDice = new System.Random(1);
		string uid = game.web.CreateAccount();
		game.web.WithAccount(uid, account);
		AccountManager.Instance.SetUID(uid);
		game.Restart();
		return uid;
	}

	// A returning player (free spin not due) on a third visit, when notices show, taps the notice that
	// redirects to a mini-game.
	static string FollowNotice(TestGame game, CommonDefine.NoticeMove move, Action<WebAccount> account)
	{
		game.web.AddNotice((int)move, true);
		PlayerPrefs.SetInt("ConnectCount", 2);
		string uid = ReturningPlayer(game, a => { a.NextFreeSlotMachine = DateTime.Now.AddHours(1); account(a); });
		Assert.True(game.RunUntil(() => TestGame.Phase == CommonDefine.Phase.Title && PanelPopupNotice.IsPopup), "the notice" + TestGame.Errors());
		Assert.True(UICamera.Click(PrefabManager.Instance.panelPopupNotice.btnGo));
		return uid;
	}

	// The player grabs the slot machine's lever and pulls it all the way along its travel.
	static void PullLever(TestGame game)
	{
		PanelSlotMachineHandle lever = PrefabManager.Instance.panelSlotMachine.panelSlotMachineHandle;
		Camera camera = PrefabManager.Instance.UI2DCamera;
		Vector3 grip = camera.WorldToScreenPoint(lever.btnHandle.transform.position), end = camera.WorldToScreenPoint(lever.handleEndPos.position);
		Input.SetTouch(grip, true);
		game.Frame();
		Input.SetTouch(end, true);
		game.Frame();
		Input.SetTouch(end, false);
		game.Frame();
	}

	// The roulette phase a notice or the mini-games menu led to, its panel shown.
	static PanelRoulette RouletteShows(TestGame game)
	{
		game.RunToPhase(CommonDefine.Phase.MinigameRullet);
		PanelRoulette roulette = PrefabManager.Instance.panelRoulette;
		Assert.True(game.RunUntil(() => roulette._activeSelf, 100));
		return roulette;
	}

	// The mini-games menu, shown from the main menu's button or after a mini-game's back button.
	public static PanelMiniGamesMenu MiniGamesMenuShows(TestGame game)
	{
		PanelMiniGamesMenu menu = PrefabManager.Instance.panelMiniGamesMenu;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == menu, 300), "the mini-games menu" + TestGame.Errors());
		return menu;
	}

	[Fact]
	public void FreeSpinAtLoginPaysItsWinningsAndWaitsForTheNext()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = ReturningPlayer(game, a => a.NextFreeSlotMachine = DateTime.Now);
			game.RunToPhase(CommonDefine.Phase.Minigame);
			long chip = AccountManager.Instance.Chip;

			// the S key, pressed while the reels stop, leaves the spin to end
			PullLever(game);
			Assert.True(game.RunUntil(() => PrefabManager.Instance.panelSlotMachine.panelSlotMachineSlotLines.m_isStoping, 600), "the reels stop" + TestGame.Errors());
			Input.PressKey(KeyCode.S);
			PanelSlotMachineTotalWinning winning = PrefabManager.Instance.panelSlotMachine.panelSlotMachineTotalWinning;
			Assert.True(game.RunUntil(() => winning.IsPlaying, 600), "the total winning shows" + TestGame.Errors());
			Assert.True(game.RunUntil(() => !winning.IsPlaying, 600));

			long won = SlotMachineInfoManager.Instance.LastTotalWinning;
			Assert.True(won > 0);
			Assert.Contains(won.ToString("N0"), new[] { winning.labelChipNormal.text, winning.labelChipBigwin.text, winning.labelChipMegawin.text });
			Assert.Equal(chip + won, AccountManager.Instance.Chip);
			Assert.Equal(chip + won, game.Account(uid).Chip);
			Assert.Equal(10, game.Account(uid).Ticket);
			Assert.False(AccountManager.Instance.CanPlayFreeSlotMachine);
			Assert.InRange((game.Account(uid).NextFreeSlotMachine - DateTime.Now).TotalHours, 3.9, 4.0);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void AutoSpinPlaysAsManySpinsAsTheTicketsPayFor()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.SlotMachine, a => a.Ticket = 5);
			game.RunToPhase(CommonDefine.Phase.Minigame);
			PanelSlotMachine slotMachine = PrefabManager.Instance.panelSlotMachine;
			long chip = AccountManager.Instance.Chip;

			// ten spins asked for; 5 tickets pay for two at the first option's 2 tickets, each showing its winnings
			Assert.True(UICamera.Click(slotMachine.panelSlotMachineSpinOption.btnAutoSpin));
			PanelSlotMachineTotalWinning winning = slotMachine.panelSlotMachineTotalWinning;
			for (int spin = 0; spin < 2; spin++)
			{
				Assert.True(game.RunUntil(() => winning.IsPlaying, 600), "spin " + (spin + 1) + TestGame.Errors());
				Assert.True(game.RunUntil(() => !winning.IsPlaying, 600));
			}
			Assert.False(game.RunUntil(() => winning.IsPlaying, 300), "a third spin");

			Assert.Equal(1, game.Account(uid).Ticket);
			Assert.True(game.Account(uid).Chip > chip);
			Assert.Equal(game.Account(uid).Chip, AccountManager.Instance.Chip);
			Assert.NotEqual(PopupUI.Instance.panelPopupFail, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void TooFewTicketsForASpinOpenTheNotEnoughTicketsPopup()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.SlotMachine, a => a.Ticket = 1);
			game.RunToPhase(CommonDefine.Phase.Minigame);
			long chip = AccountManager.Instance.Chip;

			PullLever(game);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail, 100), "a popup" + TestGame.Errors());
			Assert.True(PopupUI.Instance.panelPopupFail.objEnoughTickets.activeSelf);
			Assert.False(PrefabManager.Instance.panelSlotMachine.panelSlotMachineTotalWinning.IsPlaying);
			Assert.Equal(1, game.Account(uid).Ticket);
			Assert.Equal(chip, game.Account(uid).Chip);
		}
	}

	[Fact]
	public void RouletteNoticeSpinsTheWheelForCashAndAddsThePrize()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.Roulette, a => { });
			PanelRoulette roulette = RouletteShows(game);
			WebAccount before = game.Account(uid);
			long cash = before.Cash, chip = before.Chip;
			int ticket = before.Ticket, sizeUps = before.Items[(int)CommonDefine.InGameItem.SizeUp];
			Assert.Equal("5", roulette.labelSpinCost.text);

			Assert.True(UICamera.Click(roulette.btnSpin));
			Assert.True(game.RunUntil(() => roulette.goResultReward.activeSelf, 600), "the prize shows" + TestGame.Errors());

			// the prize shown is the one added to the account, and the spin cost its price in cash
			WebAccount after = game.Account(uid);
			PanelRouletteResultReward prize = roulette.panelResultReward;
			Assert.Equal(cash - 5, after.Cash);
			Assert.Equal(after.Cash, AccountManager.Instance.Cash);
			if (prize.goChip.activeSelf) Assert.Equal((after.Chip - chip).ToString("N0"), prize.labelChip.text);
			else if (prize.goTicket.activeSelf) Assert.Equal((after.Ticket - ticket).ToString(), prize.labelTicket.text);
			else if (prize.goSizeup.activeSelf) Assert.Equal((after.Items[(int)CommonDefine.InGameItem.SizeUp] - sizeUps).ToString(), prize.labelSizeup.text);
			else Assert.True(prize.goBall.activeSelf && after.Balls.Count == 2 && EquipmentManager.Instance.IsMyBall(after.Balls[1].Id));
			Assert.Equal(after.Chip, AccountManager.Instance.Chip);
			Assert.Equal(after.Ticket, AccountManager.Instance.Ticket);
			game.Run(100);
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void TooLittleCashForARouletteSpinLeavesTheWheelStill()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.Roulette, a => a.Cash = 4);
			PanelRoulette roulette = RouletteShows(game);
			Transform wheel = roulette.goPanelPiece.transform.GetChild(0);

			Assert.True(UICamera.Click(roulette.btnSpin));
			Assert.False(game.RunUntil(() => wheel.eulerAngles.z != 0f || roulette.goResultReward.activeSelf, 200), "the wheel turned");
			Assert.Equal(4, game.Account(uid).Cash);
			Assert.Equal(4, AccountManager.Instance.Cash);
		}
	}

	// Leaving during an auto-spin run, then coming back from the mini-games menu: the machine waits for the player
	// and takes nothing for the spins the run had left.
	[Fact]
	public void LeavingTheSlotMachineDuringAnAutoSpinRunEndsTheRun()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Ticket = 10);
			PanelSlotMachine slotMachine = PrefabManager.Instance.panelSlotMachine;
			Action openSlotMachine = () =>
			{
				Assert.True(UICamera.Click(TestGame.MainMenu.btnMiniGame));
				Assert.True(UICamera.Click(MiniGamesMenuShows(game).btnSlotmachine));
				game.RunToPhase(CommonDefine.Phase.Minigame);
			};
			openSlotMachine();
			Assert.True(UICamera.Click(slotMachine.panelSlotMachineSpinOption.btnAutoSpin));
			Assert.True(game.RunUntil(() => slotMachine.panelSlotMachineTotalWinning.IsPlaying, 600), "the first spin" + TestGame.Errors());
			Assert.True(UICamera.Click(PrefabManager.Instance.panelBtnBack.btnBack));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			int tickets = game.Account(uid).Ticket;

			Assert.True(game.RunUntil(() => TestGame.MainMenu._activeSelf && !TestGame.MainMenu.IsInOrOutAnimationPlaying), "the main menu" + TestGame.Errors());
			openSlotMachine();
			game.Run(600);
			Assert.Equal(tickets, game.Account(uid).Ticket);
		}
	}

	[Fact]
	public void LeavingTheRouletteDuringAnAutoSpinRunEndsTheRun()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.Roulette, a => a.Cash = 50);
			PanelRoulette roulette = RouletteShows(game);
			Assert.True(UICamera.Click(roulette.btnAutoSpin));
			Assert.True(game.RunUntil(() => roulette.goResultReward.activeSelf, 600), "the first prize" + TestGame.Errors());
			Assert.True(UICamera.Click(roulette.btnClose));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			long cash = game.Account(uid).Cash;

			Assert.True(UICamera.Click(MiniGamesMenuShows(game).btnRoulette));
			RouletteShows(game);
			Assert.False(game.RunUntil(() => roulette.goResultReward.activeSelf, 600), "a spin nobody asked for");
			Assert.Equal(cash, game.Account(uid).Cash);
		}
	}

	[Fact]
	public void HiLoNoticeDealsForTheEntryFeeAndCashesOutTheStepReward()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.HighLow, a => { });
			game.RunToPhase(CommonDefine.Phase.MinigameHighLow);
			PanelHiLo hiLo = PrefabManager.Instance.panelHiLo;
			Assert.True(game.RunUntil(() => hiLo._activeSelf, 100));
			long chip = AccountManager.Instance.Chip;

			// each chip type's entry fee, and the first type's reward at steps 4, 8, 12 and 16
			Assert.Equal(new[] { "100", "500", "1,000" }, Array.ConvertAll(hiLo.panelHiLoOption.buttonInfos, b => b.panelHiLoOptionButton.labelSelectChips.text));
			Assert.Equal(CommonDefine.HiLoChipsType.Chips1, hiLo.panelHiLoOption.CurrentChipsType);
			Assert.Equal(new[] { "200", "500", "1000", "2000" }, Array.ConvertAll(hiLo.labelPrograssbarChips, l => l.text));

			// deal, then call each card against the one shown until cash-out is offered (at step 4), dealing again after a loss
			int games = 0;
			Assert.True(game.RunUntil(() =>
			{
				if (hiLo.btncashOut.activeInHierarchy) return true;
				if (hiLo.btnselectHigh.activeInHierarchy)
				{
					UICamera.Click(int.Parse(hiLo.spriteResultNumber.spriteName.Substring("Number".Length)) <= 8 ? hiLo.btnselectHigh : hiLo.btnselectLow);
				}
				else if (hiLo.btnPlay.activeInHierarchy)
				{
					UICamera.Click(hiLo.btnPlay);
					games++;
				}
				return false;
			}, 40000), "cash-out offered" + TestGame.Errors());
			Assert.Equal(chip - 100 * games, AccountManager.Instance.Chip);
			Assert.Equal(0.25f, hiLo.spriteBarFill.fillAmount);

			Assert.True(UICamera.Click(hiLo.btncashOut));
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == chip - 100 * games + 200, 100), "the step 4 reward" + TestGame.Errors());
			Assert.Equal(chip - 100 * games + 200, game.Account(uid).Chip);
			Assert.True(hiLo.btnPlay.activeSelf);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// The three tables are one radio group: picking the 500 table leaves it the only one checked, and the deal takes
	// its fee.
	[Fact]
	public void HiLoPlaysTheTablePicked()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = FollowNotice(game, CommonDefine.NoticeMove.HighLow, a => { });
			game.RunToPhase(CommonDefine.Phase.MinigameHighLow);
			PanelHiLo hiLo = PrefabManager.Instance.panelHiLo;
			Assert.True(game.RunUntil(() => hiLo._activeSelf, 100));
			long chip = AccountManager.Instance.Chip;

			PanelHiLoOption.ButtonInfo[] tables = hiLo.panelHiLoOption.buttonInfos;
			Assert.True(UICamera.Click(tables[1].panelHiLoOptionButton.checkbox.gameObject));
			Assert.Equal(new[] { false, true, false }, Array.ConvertAll(tables, t => t.panelHiLoOptionButton.IsCheck));
			Assert.True(UICamera.Click(tables[1].panelHiLoOptionButton.checkbox.gameObject));
			Assert.Equal(CommonDefine.HiLoChipsType.Chips2, hiLo.panelHiLoOption.CurrentChipsType);
			Assert.Equal(new[] { "1000", "2500", "5000", "10000" }, Array.ConvertAll(hiLo.labelPrograssbarChips, l => l.text));

			Assert.True(UICamera.Click(hiLo.btnPlay));
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == chip - 500, 100), "the 500 fee; chips " + AccountManager.Instance.Chip + TestGame.Errors());
			Assert.Equal(chip - 500, game.Account(uid).Chip);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// From the roulette a notice led to, its back button to the mini-games menu, and the Jackpot King button: the
	// lobby, filled from the season's info.
	static PanelJackpotKing OpenJackpotKing(TestGame game, Action<WebAccount> account)
	{
		FollowNotice(game, CommonDefine.NoticeMove.Roulette, account);
		Assert.True(UICamera.Click(RouletteShows(game).btnClose));
		game.RunToPhase(CommonDefine.Phase.Mainmenu);
		return JackpotKingLobbyShows(game);
	}

	// The mini-games menu's Jackpot King button: the lobby, filled from the season's info.
	static PanelJackpotKing JackpotKingLobbyShows(TestGame game)
	{
		Assert.True(UICamera.Click(MiniGamesMenuShows(game).btnJackpotKing));
		PanelJackpotKing lobby = PrefabManager.Instance.panelJackpotKing;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == lobby, 300), "the Jackpot King lobby" + TestGame.Errors());
		return lobby;
	}

	[Fact]
	public void JackpotKingFromTheMiniGamesMenuPlaysTwoFramesOfAHundredPinsForTheScore()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			PanelJackpotKing lobby = OpenJackpotKing(game, a => a.Chip = 1000);
			Assert.Equal("300", lobby.m_labelChip.text);
			Assert.Equal("0", lobby.m_labelTotalChip.text);
			Assert.True(lobby.goRePlay.activeSelf);

			Assert.True(UICamera.Click(lobby.btnPlay));
			game.RunToPhase(CommonDefine.Phase.MinigameJackpotKing);
			Assert.Equal(700, AccountManager.Instance.Chip);
			int[] first = new int[60], second = new int[40];
			for (int i = 0; i < 100; i++)
			{
				if (i < 60) first[i] = i + 1;
				else second[i - 60] = i + 1;
			}
			// a spare, then three strikes in the last frame: 100 + 100 and 300
			Play.Frame(game, first, second);
			for (int i = 0; i < 3; i++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.MinigameJackpotKingResult);

			PanelJackpotResult result = PrefabManager.Instance.panelPopupJackpotKingResult;
			Assert.True(game.RunUntil(() => result.goChip.activeSelf, 300), "the reward shows" + TestGame.Errors());
			Assert.Equal("500", result.labelScore.text);
			Assert.Equal("500", result.labelChip.text);
			Assert.Equal(1200, AccountManager.Instance.Chip);
			Assert.Equal(1200, game.Account(AccountManager.Instance.UID).Chip);
			Assert.Equal(500, BowlingGameSystem.Instance.LastMyScore);
			Assert.Equal(500, JackpotKingUI.Instance.i16MyBestScore);
			Assert.Equal(1, JackpotKingUI.Instance.i16MyPlayCnt);
			Assert.InRange((JackpotKingUI.Instance.RefreshJackpotKingPlayTime - DateTime.Now).TotalMinutes, 59, 60);

			// Another player (signed in as someone else, the visit count set back so no notice shows) opens the lobby
			// from the main menu: this player is the top ranker there, with the top ranker's score and games.
			PlayerPrefs.SetInt("ConnectCount", 0);
			game.StartSignedIn(game.FacebookAccount("fb-other", "Other"));
			Assert.True(game.RunUntil(() => TestGame.MainMenu._activeSelf && !TestGame.MainMenu.IsInOrOutAnimationPlaying), "the main menu");
			Assert.True(UICamera.Click(TestGame.MainMenu.btnMiniGame));
			lobby = JackpotKingLobbyShows(game);
			Assert.Equal("500", lobby.m_FirstRankSlot.labelPoint.text);
			Assert.Equal("1", lobby.m_FirstRankSlot.labelRound.text);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void TooFewChipsForTheJackpotKingEntryLeaveThePlayerInTheLobby()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			PanelJackpotKing lobby = OpenJackpotKing(game, a => a.Chip = 299);

			Assert.True(UICamera.Click(lobby.btnPlay));
			Assert.False(game.RunUntil(() => TestGame.Phase != CommonDefine.Phase.Mainmenu, 200), "left the menu for " + TestGame.Phase);
			Assert.Equal(299, game.Account(AccountManager.Instance.UID).Chip);
			Assert.Equal(default(DateTime), game.gameServer.PlayerOf(AccountManager.Instance.UID).refreshJackpotKingPlayTime);
		}
	}
}
