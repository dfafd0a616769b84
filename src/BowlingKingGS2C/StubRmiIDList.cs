/*
 * Exposes the shared Common.RmiIDList as this partial Stub's RMI ID list.
 */
using Nettention.Proud;
using MelmeRen;
using System;
using System.Collections.Generic;

namespace BowlingKingGS2C
{
	public partial class Stub : RmiStub
	{
		public override RmiID[] GetRmiIDList{ get{ return Common.RmiIDList; } }
	};
};
