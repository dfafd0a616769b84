// Stand-in for the game's web API server (the .aspx API that src/BKApi.cs posts to) and the file host
// the tables, notices and images come from: a plain stand-in, not a rebuilt server. HttpListener on
// 127.0.0.1, accounts in memory (WebApi.cs). The request ciphers' stand-ins pass text through unchanged,
// so the MSG form field is read as plain JSON and the replies are plain JSON.
// Settings (static, or from the environment):
//   WebServer.Port            (GAME_WEB_PORT, default 8780; 0 takes a free port)
//   WebServer.GameServerHost  (GAME_SERVER_HOST, default 127.0.0.1)  the game server Login hands out (c10)
//   WebServer.GameServerPort  (GAME_SERVER_PORT, default 8781)       its port (c11)
//   WebServer.XtsFolder       (GAME_XTS_DIR)  the tables served under /xts/; data/xts beside Game.csproj if unset
//   WebServer.ResourceVersion (default 1)     the table version VersionCheck announces
//   WebServer.DataFolder      (GAME_WEB_DATA_DIR)  where the accounts are kept between runs (accounts.json);
//                                                 unset: in memory only
// Paths: POST /<Name>.aspx (the API), GET /xts/<file>, GET /notice/list, GET /image/<name>.png (a 1x1 PNG).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace StandIn
{
	public sealed partial class WebServer
	{
		static int? s_port;
		static string s_gameServerHost, s_xtsFolder;
		static int? s_gameServerPort;

		public static int Port
		{
			get { return s_port ?? EnvInt("GAME_WEB_PORT", 8780); }
			set { s_port = value; }
		}

		public static string GameServerHost
		{
			get { return s_gameServerHost ?? Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "127.0.0.1"; }
			set { s_gameServerHost = value; }
		}

		public static int GameServerPort
		{
			get { return s_gameServerPort ?? EnvInt("GAME_SERVER_PORT", 8781); }
			set { s_gameServerPort = value; }
		}

		public static string XtsFolder
		{
			get { return s_xtsFolder ?? Environment.GetEnvironmentVariable("GAME_XTS_DIR") ?? UnityEngine.Resources.BesideProject("data", "xts") ?? Path.Combine("data", "xts"); }
			set { s_xtsFolder = value; }
		}

		public static int ResourceVersion = 1;

		public static string DataFolder = Environment.GetEnvironmentVariable("GAME_WEB_DATA_DIR");
		static readonly JsonSerializerOptions s_fields = new JsonSerializerOptions { IncludeFields = true };

		static string AccountsFile { get { return DataFolder == null ? null : Path.Combine(DataFolder, "accounts.json"); } }

		void LoadAccounts()
		{
			if (AccountsFile == null || !File.Exists(AccountsFile)) return;
			foreach (WebAccount a in JsonSerializer.Deserialize<List<WebAccount>>(File.ReadAllText(AccountsFile), s_fields)) m_accounts[a.Uid] = a;
		}

		// Called holding m_lock, after each change.
		void SaveAccounts()
		{
			if (AccountsFile == null) return;
			Directory.CreateDirectory(DataFolder);
			File.WriteAllText(AccountsFile, JsonSerializer.Serialize(new List<WebAccount>(m_accounts.Values), s_fields));
		}

		static int EnvInt(string name, int fallback)
		{
			int value;
			return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
		}

		static readonly byte[] s_png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGP4DwQACfsD/fteaysAAAAASUVORK5CYII=");

		HttpListener m_listener;
		readonly object m_lock = new object();

		public int BoundPort { get; private set; }
		public string BaseUrl { get { return "http://127.0.0.1:" + BoundPort; } }

		// Binds 127.0.0.1 on Port (a free port when it is 0) and answers on background threads.
		public int Start()
		{
			LoadAccounts();
			int port = Port;
			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			m_listener = new HttpListener();
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			m_listener.Start();
			BoundPort = port;
			HttpListener listener = m_listener;
			new Thread(() => Listen(listener)) { IsBackground = true, Name = "web server" }.Start();
			return port;
		}

		public void Stop()
		{
			if (m_listener == null) return;
			m_listener.Close();
			m_listener = null;
		}

		void Listen(HttpListener listener)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Serve(context));
			}
		}

		void Serve(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			int status = 200;
			byte[] body;
			string type = "application/json; charset=utf-8";
			try
			{
				string xts = path.StartsWith("/xts/") ? Path.Combine(XtsFolder, Path.GetFileName(path)) : null;
				if (path.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "POST")
				{
					string form;
					using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) form = reader.ReadToEnd();
					string name = Path.GetFileNameWithoutExtension(path);
					string reply = Answer(name, HttpUtility.ParseQueryString(form)["MSG"]);
					if (reply == null) status = 404;
					body = Encoding.UTF8.GetBytes(reply ?? "");
				}
				else if (xts != null && File.Exists(xts))
				{
					body = File.ReadAllBytes(xts);
					type = "application/octet-stream";
				}
				else if (path == "/notice/list")
				{
					body = Encoding.UTF8.GetBytes(NoticeList());
				}
				else if (path.StartsWith("/image/") && path.EndsWith(".png"))
				{
					body = s_png;
					type = "image/png";
				}
				else
				{
					status = 404;
					body = new byte[0];
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("web server: " + path + ": " + e);
				status = 500;
				body = new byte[0];
			}
			try
			{
				context.Response.StatusCode = status;
				context.Response.ContentType = type;
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
				// the client went away
			}
		}

		// Runs one API on the MSG text under the state lock; null for an API this server lacks.
		string Answer(string name, string msg)
		{
			Func<JsonElement, Dictionary<string, object>> handler;
			if (!m_handlers.TryGetValue(name, out handler)) return null;
			Dictionary<string, object> reply;
			try
			{
				using (JsonDocument request = JsonDocument.Parse(msg ?? ""))
				{
					lock (m_lock)
					{
						reply = handler(request.RootElement);
						SaveAccounts();
					}
				}
			}
			catch (JsonException)
			{
				reply = Reply(BowlingKingWebCommon.eWebErrorCode.eWebErrorCode_Failed_Unknown);
			}
			return JsonSerializer.Serialize(reply);
		}

		// The URLs of the tables VersionCheck hands out: every .xts file of XtsFolder, by name.
		List<string> XtsUrls()
		{
			List<string> urls = new List<string>();
			string folder = XtsFolder;
			if (!Directory.Exists(folder)) return urls;
			string[] files = Directory.GetFiles(folder, "*.xts");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files) urls.Add(BaseUrl + "/xts/" + Uri.EscapeDataString(Path.GetFileName(file)));
			return urls;
		}
	}
}
