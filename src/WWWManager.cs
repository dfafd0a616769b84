using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads addresses over WWW in coroutines and hands each finished load to its callback. Every load
/// is kept under the private key of its address (MakePrivateKey(url)), so a screen that closes can
/// stop it with StopWWW and its callback never arrives. Created on first use, it lives across scene
/// loads.
/// </summary>
public class WWWManager : MonoBehaviour
{
	public delegate void Callback(WWWObject wwwObject);

	/// <summary>
	/// One load: the address asked for and its WWW; Texture is the reply read as an image.
	/// </summary>
	public class WWWObject
	{
		public string wwwPath;
		public WWW www;

		Texture2D m_texture = null;

		public WWWObject(string path, WWW _www)
		{
			wwwPath = path;
			www = _www;
		}

		public Texture2D Texture
		{
			get
			{
				if (m_texture == null && IsSuccessWWWObject(this))
				{
					m_texture = www.texture;
				}
				return m_texture;
			}
		}
	}

	class LoadInfo
	{
		public string key;
		public WWWObject wwwObject;
		public Callback callback;
		public IEnumerator routine;
	}

	static WWWManager s_instance = null;

	WWWRequest m_wwwRequest = new WWWRequest();
	Dictionary<string, List<LoadInfo>> m_dictLoadInfos = new Dictionary<string, List<LoadInfo>>();

	public static WWWManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = FindObjectOfType(typeof(WWWManager)) as WWWManager;
				if (s_instance == null)
				{
					GameObject instGO = new GameObject("WWWManager");
					DontDestroyOnLoad(instGO);
					s_instance = instGO.AddComponent<WWWManager>();
				}
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Headers and post data for the next load that is started with useRequest.
	/// </summary>
	public WWWRequest WWWRequest
	{
		get
		{
			return m_wwwRequest;
		}
	}

	public static string MakePrivateKey(string url)
	{
		return url ?? string.Empty;
	}

	public static bool IsSuccessWWWObject(WWWObject wwwObject)
	{
		return wwwObject != null && wwwObject.www != null && wwwObject.www.isDone && string.IsNullOrEmpty(wwwObject.www.error);
	}

	/// <summary>
	/// An address that names its protocol (http://, https://, file://...) is complete as it is.
	/// </summary>
	public static bool IsProtocolPath(string path)
	{
		return !string.IsNullOrEmpty(path) && path.Contains("://");
	}

	public void LoadWWWAsync(string url, Callback callback)
	{
		LoadWWWAsync(url, false, callback);
	}

	public void LoadWWWAsync(string url, bool useRequest, Callback callback)
	{
		LoadWWWAsync(url, useRequest, true, callback);
	}

	/// <summary>
	/// useRequest sends what WWWRequest has gathered. stopSameKey stops a load of the same address
	/// still running; without it several callers (slots sharing an icon) each get their callback.
	/// </summary>
	public void LoadWWWAsync(string url, bool useRequest, bool stopSameKey, Callback callback)
	{
		string key = MakePrivateKey(url);
		if (stopSameKey)
		{
			StopWWW(key);
		}

		WWW www = useRequest ? m_wwwRequest.MakeWWW(url) : new WWW(url);

		LoadInfo loadInfo = new LoadInfo();
		loadInfo.key = key;
		loadInfo.wwwObject = new WWWObject(url, www);
		loadInfo.callback = callback;
		loadInfo.routine = LoadWWW(loadInfo);

		List<LoadInfo> list = null;
		if (m_dictLoadInfos.TryGetValue(key, out list) == false)
		{
			list = new List<LoadInfo>();
			m_dictLoadInfos.Add(key, list);
		}
		list.Add(loadInfo);

		StartCoroutine(loadInfo.routine);
	}

	public void StopWWW(string key)
	{
		List<LoadInfo> list = null;
		if (key == null || m_dictLoadInfos.TryGetValue(key, out list) == false)
		{
			return;
		}
		m_dictLoadInfos.Remove(key);

		foreach (LoadInfo loadInfo in list)
		{
			StopCoroutine(loadInfo.routine);
			loadInfo.wwwObject.www.Dispose();
		}
	}

	public void StopAllLoadWWW()
	{
		foreach (string key in new List<string>(m_dictLoadInfos.Keys))
		{
			StopWWW(key);
		}
	}

	/// <summary>
	/// The load is taken out of the list before its callback runs, so the callback may start the
	/// same address again.
	/// </summary>
	IEnumerator LoadWWW(LoadInfo loadInfo)
	{
		yield return loadInfo.wwwObject.www;

		List<LoadInfo> list = null;
		if (m_dictLoadInfos.TryGetValue(loadInfo.key, out list))
		{
			list.Remove(loadInfo);
			if (list.Count == 0)
			{
				m_dictLoadInfos.Remove(loadInfo.key);
			}
		}

		if (loadInfo.callback != null)
		{
			loadInfo.callback(loadInfo.wwwObject);
		}
	}
}
