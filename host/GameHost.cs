// The start: does Unity's part and no more. It knows the two scenes' root objects (the boot scene and
// "Bowling"), starts the stand-in web and game servers on 127.0.0.1, points the engine's WWW at the web
// server, loads the boot scene and runs frames.
using System;
using System.Threading;
using UnityEngine;

public class GameHost
{
	public StandIn.WebServer web;
	public StandIn.GameServer game;
	CommonDefine.Phase m_lastPhase = CommonDefine.Phase.None;

	// Prints each phase change (the game's log goes to the console through Debug.Log).
	public bool printPhases = true;

	public static bool BuildScene(string name)
	{
		switch (name)
		{
			case "Boot":
				Engine.CreateSceneObject("TitleStart").AddComponent<TitleStart>();
				return true;
			case "Bowling":
				BuildBowling();
				return true;
		}
		return false;
	}

	static void BuildBowling()
	{
		GameObject uiRoot = Engine.CreateSceneObject("UI Root");
		uiRoot.layer = LayerMask.NameToLayer("GUI");
		uiRoot.AddComponent<UnityEngine.Camera>().isOrthoGraphic = true;
		uiRoot.AddComponent<UICamera>();
		GameObject anchor = Engine.CreateSceneObject("Anchor");
		anchor.transform.parent = uiRoot.transform;
		anchor.layer = uiRoot.layer;
		anchor.AddComponent<UIAnchor>().side = UIAnchor.Side.Center;

		Add<PhaseManager>();
		Add<PhaseInitialize>();
		Add<PhaseCI>();
		Add<PhaseTitle>();
		Add<PhaseMainmenu>();
		Add<PhaseGameReady>();
		Add<PhaseGame>();
		Add<PhaseGameResult>();
		Add<PhaseSingleGameReady>();
		Add<PhaseSingleGame>();
		Add<PhaseSingleGameResult>();
		Add<PhaseMinigame>();
		Add<PhaseMinigameRullet>();
		Add<PhaseMinigameHighLow>();
		Add<PhaseOfflineGame>();
		Add<PhaseOfflineGameReady>();
		Add<PhaseOfflineGameResult>();
		Add<PhaseMinigameJackpotKing>();
		Add<PhaseMinigameJackpotKingReady>();
		Add<PhaseMinigameJackpotKingResult>();
		Add<PrefabManager>();
		Add<UIPopupPanelManager>();
		Add<PopupUI>();
		Add<ShopUI>();
		Add<PlayWithFriendsUI>();
		Add<AchievementUI>();
		Add<ChallengeUI>();
		Add<WeeklyChallengeUI>();
		Add<WeeklyChallengeInfo>();
		Add<JackpotKingUI>();
		Add<IngameUI>();
		Add<OptionManager>();
		Add<HotDealManager>();
		Add<MissionManager>();
		Add<QuestionBoxManager>();
		Add<StageLoader>();
		Add<DownloadAssetManager>();
		Add<BowlingPlayerManager>();
		Add<BowlingGameSystem>();
		Add<DragHelper>();
		Add<SelroTo>();
		Add<AudioManager>();
	}

	// What the scene and prefabs would hold where the code needs more than blank placeholders: set on each
	// component as the engine wires it, before its Awake.
	static void Layout(Component c)
	{
		if (c is PanelSlotMachineHandle lever)
		{
			// the lever's grip is touchable and travels 100 up from its start
			lever.btnHandle.GetComponent<BoxCollider>();
			lever.handleEndPos.localPosition = lever.handleStartPos.localPosition + new Vector3(0f, 100f, 0f);
		}
		else if (c is PanelSlotMachineSpinOption spinOption)
		{
			// the three ticket options, the first one checked
			CommonDefine.SlotMachineTicketType[] types = { CommonDefine.SlotMachineTicketType.Ticket2, CommonDefine.SlotMachineTicketType.Ticket4, CommonDefine.SlotMachineTicketType.Ticket8 };
			spinOption.buttonInfos = new PanelSlotMachineSpinOption.ButtonInfo[types.Length];
			for (int i = 0; i < types.Length; i++)
			{
				spinOption.buttonInfos[i] = new PanelSlotMachineSpinOption.ButtonInfo { Index = i, ticketType = types[i],
					panelSlotMachineSpinOptionButton = c.transform.Find(types[i].ToString()).gameObject.GetComponent<PanelSlotMachineSpinOptionButton>() };
			}
		}
		else if (c is PanelSlotMachineTotalWinning winning)
		{
			// a win sound and its delay per result type (Normal, BigWin, MegaWin); each shows for 3 seconds
			winning.winAudioClip = new AudioClip[3];
			winning.winAudioClipDelay = new float[3];
			winning.normalTime = winning.bigwinTime = winning.megawinTime = 3f;
		}
		else if (c is PanelHiLo hiLo)
		{
			// sixteen card slots, the reward labels of steps 4, 8, 12 and 16, and the three chip types whose
			// checkboxes tell the panel of a change
			hiLo.PosNumeber = Children<Transform>(c, "Number", 16);
			hiLo.labelPrograssbarChips = Children<UILabel>(c, "Reward", 4);
			PanelHiLoOptionButton[] buttons = Children<PanelHiLoOptionButton>(hiLo.panelHiLoOption, "Chips", 3);
			hiLo.panelHiLoOption.buttonInfos = new PanelHiLoOption.ButtonInfo[buttons.Length];
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].checkbox.eventReceiver = c.gameObject;
				hiLo.panelHiLoOption.buttonInfos[i] = new PanelHiLoOption.ButtonInfo { ChipsType = (CommonDefine.HiLoChipsType)(i + 1), panelHiLoOptionButton = buttons[i] };
			}
		}
		else if (c is PanelMiniGamesMenu miniGames)
		{
			// a badge and its count per mini-game
			miniGames.goBadges = new GameObject[(int)CommonDefine.MiniGameMode.MaxNum];
			miniGames.labelBadges = Children<UILabel>(c, "Badge", miniGames.goBadges.Length);
			for (int i = 0; i < miniGames.goBadges.Length; i++) miniGames.goBadges[i] = miniGames.labelBadges[i].gameObject;
		}
		else if (c is PanelRoulette roulette)
		{
			// a reward sound per prize type (Chip, Ticket, Item) and the four balls to be won
			roulette.rewardAudioClips = new AudioClip[3];
			UITexture[] balls = Children<UITexture>(c, "Ball", 4);
			roulette.rewardBall = new PanelRoulette.RewardBallObject[balls.Length];
			for (int i = 0; i < balls.Length; i++) roulette.rewardBall[i] = new PanelRoulette.RewardBallObject { texBall = balls[i], particleRoot = balls[i].gameObject };
		}
	}

	// Placeholder children name1..nameN of a scene object, each with a T.
	static T[] Children<T>(Component parent, string name, int count) where T : Component
	{
		T[] children = new T[count];
		for (int i = 0; i < count; i++) children[i] = parent.transform.Find(name + (i + 1)).gameObject.GetComponent<T>();
		return children;
	}

	static T Add<T>() where T : Component
	{
		return Engine.CreateSceneObject(typeof(T).Name).AddComponent<T>();
	}

	// Starts both stand-in servers on free ports of 127.0.0.1 and the game from its boot scene.
	public void Start(string prefsFolder)
	{
		StartServers(prefsFolder);
		Engine.LoadScene("Boot");
	}

	public void StartServers(string prefsFolder)
	{
		PlayerPrefs.Folder = prefsFolder;
		StandIn.GameServer.Port = 0;
		game = new StandIn.GameServer();
		game.Start();
		StandIn.WebServer.Port = 0;
		StandIn.WebServer.GameServerHost = StandIn.GameServer.Address;
		StandIn.WebServer.GameServerPort = StandIn.GameServer.Port;
		web = new StandIn.WebServer();
		web.Start();
		game.Web = web;
		WWW.Host = web.BaseUrl;
		Engine.SceneLoader = BuildScene;
		Engine.Layout = Layout;
	}

	// The player closes the game and starts it again; the servers keep running.
	public void Restart()
	{
		Engine.Reset();
		Engine.LoadScene("Boot");
	}

	public void Stop()
	{
		Engine.Reset();
		if (web != null) web.Stop();
		if (game != null) game.Stop();
	}

	public void Frame()
	{
		Engine.Frame();
		Thread.Sleep(1);
		PhaseManager pm = PhaseManager.Instance;
		if (printPhases && pm != null && pm.CurrentPhase != m_lastPhase)
		{
			// A phase entered and left within one frame shows as the last one.
			if (pm.LastPhase != m_lastPhase) Console.WriteLine("[phase] " + pm.LastPhase);
			m_lastPhase = pm.CurrentPhase;
			Console.WriteLine("[phase] " + m_lastPhase);
		}
	}

	// Runs frames until the condition holds; false when maxFrames pass first.
	public bool RunUntil(Func<bool> condition, int maxFrames = 3000)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition()) return true;
			Frame();
		}
		return condition();
	}

	public void Run(int frames)
	{
		for (int i = 0; i < frames && !Application.quitRequested; i++) Frame();
	}
}
