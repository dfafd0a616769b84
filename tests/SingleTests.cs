using System;
using UnityEngine;
using Xunit;

// Single games: the weekly challenge (its stages, clear score, reward box, stamina, missions, hurdles and
// question boxes) and offline practice.
public class SingleTests
{
	// Five frames of nine, the last a spare with a bonus throw: 36 + 10 + bonus.
	static void PlayFive(GameHost game, int bonus)
	{
		for (int frame = 0; frame < 4; frame++) Play.Frame(game, new[] { 1, 2, 3, 4, 5 }, new[] { 6, 7, 8, 9 });
		Play.Frame(game, new[] { 1, 2, 3, 4, 5, 6 }, new[] { 7, 8, 9, 10 });
		int[] pins = new int[bonus];
		for (int i = 0; i < bonus; i++) pins[i] = i + 1;
		Play.Throw(game, pins);
	}

	// The main menu's weekly challenge button, then the map's stage of the challenge: its game starts.
	static PanelSingleMap OpenMap(GameHost game)
	{
		Assert.True(UICamera.Click(TestGame.MainMenu.btnWeeklyChallenge));
		PanelSingleMap map = PrefabManager.Instance.panelSingleMain;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == map), "the weekly challenge map" + TestGame.Errors());
		return map;
	}

	static void StartChallenge(TestGame game, PanelSingleMap map, int challengeId)
	{
		Assert.True(UICamera.Click(map.m_arrStage[challengeId - 1].gameObject));
		game.RunToPhase(CommonDefine.Phase.SingleGame);
	}

	[Fact]
	public void WeeklyChallengeClearedAtItsScoreAndItsRewardBoxOpened()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			PanelSingleMap map = OpenMap(game);
			Assert.Equal(5, WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo.Count);
			Assert.True(game.RunUntil(() => map.m_labelUpdateTime.text != ""));
			Assert.Matches(@"^[0-6]d \d\d:\d\d:\d\d$", map.m_labelUpdateTime.text);
			StartChallenge(game, map, 1);
			Assert.Equal(18, StageManager.Instance.CurrentStageId);
			Assert.Equal(4, AccountManager.Instance.Stamina);
			game.web.WithAccount(uid, a => Assert.Equal(4, a.Stamina));

			PlayFive(game, 4);
			game.RunToPhase(CommonDefine.Phase.SingleGameResult);
			PanelPopupSingleClear clear = PrefabManager.Instance.panelPopupSingleClear;
			Assert.Equal(50, BowlingGameSystem.Instance.LastMyScore);
			Assert.True(game.RunUntil(() => clear.IsStopAnimation), "the clear popup" + TestGame.Errors());
			Assert.Equal("1", clear.m_LBStageNum.text);

			// Back on the map, the cleared stage's reward box pays the challenge's reward.
			Assert.True(UICamera.Click(clear.btnClose));
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == map), "the map again" + TestGame.Errors());
			Assert.True(WeeklyChallengeInfo.Instance.GetState(1).bIsClear);
			Assert.Equal(2, WeeklyChallengeInfo.Instance.CurChallengeID);
			Assert.True(UICamera.Click(map.m_arrStage[0].m_ObjRewardBox));
			PanelPopupSingleReward reward = PrefabManager.Instance.panelPopupSingleReward;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == reward), "the reward popup" + TestGame.Errors());
			Assert.Equal("x500", reward.panelSingleRewardBox.m_LBCount.text);
			Assert.Equal(3500, AccountManager.Instance.Chip);
			game.web.WithAccount(uid, a => Assert.Equal(3500, a.Chip));
			Assert.False(map.m_arrStage[0].m_ObjRewardBox.activeSelf);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	// One pin short of the clear score fails: the challenge stays the one to play, with no reward box.
	[Fact]
	public void WeeklyChallengeBelowItsClearScoreFails()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			StartChallenge(game, OpenMap(game), 1);
			PlayFive(game, 3);
			game.RunToPhase(CommonDefine.Phase.SingleGameResult);
			PanelPopupSingleFailed failed = PrefabManager.Instance.panelPopupSingleFailed;
			Assert.True(game.RunUntil(() => failed.IsStopAnimation), "the failed popup" + TestGame.Errors());
			Assert.False(PrefabManager.Instance.panelPopupSingleClear._activeSelf);
			Assert.Equal("49", failed.m_LBMyScore.text);
			Assert.Equal("50", failed.m_LBClearScore.text);
			Assert.True(game.RunUntil(() => WeeklyChallengeInfo.Instance.CurChallengeID == 1 && WeeklyChallengeInfo.Instance.GetState(1) == null), "no progress");
		}
	}

	// The server refuses a join when the account's stamina was spent elsewhere: back to the main menu, and the next
	// join, with stamina again, plays.
	[Fact]
	public void AfterARefusedJoinTheNextJoinPlays()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			PanelSingleMap map = OpenMap(game);
			game.web.WithAccount(uid, a => a.Stamina = 0);
			Assert.True(UICamera.Click(map.m_arrStage[0].gameObject));
			game.RunToPhase(CommonDefine.Phase.SingleGameReady);
			game.RunToPhase(CommonDefine.Phase.Mainmenu);

			game.web.WithAccount(uid, a => a.Stamina = 5);
			StartChallenge(game, OpenMap(game), 1);
		}
	}

	[Fact]
	public void WithoutStaminaTheStageOpensTheStaminaPopup()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu(a => { a.Stamina = 0; a.NextStamina = DateTime.Now.AddMinutes(10); });
			PanelSingleMap map = OpenMap(game);
			Assert.Equal(0, AccountManager.Instance.Stamina);
			Assert.True(UICamera.Click(map.m_arrStage[0].gameObject));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PrefabManager.Instance.panelPopupStaminaNeeded), "the stamina popup" + TestGame.Errors());
			game.Run(30);
			Assert.Equal(CommonDefine.Phase.Mainmenu, TestGame.Phase);
			Assert.Null(game.gameServer.PlayerOf(AccountManager.Instance.UID).lane);
		}
	}

	// The first challenge's mission (New_RefMission 1: three strikes) counts each strike and clears at the
	// third, which pays the day's first mission reward (New_RefMission_Reward 1: 500 chips).
	[Fact]
	public void MissionClearsOnlyWhenItsProgressReachesItsTarget()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			StartChallenge(game, OpenMap(game), 1);
			MissionInfo mission = MissionManager.Instance.CurrentMissionInfo;
			Assert.Equal(1, mission.id);

			Play.Strike(game);
			Play.Strike(game);
			Assert.True(game.RunUntil(() => mission.progress == 2), "two strikes counted");
			game.Run(10);
			Assert.False(mission.isClear);
			Assert.Equal(0, MissionManager.Instance.CurrentProgress);
			Assert.Equal(3000, AccountManager.Instance.Chip);

			Play.Strike(game);
			Assert.True(game.RunUntil(() => mission.isClear), "the mission cleared" + TestGame.Errors());
			Assert.Equal(3, mission.progress);
			Assert.Equal(1, MissionManager.Instance.CurrentProgress);
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 3500), "the reward's chips");
			game.web.WithAccount(uid, a => Assert.Equal(1, a.MissionClearCnt));
		}
	}

	// The day's clear count starts over at midnight, as the login tells the client: back on a new day after five
	// clears, the player's cleared mission pays the table's first step (500 chips) again.
	[Fact]
	public void AMissionClearedOnANewDayPaysTheFirstStepAgain()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => { a.MissionClearCnt = 5; a.MissionClearDay = DateTime.Today.AddDays(-1); });
			Assert.Equal(0, MissionManager.Instance.CurrentProgress);
			StartChallenge(game, OpenMap(game), 1);
			for (int i = 0; i < 3; i++) Play.Strike(game);
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 3500), "the first step's chips" + TestGame.Errors());
			Assert.Equal(1, MissionManager.Instance.CurrentProgress);
			game.web.WithAccount(uid, a => Assert.Equal(1, a.MissionClearCnt));
		}
	}

	// A challenge whose mission clears (three strikes) shows the mission's clear popup after its result: the
	// day's first reward step of the five.
	[Fact]
	public void AClearedMissionShowsItsClearPopupAfterTheResult()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			StartChallenge(game, OpenMap(game), 1);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.SingleGameResult);
			PanelPopupMissionClear popup = PrefabManager.Instance.panelPopupMissionClear;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == popup), "the mission clear popup" + TestGame.Errors());
			Assert.Equal(Localization.instance.Get("NumberX", 500), popup.clearReward.labelChip.text);
			Assert.Equal(5, popup.goProgressGraph.transform.childCount);
			Assert.Equal(0f, popup.spriteProgressBar.fillAmount);
			Assert.False(MissionManager.Instance.IsClearCurrentMission);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	// The second challenge is on a trick shot stage: each frame has its preset (from the challenge the server
	// sent) and the preset's rack; its third frame has a question box, whose item is the player's when the ball
	// reaches it (New_RefQuestionBoxItem 2: 1000 chips).
	[Fact]
	public void ChallengeFramesHaveTheirPresetsAndQuestionBox()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a =>
			{
				StandIn.GameServer.Player player = game.gameServer.PlayerOf(a.Uid);
				player.challengeWeek = StandIn.GameServer.WeekOf(DateTime.Now);
				player.challenges.Add(new MelmeRen.CNetWeeklyChallengeState { i32ChallengeID = 1, bIsClear = true, bIsRecvReward = true });
			});
			StartChallenge(game, OpenMap(game), 2);
			Assert.Equal(19, StageManager.Instance.CurrentStageId);
			MelmeRen.CNetWeeklyChallenge challenge = WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo[1];
			BowlingQuestionBox box = PrefabManager.Instance.bowlingQuestionBox;
			for (int frame = 1; frame <= 3; frame++)
			{
				Play.WaitMyTurn(game);
				HurdleInfo preset = HurdleManager.Instance.GetHurdleInfo(frame);
				Assert.Equal(challenge.DicStageTSPresetID[(byte)frame], preset.id);
				Assert.NotEqual(0, preset.hurdleId);
				Assert.Equal(preset.pinCount, Play.Rack.Length);
				Assert.Equal(frame == 3, box.gameObject.activeSelf);
				if (frame == 3)
				{
					// The ball rolls into the box (the physics engine's part).
					box.SendMessage("OnTriggerEnter", PrefabManager.Instance.bowlingBall.GetComponent<Collider>());
					Assert.False(box.gameObject.activeSelf);
				}
				Play.Frame(game, new[] { 1 }, new[] { 2 });
			}
			Assert.True(game.RunUntil(() => AccountManager.Instance.Chip == 4000), "the box's chips" + TestGame.Errors());
			game.web.WithAccount(uid, a => Assert.Equal(4000, a.Chip));
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	// The top bar's rewind (one of the player's rewind items) plays the last frame again: its score goes.
	[Fact]
	public void RewindPlaysTheLastFrameAgain()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			StartChallenge(game, OpenMap(game), 1);
			Play.Frame(game, new[] { 1, 2, 3 }, new[] { 4 });
			Play.Frame(game, new[] { 1, 2, 3, 4, 5 }, new[] { 6 });
			Play.WaitMyTurn(game);
			Assert.Equal(10, Play.Current.ScoreBoard.TotalScore);
			PanelGameTopItemBtn rewind = PrefabManager.Instance.panelSingleGameTop.panelGameTopItemBtn[1];
			Assert.True(rewind.gameObject.activeSelf);
			Assert.True(UICamera.Click(rewind.btnUse));
			Assert.True(game.RunUntil(() => Play.Current.ScoreBoard.CurrentFrame == 2 && Play.Current.ScoreBoard.TotalScore == 4), "the second frame again" + TestGame.Errors());
			game.web.WithAccount(uid, a => Assert.Equal(2, a.Items[(int)CommonDefine.InGameItem.Rewind]));
			// The frame's intro plays before the ball is the player's again.
			PhaseSingleGame phase = (PhaseSingleGame)UnityEngine.Object.FindObjectOfType(typeof(PhaseSingleGame));
			Assert.True(game.RunUntil(() => !phase.IsInvoking("NextStrikeRoundProcess")));
			Play.Frame(game, new[] { 1 }, new[] { 2 });
			Play.WaitMyTurn(game);
			Assert.Equal(6, Play.Current.ScoreBoard.TotalScore);
		}
	}

	// Offline practice needs no server: from the title's no-network popup, and again from the pause warning's
	// restart; five frames, cleared at 50.
	[Fact]
	public void OfflinePracticeWithoutAnyServer()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.web.Stop();
			game.gameServer.Stop();
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Title);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail), "the no-network popup" + TestGame.Errors());
			Assert.True(UICamera.Click(PopupUI.Instance.panelPopupFail.btnPlayOffline));
			game.RunToPhase(CommonDefine.Phase.OfflineGame);
			Play.Frame(game, new[] { 1, 2, 3 }, new[] { 4 });

			// The back key's warning: restart plays a new game.
			Input.PressKey(KeyCode.Escape);
			PanelPopupPauseWarning warning = PrefabManager.Instance.panelPopupPauseWarning;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == warning), "the pause warning" + TestGame.Errors());
			Assert.True(warning.objOffLine.activeSelf);
			Assert.True(UICamera.Click(warning.btnRestartGame));
			game.RunToPhase(CommonDefine.Phase.OfflineGameReady);
			game.RunToPhase(CommonDefine.Phase.OfflineGame);
			Assert.Equal(1, Play.Current.ScoreBoard.CurrentFrame);

			PlayFive(game, 4);
			game.RunToPhase(CommonDefine.Phase.OfflineGameResult);
			Assert.Equal(50, BowlingGameSystem.Instance.LastMyScore);
			PanelPopupSingleClear clear = PrefabManager.Instance.panelPopupSingleClear;
			Assert.True(game.RunUntil(() => clear.IsStopAnimation), "the clear popup" + TestGame.Errors());
			Assert.True(clear.ObjOffLineCongratulation.activeSelf);
			Assert.True(clear.btnRetry.activeSelf);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
