// Stand-in for the networking library's TCP transport: one connection carrying frames, each an Int32 length
// (little-endian) then a kind byte and the payload. A client opens with Hello (protocol version and, when it
// resumes a dropped session, its old host id); the server answers Welcome (the host id) or Reject (an ErrorType).
using System;
using System.Buffers.Binary;
using System.Net.Sockets;

namespace Nettention.Proud
{
	public enum FrameKind : byte
	{
		Hello = 1,
		Welcome = 2,
		Reject = 3,
		Rmi = 4,
		Bye = 5,
	}

	public class FrameSocket
	{
		const int MaxFrame = 16 * 1024 * 1024;

		readonly Socket m_socket;
		readonly object m_sendLock = new object();

		public FrameSocket(Socket socket)
		{
			m_socket = socket;
			m_socket.NoDelay = true;
		}

		public static FrameSocket Connect(string host, int port)
		{
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				socket.Connect(host, port);
			}
			catch
			{
				socket.Dispose();
				throw;
			}
			return new FrameSocket(socket);
		}

		public bool Send(FrameKind kind, byte[] payload)
		{
			byte[] frame = new byte[5 + payload.Length];
			BinaryPrimitives.WriteInt32LittleEndian(frame, 1 + payload.Length);
			frame[4] = (byte)kind;
			payload.CopyTo(frame, 5);
			try
			{
				lock (m_sendLock)
				{
					m_socket.Send(frame);
				}
				return true;
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
				return false;
			}
		}

		// Blocks for the next frame; false when the connection ended or sent a malformed frame.
		public bool Receive(out FrameKind kind, out byte[] payload)
		{
			kind = 0;
			payload = null;
			byte[] head = new byte[4];
			if (!ReceiveAll(head))
			{
				return false;
			}
			int length = BinaryPrimitives.ReadInt32LittleEndian(head);
			if (length < 1 || length > MaxFrame)
			{
				return false;
			}
			byte[] body = new byte[length];
			if (!ReceiveAll(body))
			{
				return false;
			}
			kind = (FrameKind)body[0];
			payload = new byte[length - 1];
			Array.Copy(body, 1, payload, 0, payload.Length);
			return true;
		}

		bool ReceiveAll(byte[] buffer)
		{
			int done = 0;
			try
			{
				while (done < buffer.Length)
				{
					int n = m_socket.Receive(buffer, done, buffer.Length - done, SocketFlags.None);
					if (n == 0)
					{
						return false;
					}
					done += n;
				}
				return true;
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
				return false;
			}
		}

		// Safe to call more than once; a blocked Receive on another thread then returns false.
		public void Close()
		{
			try
			{
				m_socket.Shutdown(SocketShutdown.Both);
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
			}
			m_socket.Dispose();
		}

		// The client's half of the opening: the host id the server gave, or HostID_None with the reason.
		public HostID Hello(Guid protocolVersion, HostID resume, out ErrorType error)
		{
			byte[] hello = new byte[20];
			protocolVersion.TryWriteBytes(hello);
			BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(hello, 16, 4), (int)resume);
			FrameKind kind;
			byte[] reply;
			if (!Send(FrameKind.Hello, hello) || !Receive(out kind, out reply) || reply.Length != 4)
			{
				error = ErrorType.TCPConnectFailure;
				return HostID.HostID_None;
			}
			int value = BinaryPrimitives.ReadInt32LittleEndian(reply);
			if (kind == FrameKind.Welcome)
			{
				error = ErrorType.Ok;
				return (HostID)value;
			}
			error = kind == FrameKind.Reject ? (ErrorType)value : ErrorType.TCPConnectFailure;
			return HostID.HostID_None;
		}
	}
}
