using Nettention.Proud;

namespace UnBrokenSocket
{
	/// <summary>
	/// What Client.Connection needs: where to connect (param), the proxy and stub to attach, how many
	/// received messages one FrameMove delivers, and how long to wait before reconnecting a dropped
	/// connection.
	/// </summary>
	public class ConnectionParam
	{
		public NetConnectionParam param;
		public RmiProxy attachProxy;
		public RmiStub attachStub;
		// Messages delivered per FrameMove; when more than accRecvPacketOverCount wait, FrameMove delivers them all.
		public int accRecvPacketCount;
		public int accRecvPacketOverCount;
		// Milliseconds between a dropped connection and the attempt to resume it.
		public int reConnectionDelay;
	}
}
