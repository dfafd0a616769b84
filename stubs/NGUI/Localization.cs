// Stand-in for the NGUI UI library (2.x, with the project's Get(key, args)): the localization table. One
// instance always exists (made on first use when the scene has none, kept across scene loads). Selecting a
// language loads its "Key = Value" text asset: the one of that name in `languages`, else Resources/<language>.
// Get returns the value, or the key itself when the language has no such key.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
	static Localization s_instance;

	public TextAsset[] languages;

	[SerializeField] string m_language = "";
	readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

	public static Localization instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = (Localization)FindObjectOfType(typeof(Localization));
				if (s_instance == null)
				{
					GameObject go = new GameObject("Localization");
					DontDestroyOnLoad(go);
					s_instance = go.AddComponent<Localization>();
				}
			}
			return s_instance;
		}
	}

	// A language with no text asset is still selected; its keys then read as themselves.
	public string currentLanguage
	{
		get { return m_language; }
		set
		{
			TextAsset asset = null;
			if (languages != null)
			{
				foreach (TextAsset a in languages)
				{
					if (a != null && a.name == value) { asset = a; break; }
				}
			}
			if (asset == null) asset = Resources.Load(value, typeof(TextAsset)) as TextAsset;
			if (asset == null) Debug.LogWarning("Localization: no text for language " + value);
			m_language = value;
			Load(asset == null ? "" : asset.text);
		}
	}

	// One "Key = Value" a line; blank lines and lines starting with // are skipped; \n in a value is a line break.
	void Load(string text)
	{
		m_values.Clear();
		foreach (string raw in text.Split('\n'))
		{
			string line = raw.Trim();
			int eq = line.IndexOf('=');
			if (line.Length == 0 || line.StartsWith("//") || eq <= 0) continue;
			m_values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
		}
	}

	public string Get(string key)
	{
		string value;
		return key != null && m_values.TryGetValue(key, out value) ? value : key;
	}

	public string Get(string key, params object[] args)
	{
		return string.Format(Get(key), args);
	}
}
