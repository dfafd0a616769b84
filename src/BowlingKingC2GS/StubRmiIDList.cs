/*
 * Supplies the RMI stub with the message ID list declared in Common.
 */
using System;
using System.Collections.Generic;

using Nettention.Proud;
using Nettention.Serializer;


//ProudNet generated code.
namespace BowlingKingC2GS
{
	//RMI Stub
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Each read returns the same static array instance, not a copy.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	};
};
