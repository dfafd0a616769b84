using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Nettention.Proud;
using UnBrokenSocket;
using Xunit;

public class NetworkTests
{
	// Hands what a proxy sends straight to the attached stubs, as the other side's network would.
	class Loopback : NetCore
	{
		/// <summary>
		/// Ignores the remotes and context and feeds the bytes straight to dispatch as if the
		/// server sent them; the proxy call returns true only when Dispatch answers RmiID_None,
		/// which RoundTrip treats as the stub having taken the message.
		/// </summary>
		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			return Dispatch(HostID.HostID_Server, msg.ToArray(), null) == RmiID.RmiID_None;
		}
	}

	/// <summary>
	/// Counter shared by every Fill call on this test instance; xUnit makes a new instance per
	/// test, so each test starts from zero.
	/// </summary>
	int m_next;

	// A value of the type, different from every other one this test makes.
	object Fill(Type type)
	{
		// Example: on the third call n is 3, so an int comes out as 3003 and a long as
		// 30000000003.
		int n = ++m_next;
		if (type == typeof(bool)) return n % 2 == 0;
		if (type == typeof(byte)) return (byte)n;
		if (type == typeof(short)) return (short)(n * 7);
		if (type == typeof(int)) return n * 1001;
		if (type == typeof(long)) return n * 10000000001L;
		if (type == typeof(ulong)) return (ulong)n * 20000000003UL;
		if (type == typeof(float)) return n + 0.5f;
		if (type == typeof(string)) return "s" + n;
		if (type == typeof(DateTime)) return new DateTime(2020, 1, 1).AddMinutes(n);
		if (type == typeof(TimeSpan)) return TimeSpan.FromMinutes(n);
		// Enum values are picked by n modulo their count, so they wrap: with three values and n =
		// 5 this returns the value at index 2.
		if (type.IsEnum)
		{
			Array values = Enum.GetValues(type);
			return values.GetValue(n % values.Length);
		}
		// Two elements, each taking its own counter value, so the element count and element order
		// are both checked on the far side.
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
		{
			IList list = (IList)Activator.CreateInstance(type);
			list.Add(Fill(type.GetGenericArguments()[0]));
			list.Add(Fill(type.GetGenericArguments()[0]));
			return list;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
		{
			IDictionary map = (IDictionary)Activator.CreateInstance(type);
			map.Add(Fill(type.GetGenericArguments()[0]), Fill(type.GetGenericArguments()[1]));
			map.Add(Fill(type.GetGenericArguments()[0]), Fill(type.GetGenericArguments()[1]));
			return map;
		}
		// Any other type needs a parameterless constructor or must be a value type; only public
		// fields are filled, and this recurses, so properties stay at their defaults.
		object value = Activator.CreateInstance(type);
		foreach (FieldInfo field in type.GetFields())
		{
			field.SetValue(value, Fill(field.FieldType));
		}
		return value;
	}

	static void AssertSame(object expected, object actual, string path)
	{
		if (expected == null || expected is string || expected.GetType().IsPrimitive || expected.GetType().IsEnum || expected is DateTime || expected is TimeSpan)
		{
			Assert.True(Equals(expected, actual), path + ": sent " + expected + ", received " + actual);
		}
		else if (expected is IDictionary map)
		{
			IDictionary other = (IDictionary)actual;
			Assert.True(map.Count == other.Count, path + ": count");
			foreach (object key in map.Keys)
			{
				Assert.True(other.Contains(key), path + ": key " + key);
				AssertSame(map[key], other[key], path + "[" + key + "]");
			}
		}
		else if (expected is IList list)
		{
			IList other = (IList)actual;
			Assert.True(list.Count == other.Count, path + ": count");
			for (int i = 0; i < list.Count; i++)
			{
				AssertSame(list[i], other[i], path + "[" + i + "]");
			}
		}
		else
		{
			// Structs and classes are compared through the same public fields that Fill set.
			foreach (FieldInfo field in expected.GetType().GetFields())
			{
				AssertSame(field.GetValue(expected), field.GetValue(actual), path + "." + field.Name);
			}
		}
	}

	// Calls each message of the proxy with distinct values and checks the stub's handler of the same name gets them.
	void RoundTrip(RmiProxy proxy, RmiStub stub)
	{
		Loopback loopback = new Loopback();
		loopback.AttachProxy(proxy);
		loopback.AttachStub(stub);
		HashSet<RmiID> sent = new HashSet<RmiID>();
		// Profiling is switched on so BeforeRmiInvocation runs; it records each RMI id that
		// reaches the stub's dispatch.
		stub.enableStubProfiling = true;
		stub.GetType().GetField("BeforeRmiInvocation").SetValue(stub, (RmiStub.BeforeRmiInvocationDelegate)(summary => sent.Add(summary.rmiID)));

		// Picks the message-sending shape: returns bool and takes a HostID and then an RmiContext
		// before the message's own arguments.
		MethodInfo[] calls = proxy.GetType().GetMethods().Where(m => m.ReturnType == typeof(bool) && m.GetParameters().Length >= 2 && m.GetParameters()[0].ParameterType == typeof(HostID)).ToArray();
		foreach (MethodInfo call in calls)
		{
			FieldInfo handler = stub.GetType().GetField(call.Name);
			Assert.True(handler != null, "the stub has no handler for " + call.Name);
			object[] received = null;
			// The handler is replaced for every call, so received holds only this call's
			// arguments.
			Delegate record = Record(handler.FieldType, args => received = args);
			handler.SetValue(stub, record);

			object[] args = call.GetParameters().Select((p, i) => i == 0 ? HostID.HostID_Server : i == 1 ? RmiContext.SecureReliableSend : Fill(p.ParameterType)).ToArray();
			Assert.True((bool)call.Invoke(proxy, args), call.Name + " was not taken by the stub");
			Assert.True(received != null, call.Name + " did not reach its handler");
			Assert.Equal(args.Length, received.Length);
			// Starts at 2 because the host id and context are not message arguments.
			for (int i = 2; i < args.Length; i++)
			{
				AssertSame(args[i], received[i], call.Name + "." + call.GetParameters()[i].Name);
			}
		}
		// Compares sets, so a message sent twice counts once; any proxy id that no reflected
		// method sent fails here.
		Assert.Equal(proxy.GetRmiIDList().OrderBy(id => id), sent.OrderBy(id => id));
	}

	static Delegate Record(Type delegateType, Action<object[]> keep)
	{
		// Builds a delegate of the handler's exact type: it boxes each parameter into an object
		// array, passes the array to keep, and returns true.
		ParameterExpression[] parameters = delegateType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
		Expression array = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
		Expression body = Expression.Block(Expression.Invoke(Expression.Constant(keep), array), Expression.Constant(true));
		return Expression.Lambda(delegateType, body, parameters).Compile();
	}

	[Fact]
	public void EveryMessageArrivesWithItsArguments()
	{
		RoundTrip(new BowlingKingC2GS.Proxy(), new BowlingKingC2GS.Stub());
		RoundTrip(new BowlingKingGS2C.Proxy(), new BowlingKingGS2C.Stub());
	}

	[Fact]
	public void ReadPastTheEndFailsAndLeavesTheMessageAsItWas()
	{
		// Both reads fail and the offset stays 0, so a failed read consumes nothing.
		Message msg = new Message();
		msg.Write(5);
		long number;
		Assert.False(msg.Read(out number));
		string text;
		Assert.False(msg.Read(out text));
		Assert.Equal(0, msg.ReadOffset);

		// Too short to hold an RMI id: no call for the stub, left unread for the next one.
		Message shortMessage = new Message(new byte[] { 1, 2 });
		BowlingKingGS2C.Stub stub = new BowlingKingGS2C.Stub();
		new Loopback().AttachStub(stub);
		Assert.False(stub.ProcessReceivedMessage(new ReceivedMessage { RemoteHostID = HostID.HostID_Server, ReadOnlyMessage = shortMessage }, null));
		Assert.Equal(0, shortMessage.ReadOffset);
	}

	/// <summary>
	/// Polls up to 1000 times with 5 ms sleeps, about five seconds; events added to seen are
	/// expected to come from FrameMove on this thread.
	/// </summary>
	static void Pump(Client client, List<string> seen, string expected)
	{
		for (int i = 0; i < 1000 && !seen.Contains(expected); i++)
		{
			client.FrameMove();
			Thread.Sleep(5);
		}
		Assert.True(seen.Contains(expected), "waited for " + expected + ", saw " + string.Join(", ", seen));
	}

	[Fact]
	public void ADroppedConnectionResumesAndALostServerEndsInLeave()
	{
		// Port is set to 0 before Start; the connection later reads Address and Port back from the
		// server.
		StandIn.GameServer.Port = 0;
		StandIn.GameServer server = new StandIn.GameServer();
		server.Start();
		try
		{
			Client client = new Client();
			BowlingKingC2GSProxy proxy = new BowlingKingC2GSProxy(client);
			BowlingKingGS2CStub stub = new BowlingKingGS2CStub(client);
			List<string> seen = new List<string>();
			ErrorType left = ErrorType.Ok;
			client.OnJoinServerComplete += e => seen.Add("join " + e.errorType);
			client.OnUnHappyNetworkBegin += t => seen.Add("unhappy");
			client.OnUnHappyNetworkEnd += (begin, end) => seen.Add("happy");
			// left starts as Ok, so the later assertion shows that the leave carried an error.
			client.OnLeaveServer += e => { seen.Add("leave"); left = e.errorType; client.Close(); };
			stub.RequestLoginAck = (r, c, ok, actor, achievements, time) => { seen.Add("login " + actor.m_i32PID); return true; };
			stub.SendFriendsInfo = (r, c, friends) => { seen.Add("friends " + friends.Count); return true; };

			ConnectionParam param = new ConnectionParam { reConnectionDelay = 200, param = new NetConnectionParam() };
			param.param.protocolVersion = new NetConnProtocol().ProtocolVersion;
			param.param.serverIP = StandIn.GameServer.Address;
			param.param.serverPort = (ushort)StandIn.GameServer.Port;
			Assert.True(client.Connection(param));
			Pump(client, seen, "join Ok");
			proxy.RequestLogin(HostID.HostID_Server, RmiContext.SecureReliableSend, "drop-uid", 1);
			// The expected entry uses the pid the server gave this uid, so it can only be built
			// after the login request.
			string login = "login " + server.PlayerOf("drop-uid").pid;
			Pump(client, seen, login);

			server.Drop("drop-uid");
			Pump(client, seen, "unhappy");
			// Sent while the connection is down: it goes out when the session resumes, to a server that still knows the player.
			proxy.RequestFriendsInfo(HostID.HostID_Server, RmiContext.SecureReliableSend, new List<string>());
			Pump(client, seen, "friends 0");

			// Stopping the server should first bring another unhappy spell, then the leave.
			server.Stop();
			Pump(client, seen, "leave");
			Assert.NotEqual(ErrorType.Ok, left);
			// Checks the exact order of every event, not just that each one happened.
			Assert.Equal(new[] { "join Ok", login, "unhappy", "happy", "friends 0", "unhappy", "leave" }, seen);
			client.Close();
		}
		finally
		{
			// Stops the server even if an assertion failed; on success this is its second Stop.
			server.Stop();
		}
	}
}
