// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm over real HTTP. Every request goes to the
// address the setting WWW.Host names (GAME_WWW_HOST, e.g. http://127.0.0.1:8780), keeping the path and the
// query of the address the game wrote; with no host set, a request fails at once. No run calls the
// addresses written in the code.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly StringBuilder m_data = new StringBuilder();

		public void AddField(string fieldName, string value)
		{
			if (m_data.Length > 0) m_data.Append('&');
			m_data.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}


		public byte[] data { get { return Encoding.UTF8.GetBytes(m_data.ToString()); } }

		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
	}

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		static string s_host;

		public static string Host
		{
			get { return s_host ?? Environment.GetEnvironmentVariable("GAME_WWW_HOST"); }
			set { s_host = value; }
		}

		volatile bool m_done;
		byte[] m_bytes = new byte[0];
		string m_error;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			string host = Host;
			Uri uri;
			if (string.IsNullOrEmpty(host) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				m_error = string.IsNullOrEmpty(host) ? "no WWW host is set" : "malformed URL " + url;
				m_done = true;
				return;
			}
			HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, host.TrimEnd('/') + uri.PathAndQuery);
			if (postData != null) request.Content = new ByteArrayContent(postData);
			if (headers != null)
			{
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
			}
			Task.Run(() => Send(request));
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await s_client.SendAsync(request))
				{
					m_bytes = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				m_error = e.Message;
			}
			m_done = true;
		}

		public string url { get; private set; }
		public bool isDone { get { return m_done; } }
		/// <summary>
		/// Progress jumps from 0 to 1 in this stub, unlike Unity, which reports the fraction
		/// downloaded in between.
		/// </summary>
		public float progress { get { return m_done ? 1f : 0f; } }
		public string error { get { return m_done ? m_error : null; } }
		public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(0, 0);
				LoadImageIntoTexture(t);
				return t;
			}
		}

		public AssetBundle assetBundle { get { return m_done && m_error == null ? new AssetBundle() : null; } }

		// A PNG's size is read from its header.
		public void LoadImageIntoTexture(Texture2D tex)
		{
			byte[] b = bytes;
			// Only the size is set, and only for PNG data, so the pixels stay blank, unlike Unity,
			// which decodes PNG or JPG data into the texture.
			if (b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
			{
				tex.width = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
				tex.height = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
			}
		}

		/// <summary>
		/// This stub ignores the version and caches nothing, unlike Unity, which keeps the bundle
		/// in its cache by version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public void Dispose() { }
	}
}
