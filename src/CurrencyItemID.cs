/// <summary>
/// Item IDs that stand for a currency in a gift. Item IDs are grouped by thousands (below 1000
/// consumables, 1000s balls); currencies take the 9000s.
/// </summary>
public static class CurrencyItemID
{
	public const int Gold = 9001;
	public const int Chip = 9002;
	public const int Ticket = 9003;
	public const int Diamond = 9004;
	public const int Stamina = 9005;
}
