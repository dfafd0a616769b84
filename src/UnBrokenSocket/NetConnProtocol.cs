using System;

namespace UnBrokenSocket
{
	/// <summary>
	/// The protocol version the client sends when it connects; the server refuses a connection whose
	/// version differs from its own, so both sides must be built from the same generated RMI code.
	/// </summary>
	public class NetConnProtocol
	{
		static readonly Guid s_protocolVersion = new Guid("6f1d2c3a-4b5e-4f60-8a71-92b3c4d5e6f7");

		public Guid ProtocolVersion
		{
			get { return s_protocolVersion; }
		}
	}
}
