//도전과제의 정보(ID, DESC_KEY등)
public class AchievementInfo
{
	public string id = "";
	public CommonDefine.AchievementType achievementType;
	public string iconFilename = ""; // 서버에서 슬라이스로만들어준 이미지들의 파일경로
	/// <summary>
	/// The constructor does not set this field, so every new instance starts at 0.
	/// </summary>
	public int count = 0;
	public int targetCount = 0;
	public CommonDefine.RewardCostType rewardType =
		CommonDefine.RewardCostType.Invalid;
	public int rewardItemId = 0;
	public int rewardAmount = 0;
	public string title = "";
	public string description = "";
	public int sort = 0;
	
	public bool isProgressType = false;
	public bool isShowPopup = false;
	public bool canRecvReward = false;


	/// <summary>
	/// Every parameter has a default, so calling this with no arguments builds an empty entry with
	/// Invalid types and zero values.
	/// </summary>
	public AchievementInfo(string _id =
	        "", CommonDefine.AchievementType _achievementType = CommonDefine.AchievementType.Invalid, string _iconFilename =
	        "", int _targetCount = 0, CommonDefine.RewardCostType _rewardType =
	        CommonDefine.RewardCostType.Invalid, int _rewardItemId = 0, int _rewardAmount = 0, string _title =
	        "", string _description = "", int _sort = 0, bool _isProgressType =
	        false, bool _isShowPopup = false, bool _canRecvReward = false)
	{
		id = _id;
		achievementType = _achievementType;
		iconFilename = _iconFilename;
		targetCount = _targetCount;
		rewardType = _rewardType;
		rewardItemId = _rewardItemId;
		rewardAmount = _rewardAmount;
		title = _title;
		description = _description;
		sort = _sort;
		
		isProgressType = _isProgressType;
		isShowPopup = _isShowPopup;
		canRecvReward = _canRecvReward;
	}

	public string iconUrl
	{
		get
		{
			// Asks Localization for the Achievement_IconUrl entry and passes iconFilename as an
			// argument.
			return Localization.instance.Get("Achievement_IconUrl",
			                          iconFilename);
		}
	}

	public string rewardIconSpriteName
	{
		get
		{
			// Gold and Ticket have their own sprites. Chip, ConsumeItem, Ball and every other
			// type, Invalid included, show the Chip sprite.
			switch (rewardType)
			{
			case CommonDefine.RewardCostType.Gold:
				return "CashBig";
			case CommonDefine.RewardCostType.Chip:
				return "Chip";
			case CommonDefine.RewardCostType.Ticket:
				return "AchievementTicket";
			case CommonDefine.RewardCostType.ConsumeItem:
				return "Chip";
			case CommonDefine.RewardCostType.Ball:
				return "Chip";
			default:
				return "Chip";
			}
		}
	}
}
