namespace BraveRix
{
	/// <summary>
	/// A cross promotion event sent to the web API (BKApi.PromotionEvent): what happened, to whom,
	/// and its value (the player's level).
	/// </summary>
	public class CPM_EventRequest
	{
		public CPM_EventType EventType;
		public string UID;
		public int Value;
	}
}
