/// <summary>
/// Values the game sends the server as plain numbers.
/// </summary>
public class BKDefine
{
	/// <summary>
	/// Reward kinds for NotifyADReward, as CommonDefine.RewardType numbers them.
	/// </summary>
	public static class REWARD_EVENT_TYPE
	{
		// The video watched from the "diamonds needed" popup pays diamonds.
		public const int DIAMOND_NEEDED = (int)CommonDefine.RewardType.Advertisement_Diamond;
	}
}
