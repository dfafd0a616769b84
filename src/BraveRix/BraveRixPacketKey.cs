namespace BraveRix
{
	/// <summary>
	/// Base of each game's web packet key list (BowlingKingWebCommon.BKPacketKey), which holds the
	/// keys as constants.
	/// </summary>
	public class BraveRixPacketKey
	{
	}
}
