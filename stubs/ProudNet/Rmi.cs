// Stand-in for the networking library (Nettention.Proud): host and message ids, call context, received message,
// error info, the proxy and stub bases that generated RMI code derives from, and NetCore, the side (client or
// server) that proxies send through and that hands received messages to the attached stubs.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Nettention.Proud
{
	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	public enum RmiID
	{
		RmiID_None = 0,
	}

	public enum EncryptMode
	{
		EM_None,
		EM_Secure,
	}

	public enum CompressMode
	{
		CM_None,
	}

	public enum ErrorType
	{
		Ok,
		TCPConnectFailure,
		ProtocolVersionMismatch,
		DisconnectFromRemote,
		DisconnectFromLocal,
	}

	public class ErrorInfo
	{
		public ErrorType errorType;
		public string comment;

		public ErrorInfo(ErrorType errorType, string comment = "")
		{
			this.errorType = errorType;
			this.comment = comment;
		}

		public override string ToString()
		{
			return errorType + " " + comment;
		}
	}

	public class RmiContext
	{
		public HostID sentFrom;
		public bool relayed;
		public object hostTag;
		public EncryptMode encryptMode;
		public CompressMode compressMode;

		// The stand-in's transport is TCP, so every send is reliable; it has no cipher, so "secure" is only a label.
		public static readonly RmiContext SecureReliableSend = new RmiContext { encryptMode = EncryptMode.EM_Secure };
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID;
		public Message ReadOnlyMessage;
		public bool IsRelayed;
		public EncryptMode EncryptMode;
		public CompressMode CompressMode;
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public static class PreciseCurrentTime
	{
		static readonly Stopwatch s_clock = Stopwatch.StartNew();

		public static long GetTimeMs()
		{
			return s_clock.ElapsedMilliseconds;
		}
	}

	public class NetConnectionParam
	{
		public Guid protocolVersion;
		public string serverIP;
		public ushort serverPort;
	}

	public abstract class RmiProxy
	{
		public NetCore core;

		public abstract RmiID[] GetRmiIDList();

		// False when the proxy is not attached or the message could not be sent to every remote.
		protected bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return core != null && core.Send(remotes, rmiContext, msg);
		}
	}

	public abstract class RmiStub
	{
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);

		public NetCore core;
		public bool enableNotifyCallFromStub;
		public bool enableStubProfiling;

		public abstract RmiID[] GetRmiIDList { get; }

		// True when the message was an RMI call of this stub (its handler ran); false leaves the message unread.
		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

		public void ShowUnknownHostIDWarning(HostID remote)
		{
			core.Log("RMI from unknown host " + remote);
		}

		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string parameters)
		{
			core.Log("RMI " + rmiName + "(" + (int)rmiID + "): " + parameters);
		}
	}

	public abstract class NetCore
	{
		public delegate void ErrorInfoDelegate(ErrorInfo errorInfo);

		readonly List<RmiStub> m_stubs = new List<RmiStub>();

		public void AttachProxy(RmiProxy proxy)
		{
			proxy.core = this;
		}

		public void AttachStub(RmiStub stub)
		{
			stub.core = this;
			if (!m_stubs.Contains(stub))
			{
				m_stubs.Add(stub);
			}
		}

		// Sends a written message to each remote; false when it could not reach all of them.
		public abstract bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);

		// Offers a received message to the attached stubs in turn; the RMI id when none took it, else RmiID_None.
		protected RmiID Dispatch(HostID sender, byte[] data, object hostTag)
		{
			ReceivedMessage pa = new ReceivedMessage { RemoteHostID = sender, ReadOnlyMessage = new Message(data) };
			foreach (RmiStub stub in m_stubs.ToArray())
			{
				if (stub.ProcessReceivedMessage(pa, hostTag))
				{
					return RmiID.RmiID_None;
				}
			}
			RmiID rmiID;
			pa.ReadOnlyMessage.ReadOffset = 0;
			pa.ReadOnlyMessage.Read(out rmiID);
			return rmiID;
		}

		// Called by a stub after it read a call's arguments: bytes left over mean the two sides disagree on the layout.
		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.ReadOffset != msg.Length)
			{
				Log("RMI " + rmiName + ": read " + msg.ReadOffset + " of " + msg.Length + " bytes");
			}
		}

		public void ShowNotImplementedRmiWarning(string rmiName)
		{
			Log("RMI " + rmiName + " has no handler");
		}

		public virtual void Log(string text)
		{
			Trace.WriteLine(text);
		}
	}
}
