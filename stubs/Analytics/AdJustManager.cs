// Stand-in for the game's Adjust attribution manager (AdJustManager) over the Adjust SDK
// (com.adjust.sdk). There is no attribution service here: the events are accepted and go nowhere.
public class AdJustManager
{
	static readonly AdJustManager s_instance = new AdJustManager();

	public static AdJustManager Instance
	{
		get { return s_instance; }
	}

	public void OmUserEvent(bool isFacebookLogin, long lastWeekScore, long score, int stageId, int freeSlotMachineCount, int lastMonthPos, int value1, int value2, int seasonPos) { }
	public void OmLoadEvent(string clientVersion, bool isFacebookLogin, long lastWeekScore, long score, int stageId, int freeSlotMachineCount, int lastMonthPos, int gotAllConsumptionItem, int seasonPos) { }
	public void OmTutorial(int allGamePlayCount) { }
	public void OmSoftPurchase(string item, string itemCategory, string currencyType, int currencyAmount, int value, int level) { }
	public void Revenue(float price, string productId, int value, int level) { }
}
