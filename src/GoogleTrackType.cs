/// <summary>
/// Four tracking categories, numbered 0 through 3 in declaration order.
/// </summary>
public enum GoogleTrackType
{
    GALevel = 0,
    GAEvent = 1,
    GAPurchaseItem = 2,
    GATiming = 3,
    
}
