using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Nettention.Proud;

namespace UnBrokenSocket
{
	/// <summary>
	/// A game-server connection that outlives short network faults. A background thread connects and
	/// receives; everything it learns (join result, received messages, drops) waits in a queue until
	/// FrameMove hands it to the handlers and attached stubs on the caller's thread. When the connection
	/// drops, the client raises OnUnHappyNetworkBegin, waits reConnectionDelay milliseconds and resumes
	/// the same session: OnUnHappyNetworkEnd if that works (what was sent meanwhile goes out then),
	/// OnLeaveServer if not. Close ends the session quietly: no event follows it, and events still
	/// queued are dropped.
	/// </summary>
	public class Client : NetCore
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo errorInfo);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);
		public delegate void ErrorDelegate(ErrorInfo errorInfo);
		public delegate void DebugLogDelegate(string log);
		public delegate void ExceptionDelegate(Exception e);
		public delegate void NoRmiProcessedDelegate(RmiID rmiID);
		public delegate void UnHappyNetworkBeginDelegate(DateTime startTime);
		public delegate void UnHappyNetworkEndDelegate(DateTime startTime, DateTime endTime);
		public delegate void ChangeServerBeginDelegate(DateTime time);
		public delegate void ChangeServerEndDelegate(DateTime time);

		public event JoinServerCompleteDelegate OnJoinServerComplete;
		public event LeaveServerDelegate OnLeaveServer;
		public event ErrorDelegate OnError;
		public event DebugLogDelegate OnDebugLog;
		public event ExceptionDelegate OnException;
		public event NoRmiProcessedDelegate OnNoRmiProcessed;
		public event UnHappyNetworkBeginDelegate OnUnHappyNetworkBegin;
		public event UnHappyNetworkEndDelegate OnUnHappyNetworkEnd;
		public event ChangeServerBeginDelegate OnChangeServerBegin;
		public event ChangeServerEndDelegate OnChangeServerEnd;

		// A queued connection event or received message of the current session.
		struct Item
		{
			public Action evt;
			public byte[] rmi;
		}

		readonly object m_lock = new object();
		readonly Queue<Item> m_queue = new Queue<Item>();
		readonly List<byte[]> m_unsent = new List<byte[]>();
		ConnectionParam m_param;
		FrameSocket m_socket;
		HostID m_hostID = HostID.HostID_None;
		// Close, Connection and ChangeServer start a new session; threads of an older one are ignored, its queued items dropped.
		int m_session;

		/// <summary>
		/// Starts connecting to param.serverIP:serverPort; the result comes through OnJoinServerComplete.
		/// False only when there is nothing to connect to.
		/// </summary>
		public bool Connection(ConnectionParam param)
		{
			if (param == null || param.param == null || string.IsNullOrEmpty(param.param.serverIP) || param.param.serverPort == 0)
			{
				return false;
			}
			int session = EndSession();
			m_param = param;
			if (param.attachProxy != null)
			{
				AttachProxy(param.attachProxy);
			}
			if (param.attachStub != null)
			{
				AttachStub(param.attachStub);
			}
			Start(session, param.param.serverIP, param.param.serverPort, false);
			return true;
		}

		/// <summary>
		/// Leaves this server and joins another: OnChangeServerBegin, then OnJoinServerComplete and
		/// OnChangeServerEnd once joined, or OnChangeServerEnd and OnLeaveServer if the new server cannot be
		/// reached.
		/// </summary>
		public void ChangeServer(string serverIP, ushort serverPort)
		{
			if (m_param == null)
			{
				return;
			}
			int session = EndSession();
			Post(session, () => OnChangeServerBegin?.Invoke(DateTime.Now));
			Start(session, serverIP, serverPort, true);
		}

		public void Close()
		{
			EndSession();
		}

		/// <summary>
		/// Delivers what the network thread queued, in arrival order: events, and up to accRecvPacketCount
		/// messages (all of them when more than accRecvPacketOverCount wait).
		/// </summary>
		public void FrameMove()
		{
			int delivered = 0;
			while (true)
			{
				Item item;
				lock (m_lock)
				{
					if (m_queue.Count == 0)
					{
						return;
					}
					if (m_queue.Peek().rmi != null && m_param.accRecvPacketCount > 0 && delivered >= m_param.accRecvPacketCount
						&& m_queue.Count <= m_param.accRecvPacketOverCount)
					{
						return;
					}
					item = m_queue.Dequeue();
				}
				try
				{
					if (item.rmi != null)
					{
						delivered++;
						RmiID unprocessed = Dispatch(HostID.HostID_Server, item.rmi, null);
						if (unprocessed != RmiID.RmiID_None && OnNoRmiProcessed != null)
						{
							OnNoRmiProcessed(unprocessed);
						}
					}
					else
					{
						item.evt();
					}
				}
				catch (Exception e) when (OnException != null)
				{
					OnException(e);
				}
			}
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			if (Array.IndexOf(remotes, HostID.HostID_Server) < 0)
			{
				return false;
			}
			byte[] data = msg.ToArray();
			lock (m_lock)
			{
				if (m_socket != null && m_socket.Send(FrameKind.Rmi, data))
				{
					return true;
				}
				if (m_hostID == HostID.HostID_None)
				{
					return false;
				}
				m_unsent.Add(data);
				return true;
			}
		}

		public override void Log(string text)
		{
			if (OnDebugLog != null)
			{
				OnDebugLog(text);
			}
			else
			{
				base.Log(text);
			}
		}

		int EndSession()
		{
			FrameSocket socket;
			int session;
			lock (m_lock)
			{
				session = ++m_session;
				socket = m_socket;
				m_socket = null;
				m_hostID = HostID.HostID_None;
				m_queue.Clear();
				m_unsent.Clear();
			}
			if (socket != null)
			{
				socket.Send(FrameKind.Bye, new byte[0]);
				socket.Close();
			}
			return session;
		}

		void Post(int session, Action evt)
		{
			lock (m_lock)
			{
				if (session == m_session)
				{
					m_queue.Enqueue(new Item { evt = evt });
				}
			}
		}

		void Start(int session, string serverIP, int serverPort, bool isChangeServer)
		{
			Thread thread = new Thread(() => Run(session, serverIP, serverPort, isChangeServer));
			thread.IsBackground = true;
			thread.Name = "UnBrokenSocket.Client";
			thread.Start();
		}

		ErrorType Open(string serverIP, int serverPort, HostID resume, out FrameSocket socket, out HostID hostID)
		{
			hostID = HostID.HostID_None;
			try
			{
				socket = FrameSocket.Connect(serverIP, serverPort);
			}
			catch (Exception e) when (e is SocketException || e is ArgumentException)
			{
				socket = null;
				return ErrorType.TCPConnectFailure;
			}
			ErrorType error;
			hostID = socket.Hello(m_param.param.protocolVersion, resume, out error);
			if (error != ErrorType.Ok)
			{
				socket.Close();
				socket = null;
			}
			return error;
		}

		void Run(int session, string serverIP, int serverPort, bool isChangeServer)
		{
			FrameSocket socket;
			HostID hostID;
			ErrorType error = Open(serverIP, serverPort, HostID.HostID_None, out socket, out hostID);
			if (error != ErrorType.Ok)
			{
				if (isChangeServer)
				{
					Post(session, () => OnChangeServerEnd?.Invoke(DateTime.Now));
					Post(session, () => OnLeaveServer?.Invoke(new ErrorInfo(error)));
				}
				else
				{
					Post(session, () => OnJoinServerComplete?.Invoke(new ErrorInfo(error)));
				}
				return;
			}
			lock (m_lock)
			{
				if (session != m_session)
				{
					socket.Close();
					return;
				}
				m_socket = socket;
				m_hostID = hostID;
			}
			Post(session, () => OnJoinServerComplete?.Invoke(new ErrorInfo(ErrorType.Ok)));
			if (isChangeServer)
			{
				Post(session, () => OnChangeServerEnd?.Invoke(DateTime.Now));
			}
			while (Receive(session, socket) && Resume(session, serverIP, serverPort, out socket))
			{
			}
			socket?.Close();
		}

		// Queues what the connection receives; true when it dropped (not closed here, nor by the server's Bye).
		bool Receive(int session, FrameSocket socket)
		{
			FrameKind kind;
			byte[] payload;
			while (socket.Receive(out kind, out payload))
			{
				if (kind == FrameKind.Rmi)
				{
					lock (m_lock)
					{
						if (session == m_session)
						{
							m_queue.Enqueue(new Item { rmi = payload });
						}
					}
				}
				else if (kind == FrameKind.Bye)
				{
					Lose(session, ErrorType.DisconnectFromRemote);
					return false;
				}
			}
			socket.Close();
			lock (m_lock)
			{
				if (session != m_session)
				{
					return false;
				}
				m_socket = null;
			}
			return true;
		}

		bool Resume(int session, string serverIP, int serverPort, out FrameSocket socket)
		{
			DateTime begin = DateTime.Now;
			Post(session, () => OnUnHappyNetworkBegin?.Invoke(begin));
			Thread.Sleep(Math.Max(0, m_param.reConnectionDelay));
			HostID hostID;
			lock (m_lock)
			{
				hostID = m_hostID;
			}
			ErrorType error = Open(serverIP, serverPort, hostID, out socket, out hostID);
			if (error != ErrorType.Ok)
			{
				Post(session, () => OnError?.Invoke(new ErrorInfo(error, "reconnect failed")));
				Lose(session, error);
				return false;
			}
			lock (m_lock)
			{
				if (session != m_session)
				{
					return false;
				}
				m_socket = socket;
				foreach (byte[] data in m_unsent)
				{
					socket.Send(FrameKind.Rmi, data);
				}
				m_unsent.Clear();
			}
			DateTime end = DateTime.Now;
			Post(session, () => OnUnHappyNetworkEnd?.Invoke(begin, end));
			return true;
		}

		void Lose(int session, ErrorType error)
		{
			lock (m_lock)
			{
				if (session != m_session)
				{
					return;
				}
				m_socket = null;
				m_hostID = HostID.HostID_None;
				m_unsent.Clear();
			}
			Post(session, () => OnLeaveServer?.Invoke(new ErrorInfo(error)));
		}
	}
}
