// Stand-in for the networking library's server side: listens on 127.0.0.1, gives each client a host id, and runs
// one receive thread per client. Received calls go to the attached stubs while holding SyncRoot, so handlers
// never run at the same time as each other. A client whose connection drops keeps its host id, and what is sent
// to it meanwhile waits, until it comes back with that id (a Hello that resumes) or closes with Bye.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetServer : NetCore
	{
		public delegate void ClientDelegate(HostID client);

		class Remote
		{
			public FrameSocket socket;
			public readonly List<byte[]> pending = new List<byte[]>();
		}

		readonly Dictionary<HostID, Remote> m_remotes = new Dictionary<HostID, Remote>();
		TcpListener m_listener;
		Guid m_protocolVersion;
		int m_lastHostID = (int)HostID.HostID_Server;

		// Held while a handler or a join/leave event runs.
		public readonly object SyncRoot = new object();

		public event ClientDelegate OnClientLeave;

		public int Port { get; private set; }

		// Port 0 takes a free port; Port then tells which.
		public void Start(int port, Guid protocolVersion)
		{
			m_protocolVersion = protocolVersion;
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			TcpListener listener = m_listener;
			new Thread(() => AcceptLoop(listener)) { IsBackground = true, Name = "NetServer accept" }.Start();
		}

		public void Stop()
		{
			if (m_listener == null)
			{
				return;
			}
			m_listener.Stop();
			m_listener = null;
			lock (m_remotes)
			{
				foreach (Remote remote in m_remotes.Values)
				{
					remote.socket?.Close();
				}
				m_remotes.Clear();
			}
		}

		// Cuts a client's connection without a Bye, as a network fault would; the client may resume.
		public void Drop(HostID client)
		{
			lock (m_remotes)
			{
				Remote remote;
				if (m_remotes.TryGetValue(client, out remote) && remote.socket != null)
				{
					remote.socket.Close();
				}
			}
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			byte[] data = msg.ToArray();
			bool all = true;
			lock (m_remotes)
			{
				foreach (HostID id in remotes)
				{
					Remote remote;
					if (!m_remotes.TryGetValue(id, out remote))
					{
						all = false;
					}
					else if (remote.socket == null || !remote.socket.Send(FrameKind.Rmi, data))
					{
						remote.pending.Add(data);
					}
				}
			}
			return all;
		}

		void AcceptLoop(TcpListener listener)
		{
			while (true)
			{
				Socket socket;
				try
				{
					socket = listener.AcceptSocket();
				}
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
				{
					return;
				}
				FrameSocket connection = new FrameSocket(socket);
				new Thread(() => Serve(connection)) { IsBackground = true, Name = "NetServer client" }.Start();
			}
		}

		void Serve(FrameSocket connection)
		{
			HostID id = Welcome(connection);
			if (id == HostID.HostID_None)
			{
				connection.Close();
				return;
			}
			FrameKind kind;
			byte[] payload;
			while (connection.Receive(out kind, out payload))
			{
				if (kind == FrameKind.Bye)
				{
					connection.Close();
					Leave(id, connection);
					return;
				}
				if (kind == FrameKind.Rmi)
				{
					lock (SyncRoot)
					{
						RmiID unprocessed = Dispatch(id, payload, null);
						if (unprocessed != RmiID.RmiID_None)
						{
							Log("no stub took RMI " + (int)unprocessed + " from " + id);
						}
					}
				}
			}
			connection.Close();
			lock (m_remotes)
			{
				Remote remote;
				if (m_remotes.TryGetValue(id, out remote) && remote.socket == connection)
				{
					remote.socket = null;
				}
			}
		}

		HostID Welcome(FrameSocket connection)
		{
			FrameKind kind;
			byte[] hello;
			if (!connection.Receive(out kind, out hello) || kind != FrameKind.Hello || hello.Length != 20)
			{
				return HostID.HostID_None;
			}
			HostID resume = (HostID)BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(hello, 16, 4));
			HostID id = HostID.HostID_None;
			ErrorType error = ErrorType.Ok;
			byte[] reply = new byte[4];
			lock (m_remotes)
			{
				Remote remote;
				if (new Guid(new ReadOnlySpan<byte>(hello, 0, 16)) != m_protocolVersion)
				{
					error = ErrorType.ProtocolVersionMismatch;
				}
				else if (resume == HostID.HostID_None)
				{
					id = (HostID)Interlocked.Increment(ref m_lastHostID);
					m_remotes[id] = new Remote { socket = connection };
				}
				else if (m_remotes.TryGetValue(resume, out remote))
				{
					id = resume;
					remote.socket?.Close();
					remote.socket = connection;
				}
				else
				{
					error = ErrorType.DisconnectFromRemote;
				}
				if (id == HostID.HostID_None)
				{
					BinaryPrimitives.WriteInt32LittleEndian(reply, (int)error);
					connection.Send(FrameKind.Reject, reply);
					return id;
				}
				BinaryPrimitives.WriteInt32LittleEndian(reply, (int)id);
				connection.Send(FrameKind.Welcome, reply);
				foreach (byte[] data in m_remotes[id].pending)
				{
					connection.Send(FrameKind.Rmi, data);
				}
				m_remotes[id].pending.Clear();
			}
			return id;
		}

		void Leave(HostID id, FrameSocket connection)
		{
			lock (m_remotes)
			{
				Remote remote;
				if (!m_remotes.TryGetValue(id, out remote) || remote.socket != connection)
				{
					return;
				}
				m_remotes.Remove(id);
			}
			if (OnClientLeave != null)
			{
				lock (SyncRoot)
				{
					OnClientLeave(id);
				}
			}
		}
	}
}
