using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Headers and form fields gathered for the next WWWManager load that asks for them
/// (LoadWWWAsync with useRequest); that load takes them and the request starts empty again.
/// </summary>
public class WWWRequest
{
	Dictionary<string, string> m_headers = new Dictionary<string, string>();
	WWWForm m_form = null;

	public void AddHeaderData(string key, string value)
	{
		m_headers[key] = value;
	}

	public void AddPostData(string key, string value)
	{
		if (m_form == null)
		{
			m_form = new WWWForm();
		}
		m_form.AddField(key, value);
	}

	/// <summary>
	/// A POST when form fields were added, else a GET; either way the request is emptied.
	/// </summary>
	public WWW MakeWWW(string url)
	{
		WWW www = null;
		if (m_form != null)
		{
			www = new WWW(url, m_form.data, m_headers);
		}
		else
		{
			www = new WWW(url, null, m_headers);
		}

		m_headers = new Dictionary<string, string>();
		m_form = null;
		return www;
	}
}
