// The start: does Unity's part and no more. It knows the two scenes' root objects (the boot scene and
// "Bowling"), starts the stand-in web and game servers on 127.0.0.1, points the engine's WWW at the web
// server, loads the boot scene and runs frames. On the title screen it plays the canvas page (CanvasPage).
using System;
using System.Threading;
using UnityEngine;

public class GameHost
{
	public StandIn.WebServer web;
	public StandIn.GameServer gameServer;
	CommonDefine.Phase m_lastPhase = CommonDefine.Phase.None;
	bool m_pageOpened;

	// Prints each phase change (the game's log goes to the console through Debug.Log).
	public bool printPhases = true;

	public static bool BuildScene(string name)
	{
		switch (name)
		{
			case "Boot":
				Engine.CreateSceneObject("TitleStart").AddComponent<TitleStart>();
				// Picks the language at the start and is kept (DontDestroyOnLoad); its language tables by name.
				NGUILocalizationManager localization = Engine.CreateSceneObject("NGUILocalizationManager").AddComponent<NGUILocalizationManager>();
				localization.arrLanguage = new TextAsset[] { Resources.Load<TextAsset>("English"), Resources.Load<TextAsset>("French") };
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

		// The stage loader updates before the phases that wait for its loads (the project's script execution order).
		Add<StageLoader>();
		// The scene's music per phase: the main menu plays its out-game music (a clip with no data, looping).
		Add<PhaseManager>().phaseInfo = new PhaseManager.PhaseInfo[] { new PhaseManager.PhaseInfo { phase = CommonDefine.Phase.Mainmenu, bgmAudioClip = new AudioClip { name = "Mainmenu" } } };
		Add<PhaseInitialize>();
		Add<PhaseCI>();
		Add<PhaseTitle>();
		// The menu phase's panel is the main menu prefab, placed in the scene.
		Add<PhaseMainmenu>().panelMainMenu = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/OutGame/Prefabs/PanelMainMenu"))).GetComponent<PanelMainMenu>();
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
		Add<DownloadAssetManager>();
		Add<BowlingPlayerManager>();
		Add<BowlingGameSystem>();
		Add<DragHelper>();
		Add<SelroTo>();
		Add<AudioManager>();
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
		gameServer = new StandIn.GameServer();
		gameServer.Start();
		StandIn.WebServer.Port = 0;
		StandIn.WebServer.GameServerHost = StandIn.GameServer.Address;
		StandIn.WebServer.GameServerPort = StandIn.GameServer.Port;
		web = new StandIn.WebServer();
		web.Start();
		gameServer.Web = web;
		WWW.Host = web.BaseUrl;
		Engine.SceneLoader = BuildScene;
		Engine.PrefabBuilder = Prefabs.Build;
	}

	// The player closes the game and starts it again; the servers keep running.
	public void Restart()
	{
		Engine.Reset();
		m_pageOpened = false;
		Engine.LoadScene("Boot");
	}

	public void Stop()
	{
		Engine.Reset();
		if (web != null) web.Stop();
		if (gameServer != null) gameServer.Stop();
	}

	public void Frame()
	{
		Engine.Frame();
		Thread.Sleep(1);
		PhaseManager pm = PhaseManager.Instance;
		// Once a start, as the title screen shows.
		if (!m_pageOpened && pm != null && pm.CurrentPhase == CommonDefine.Phase.Title)
		{
			m_pageOpened = true;
			CanvasPage.Open();
		}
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
