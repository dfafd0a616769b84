namespace BraveRix
{
	/// <summary>
	/// A cross promotion as the web API's PromotionInfos reply gives it. BeginTimeSpan and
	/// EndTimeSpan are seconds from now to its start and end (so it runs while the first is zero
	/// or less and the second zero or more); ClientToOpenStores is a comma list of store names.
	/// </summary>
	public class CPM_PromotionInfo
	{
		public string PromotionKey;
		public long BeginTimeSpan;
		public long EndTimeSpan;
		public string ClientToUrl;
		public string ClientToImageUrl;
		public string ClientToOpenStores;
	}
}
