/*
 * Downloads a list of patch files one at a time and keeps each .xts file's bytes in memory under
 * its bare file name, where GetCacheData hands out copies to readers such as RankManager.
 * ProcessPatch fills a queue and starts the chain. Each download's callback stores the file at the
 * head of the queue, removes it on success, and calls PatchFile to fetch the next one. When the
 * queue is empty, EndPatch records the patch version against the server type the patch was for.
 * PatchProcess reports progress from the remaining queue length.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

using BraveRix;

public class ResourceManager
{
	private const string playerprefs_Review_resourceversion = "Review_rv";
	private const string playerprefs_Real_resourceversion = "Real_rv";
	private const string playerprefs_Dev_resourceversion = "Dev_rv";

	private const string ext_zip = ".zip";
	private const string ext_xts = ".xts";

	private int m_iCurrentPatchVersion = 0;
	private int m_iPatchFileCount = 0;

	private Queue<string> m_qPatchFiles = null;
	private bool m_isPatching = false;

	private BraveRix.eServerType m_serverType = BraveRix.eServerType.eServerType_Real;

	private int m_iResourceReviewVersion = 0;
	private int m_iResourceRealVersion = 0;
	private int m_iResourceDevVersion = 0;

	/// <summary>
	/// File name to raw bytes for every downloaded .xts file; a later file with the same name
	/// replaces the earlier one.
	/// </summary>
	private Dictionary<string, byte[]> m_dictXtsCache = new Dictionary<string, byte[]>();

	private static ResourceManager m_instance = null;

  public ResourceManager()
  {
    LoadVersionFile();
  }

	public static ResourceManager Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = new ResourceManager();
			}
			return m_instance;
		}
	}

	public void ResetVersion()
	{
		m_iResourceReviewVersion = 0;
		m_iResourceRealVersion = 0;
		m_iResourceDevVersion = 0;
	}

	/// <summary>
	/// With an empty file list, StartPatch returns without setting the patching flag or recording
	/// the version.
	/// </summary>
	public void ProcessPatch(BraveRix.eServerType serverType, int patchVersion, string[] files)
	{
		m_serverType = serverType;
		m_iCurrentPatchVersion = patchVersion;

		m_iPatchFileCount = files.Length;
		m_qPatchFiles = new Queue<string>(files);
		StartPatch();
	}

  /// <summary>
  /// Returns a fresh copy, so callers can change the returned array without altering the cached
  /// bytes. Returns null when the name has not been downloaded.
  /// </summary>
  public byte[] GetCacheData(string filePath)
  {
    byte[] data = null;
    if (m_dictXtsCache.TryGetValue(filePath, out data) == true)
    {
      byte[] retData = new byte[data.Length];
      Array.Copy(data, retData, data.Length);
      return retData;
    }
    return null;
  }
  
  private void LoadVersionFile()
  {
		m_iResourceReviewVersion = 0;
		m_iResourceRealVersion = 0;
		m_iResourceDevVersion = 0;
  }

	private void SaveVersionFile(BraveRix.eServerType eServerType)
	{
	}

  /// <summary>
  /// The head of the queue stays in place while its download runs; it is removed only after the
  /// callback has stored it.
  /// </summary>
  private void PatchFile()
  {
    if (m_qPatchFiles.Count > 0)
    {
			string file = m_qPatchFiles.Peek();
			WWWManager.Instance.LoadWWWAsync(file, CallbackLoadComplete);
		}
    else
    {
      EndPatch();
    }
  }

  private void NextFile()
  {
    if (m_qPatchFiles.Count == 0)
    {
      EndPatch();
			return;
    }
    m_qPatchFiles.Dequeue();
  }

  private void StartPatch()
  {
    if (m_qPatchFiles.Count == 0)
    {
      return;
    }

    m_isPatching = true;
    PatchFile();
  }

  private void EndPatch()
  {
    m_isPatching = false;

		if (m_serverType == BraveRix.eServerType.eServerType_Review)
		{
			m_iResourceReviewVersion = m_iCurrentPatchVersion;
		}
		else if (m_serverType == BraveRix.eServerType.eServerType_Real)
		{
			m_iResourceRealVersion = m_iCurrentPatchVersion;
		}
		else
		{
			m_iResourceDevVersion = m_iCurrentPatchVersion;
		}

    SaveVersionFile(m_serverType);
  }

	private bool SaveCurrentPatchFile(byte[] bytes)
	{
		string path = m_qPatchFiles.Peek();
		string filename = System.IO.Path.GetFileName(path);
		string extension = System.IO.Path.GetExtension(path);

		// Only .xts files are cached. Other files are skipped but still count as saved, so the
		// queue moves on. The extension test is case-sensitive.
		if (extension == ext_xts)
		{
			if (m_dictXtsCache.ContainsKey(filename))
			{
				m_dictXtsCache[filename] = bytes;
			}
			else
			{
				m_dictXtsCache.Add(filename, bytes);
			}
		}
		
		return true;
	}

	#region Save Version File
	private string GetVersionFilePath(BraveRix.eServerType eServerType)
	{
		string filename = GetVersionFileName(eServerType);
		return Path.Combine(Application.temporaryCachePath, filename);
	}

	private string GetVersionFileName(BraveRix.eServerType eServerType)
	{
		if (eServerType == BraveRix.eServerType.eServerType_Review)
		{
			return playerprefs_Review_resourceversion;
		}
		else if (eServerType == BraveRix.eServerType.eServerType_Real)
		{
			return playerprefs_Real_resourceversion;
		}
		else
		{
			return playerprefs_Dev_resourceversion;
		}
	}
	#endregion

	/// <summary>
	/// A failed download does not dequeue, so PatchFile asks for the same file again.
	/// </summary>
	private void CallbackLoadComplete(WWWManager.WWWObject wwwObject)
	{
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			if( SaveCurrentPatchFile(wwwObject.www.bytes) ) {
				NextFile();
			}
		}
		PatchFile();
	}

	public int ResourceReviewVersion
	{
		get
		{
			return m_iResourceReviewVersion;
		}
	}

	public int ResourceRealVersion
	{
		get
		{
			return m_iResourceRealVersion;
		}
	}

	public int ResourceDevVersion
	{
		get
		{
			return m_iResourceDevVersion;
		}
	}

	public bool IsPatching
	{
		get
		{
			return m_isPatching;
		}
	}

	/// <summary>
	/// Share of files finished, from 0 to 1: with 4 files and 1 still queued it gives 1 - 1/4 =
	/// 0.75. With no patch started the count is 0, so it reports 1 without touching the null queue.
	/// </summary>
	public float PatchProcess
	{
		get
		{
			if (m_iPatchFileCount == 0)
			{
				return 1.0f;
			}
			return 1.0f - (float)m_qPatchFiles.Count / (float)m_iPatchFileCount;
		}
	}
}
