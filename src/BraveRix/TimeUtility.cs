using System;

namespace BraveRix
{
	/// <summary>
	/// Times the servers send as whole seconds since 1970-01-01 UTC.
	/// </summary>
	public static class TimeUtility
	{
		static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static DateTime ToDateTime(long utcSeconds)
		{
			return s_epoch.AddSeconds(utcSeconds);
		}
	}
}
