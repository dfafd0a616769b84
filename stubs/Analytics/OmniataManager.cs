// Stand-in for the Omniata analytics service's manager (OmniataManager.OmniataManager). There is no
// analytics service here: the events are accepted and go nowhere. It keeps only the cost of the last
// soft purchase and its cost type, which the shop sets and SelroTo reads back for the purchase event.
namespace OmniataManager
{
	public class OmniataManager
	{
		static readonly OmniataManager s_instance = new OmniataManager();

		public static OmniataManager Instance
		{
			get { return s_instance; }
		}

		int m_softPurchaseCost;
		CommonDefine.CostType m_softBuyCostType;

		public int SetSoftPurchaseCost
		{
			set { m_softPurchaseCost = value; }
		}

		public int GetSoftPurchaseCost
		{
			get { return m_softPurchaseCost; }
		}

		public CommonDefine.CostType SetSoftBuyCostType
		{
			set { m_softBuyCostType = value; }
		}

		public CommonDefine.CostType GetSoftBuyCostType
		{
			get { return m_softBuyCostType; }
		}

		public void SetUID(string uid, bool isNewUser) { }
		public void OmFacebookID(string facebookId) { }
		public void OmTutorial(TutorialTurn turn) { }
		public void TutorialFrameCheck(bool isMine, int frame) { }
		public void OmUserEvent(bool isFacebookLogin, long lastWeekScore, long score, int stageId, int freeSlotMachineCount, int lastMonthPos, int gotAllConsumptionItem, int seasonPos) { }
		public void OmLoadEvent(string clientVersion, bool isFacebookLogin, long lastWeekScore, long score, int stageId, int freeSlotMachineCount, int lastMonthPos, int gotAllConsumptionItem, int seasonPos) { }
		public void OmSessionFinished(int playMinutes, long chip, long cash, int ticket, int diamond, int stamina) { }
		public void OmVSPlayer(string stageId, int totalPlayCount, int playCountWithAI, int winCountToAI) { }
		public void OmFriends(string stageId, int playCount) { }
		public void OmChallenge(string stageId, int playCount, int clearCount) { }
		public void OmSoftPurchase(string item, string itemCategory, string currencyType, int currencyAmount, int level) { }
		public void OmRevenue(float price, string productId, int level) { }
		public void OmSlot(int ticketCount, string currencyType, int chip, int level) { }
		public void OmRoulette(int cost, string rewardType, string rouletteType, int rewardValue, int level) { }
		public void OmGiftRequest(string kind, string item, string fromUid, string toUid) { }
		public void OmInvite(int succeeded, int overlapped) { }
		public void OmShare(string network) { }
		public void OmCollect() { }
	}
}
