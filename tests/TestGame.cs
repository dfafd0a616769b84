using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's start, with its own prefs folder, for one test.
public sealed class TestGame : GameHost, IDisposable
{
	public readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public TestGame(bool boot = true)
	{
		printPhases = false;
		Debug.toConsole = false;
		if (boot) Start(folder);
		else StartServers(folder);
	}

	public static CommonDefine.Phase Phase { get { return PhaseManager.Instance == null ? CommonDefine.Phase.None : PhaseManager.Instance.CurrentPhase; } }

	public void RunToPhase(CommonDefine.Phase phase, int maxFrames = 3000)
	{
		Assert.True(RunUntil(() => Phase == phase, maxFrames), "expected phase " + phase + ", still in " + Phase + Errors());
	}

	// A returning player (a new web account, the free slot spin not due yet, then the account's changes) starts
	// the game again and reaches the main menu, its panel in; answers the uid.
	public string ToMainMenu(Action<StandIn.WebAccount> account = null)
	{
		string uid = web.CreateAccount();
		web.WithAccount(uid, a => a.NextFreeSlotMachine = DateTime.Now.AddHours(1));
		if (account != null) web.WithAccount(uid, account);
		AccountManager.Instance.SetUID(uid);
		Restart();
		RunToPhase(CommonDefine.Phase.Mainmenu);
		Assert.True(RunUntil(() => MainMenu._activeSelf && !MainMenu.IsInOrOutAnimationPlaying), "the main menu panel" + Errors());
		return uid;
	}

	// A stored account joined to facebookId (the free slot spin at login put off).
	public string FacebookAccount(string facebookId, string name)
	{
		string uid = web.CreateAccount();
		web.WithAccount(uid, a => { a.FacebookId = facebookId; a.NickName = name; a.NextFreeSlotMachine = DateTime.Now.AddHours(1); });
		return uid;
	}

	// The player of the account starts the game, the canvas page signing in as the account's Facebook id with
	// these friends ("id,name" each); the run ends on the main menu.
	public void StartSignedIn(string uid, params string[] friends)
	{
		web.WithAccount(uid, a => { CanvasPage.FacebookId = a.FacebookId; CanvasPage.Name = a.NickName; });
		CanvasPage.Friends = friends;
		AccountManager.Instance.SetUID(uid);
		Restart();
		RunToPhase(CommonDefine.Phase.Mainmenu);
	}

	// The stored account (live: read its values when they are needed).
	public StandIn.WebAccount Account(string uid)
	{
		StandIn.WebAccount account = null;
		web.WithAccount(uid, a => account = a);
		return account;
	}

	// The main menu panel the menu phase shows (its buttons are the player's way into each part of the game).
	public static PanelMainMenu MainMenu
	{
		get { return ((PhaseMainmenu)Resources.FindObjectsOfTypeAll(typeof(PhaseMainmenu))[0]).panelMainMenu; }
	}

	public static string Errors()
	{
		return Engine.Exceptions.Count == 0 ? "" : "; first script exception: " + Engine.Exceptions[0];
	}

	public void Dispose()
	{
		Stop();
		try { Directory.Delete(folder, true); } catch (IOException) { }
	}

	// A test starts the game as a fresh process would, with none of another test's static state: the first
	// call runs the calling test again in a load context of its own and answers true (the caller returns);
	// inside, it answers false and the test goes on.
	public static bool RanElsewhere(object test, [CallerMemberName] string method = null)
	{
		Assembly tests = typeof(TestGame).Assembly;
		if (AssemblyLoadContext.GetLoadContext(tests) != AssemblyLoadContext.Default) return false;
		OwnProcess process = new OwnProcess(Path.GetDirectoryName(tests.Location));
		try
		{
			Type type = process.LoadFromAssemblyPath(tests.Location).GetType(test.GetType().FullName);
			type.GetMethod(method).Invoke(Activator.CreateInstance(type), null);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		finally
		{
			process.Unload();
		}
		return true;
	}

	sealed class OwnProcess : AssemblyLoadContext
	{
		readonly string m_folder;

		public OwnProcess(string folder) : base(true) { m_folder = folder; }

		protected override Assembly Load(AssemblyName name)
		{
			string path = Path.Combine(m_folder, name.Name + ".dll");
			return name.Name == "Game" || name.Name == "Host" || name.Name == "Tests" ? LoadFromAssemblyPath(path) : null;
		}
	}
}
