// Stand-in for the Unity engine (UnityEngine): application, time, input, screen, player prefs, resources,
// log and the attributes and enums the game names. Settings (static, or from the environment):
//   PlayerPrefs.Folder   (GAME_PREFS_DIR)      folder of the prefs file
//   Resources.Folder     (GAME_RESOURCES_DIR)  the project's Resources/ folder, found beside Game.csproj if unset
//   Screen.width/height                        640 x 960, the game's design size
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Turkish, Unknown }

	public static class Application
	{
		internal static string s_loadedLevelName = "";
		static string s_cachePath;

		// Set by Quit; the host stops its frames.
		public static bool quitRequested { get; private set; }
		// What the game asked the browser page or the device to open (the stand-in opens nothing).
		public static readonly List<string> opened = new List<string>();

		public static string loadedLevelName { get { return s_loadedLevelName; } }
		// The game's store type is the Facebook canvas, which runs in the web player.
		public static bool isWebPlayer { get { return true; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

		public static string temporaryCachePath
		{
			get
			{
				if (s_cachePath == null)
				{
					s_cachePath = Path.Combine(PlayerPrefs.Folder, "cache");
					Directory.CreateDirectory(s_cachePath);
				}
				return s_cachePath;
			}
		}

		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLevel(name); }
		public static void Quit() { quitRequested = true; }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); opened.Add(url); }
		public static void ExternalEval(string script) { Debug.Log("ExternalEval " + script); opened.Add(script); }
		public static void ExternalCall(string function, params object[] args) { Debug.Log("ExternalCall " + function); opened.Add(function); }

		internal static void Reset()
		{
			quitRequested = false;
			s_loadedLevelName = "";
			s_cachePath = null;
			opened.Clear();
		}
	}

	public static class Time
	{
		internal static float s_time, s_realtime, s_deltaTime = 1f / 30f;
		internal static int s_frameCount;

		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float smoothDeltaTime { get { return s_deltaTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float realtimeSinceStartup { get { return s_realtime; } }
	}

	public enum KeyCode { None = 0, Return = 13, Escape = 27, A = 97, S = 115 }

	// What the host or a test sets stands for the player's touch, keys and tilt.
	public static class Input
	{
		static bool s_held, s_heldLastFrame;
		static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }

		public static bool GetMouseButton(int button) { return button == 0 && s_held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_held && !s_heldLastFrame; }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }

		public static void SetTouch(Vector3 position, bool pressed)
		{
			mousePosition = position;
			s_held = pressed;
		}

		// The key counts as pressed down during the next frame.
		public static void PressKey(KeyCode key) { s_down.Add(key); }

		internal static void EndFrame()
		{
			s_heldLastFrame = s_held;
			s_down.Clear();
		}

		internal static void Reset()
		{
			s_held = s_heldLastFrame = false;
			s_down.Clear();
			mousePosition = acceleration = Vector3.zero;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 640;
		public static int height { get; set; } = 960;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName.ToLowerInvariant() + "-device"; } }
	}

	public static class Security
	{
		public static bool PrefetchSocketPolicy(string ip, int port) { return true; }
	}

	// Kept in one JSON file, prefs.json, in Folder; each change is written at once.
	public static class PlayerPrefs
	{
		static string s_folder;
		static Dictionary<string, string> s_values;

		public static string Folder
		{
			get { return s_folder ?? (s_folder = Environment.GetEnvironmentVariable("GAME_PREFS_DIR") ?? Path.Combine(Path.GetTempPath(), "game-prefs")); }
			set { s_folder = value; s_values = null; }
		}

		static string FilePath { get { return Path.Combine(Folder, "prefs.json"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_values == null)
				{
					s_values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
				}
				return s_values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Folder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(s_values));
		}

		static string Get(string key, char type)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.Length > 0 && v[0] == type ? v.Substring(1) : null;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static void SetInt(string key, int value) { Set(key, "i" + value); }
		public static void SetString(string key, string value) { Set(key, "s" + value); }

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) File.WriteAllText(FilePath, JsonSerializer.Serialize(s_values));
		}
	}

	// Reads the project's Resources/ folder: text files are TextAssets, images blank Texture2Ds; a path
	// the folder lacks loads as a blank placeholder GameObject (a prefab that is not here), given what the
	// host says the prefab holds (Engine.PrefabBuilder).
	public static class Resources
	{
		static string s_folder;
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		public static string Folder
		{
			get
			{
				if (s_folder != null) return s_folder;
				s_folder = Environment.GetEnvironmentVariable("GAME_RESOURCES_DIR") ?? BesideProject("Resources");
				return s_folder ?? "Resources";
			}
			set { s_folder = value; s_loaded.Clear(); }
		}

		// A path in the folder of the nearest Game.csproj above the running program; null when there is none.
		internal static string BesideProject(params string[] parts)
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			{
				if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return Path.Combine(d.FullName, Path.Combine(parts));
			}
			return null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type type)
		{
			Object o;
			if (!s_loaded.TryGetValue(path, out o) || o == null)
			{
				o = Read(path);
				s_loaded[path] = o;
			}
			return type.IsInstanceOfType(o) ? o : null;
		}

		static Object Read(string path)
		{
			string dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? "");
			string name = Path.GetFileName(path);
			string file = null;
			if (Directory.Exists(dir))
			{
				foreach (string f in Directory.GetFiles(dir, name + ".*"))
				{
					if (Path.GetFileNameWithoutExtension(f) == name) { file = f; break; }
				}
			}
			Object o;
			switch (file == null ? "" : Path.GetExtension(file).ToLowerInvariant())
			{
				case ".txt": case ".xml": case ".bytes": case ".json": o = new TextAsset(File.ReadAllBytes(file)); break;
				case ".png": case ".jpg": o = new Texture2D(0, 0); break;
				case ".ttf": o = new Font(); break;
				case ".wav": case ".ogg": o = new AudioClip(); break;
				default:
					GameObject prefab = Engine.CreatePlaceholder(name, true);
					if (Engine.PrefabBuilder != null) Engine.PrefabBuilder(path, prefab);
					o = prefab;
					break;
			}
			o.name = name;
			return o;
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> list = Engine.FindObjects(type, true);
			foreach (Object o in s_loaded.Values) if (type.IsInstanceOfType(o)) list.Add(o);
			return list.ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}

	public static class Debug
	{
		// Writes the game's log to the console unless set to false.
		public static bool toConsole = Environment.GetEnvironmentVariable("GAME_QUIET") == null;

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("warning: ", message); }
		public static void LogError(object message) { Write("error: ", message); }

		public static void LogException(Exception e)
		{
			Engine.Exceptions.Add(e);
			Write("exception: ", e);
		}

		static void Write(string level, object message)
		{
			if (toConsole) Console.WriteLine(level + message);
		}
	}

	public struct LayerMask
	{
		static readonly List<string> s_names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		public int value;

		// The project's own layers are numbered from 8 on in the order they are first named.
		public static int NameToLayer(string name)
		{
			int i = s_names.IndexOf(name);
			if (i >= 0) return i;
			s_names.Add(name);
			return s_names.Count - 1;
		}

		public static explicit operator int(LayerMask mask) { return mask.value; }
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
	}

	public sealed class GUILayoutOption { }

	public static class GUILayout
	{
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
