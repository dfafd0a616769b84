/*
 * Plain holder pairing a longitude and a latitude as doubles, with no range checks.
 */
using UnityEngine;

namespace SponsorPay
{
	public class SPLocation
	{
		public double Long { get; set; }
		public double Lat { get; set; }
	}
}
