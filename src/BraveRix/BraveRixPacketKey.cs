namespace BraveRix
{
    /// <summary>
    /// Base of the web packet key sets; BowlingKingWebCommon.BKPacketKey derives from it. No caller
    /// uses a member of its own, so it declares none.
    /// </summary>
    public class BraveRixPacketKey
    {
    }
}
