/*
 * Shows one invitation reward tier. While the reward can still be received, Play shows the plain
 * or the Facebook "will get" marker with the number of friends needed; otherwise it shows the
 * complete marker. It then reveals the one icon group that matches the reward's cost type.
 */
using UnityEngine;

public class PanelPlayWithFriendsInviteFriendsRewardSlot : MonoBehaviour {
	public GameObject		goWillGet;								// 친구 초대로 획득
	public GameObject		goWillGet_FB;							// 페북 친구 초대로 획득
	public GameObject		goComplete;								// 완료
	public UILabel			lblTargetFriendCount;					// 타겟 친구 카운트
	public UILabel			lblTargetFriendCount_FB;				// 타겟 FB 친구 카운트

	public GameObject		goBall;
	public UITexture		texBall;
	public UILabel			lblBallRewardCost;

	public GameObject		goCash;
	public UILabel			lblCashRewardCost;

	public GameObject		goChip;
	public UILabel			lblChipRewardCost;

	public GameObject		goTicket;
	public UILabel			lblTicketRewardCost;
	
	bool					m_isAppFriendReward;					// 페북 플레이어 보상?
	
	
	// 보상 정보 갱신.
	public void Play(AccountRewardInfo info, bool isAppFriendReward) {
		// The friend count needed for this tier comes from its reward type; it also feeds the
		// GameObject name set at the end.
		int		targetFriendCount = AccountRewardManager.Instance.GetInviteFriendCount(info.rewardType);

		// 얻을 수 있는 보상인 경우.
		if( AccountRewardManager.Instance.IsRewardPossible(info.rewardType) ) {
			// The Facebook flag is stored only for tiers that can still be received; completed
			// tiers keep the earlier value.
			m_isAppFriendReward			= isAppFriendReward;
			goWillGet.SetActive(	!m_isAppFriendReward);
			goWillGet_FB.SetActive(	 m_isAppFriendReward);
			goComplete.SetActive(false);
			
			lblTargetFriendCount.text	= targetFriendCount.ToString();
			lblTargetFriendCount_FB.text	= targetFriendCount.ToString();
			
		}
		else {
			goWillGet.SetActive(false);
			goWillGet_FB.SetActive(false);
			goComplete.SetActive(true);
		}

		// 얻을 보상.
		goBall.SetActive(false);
		goCash.SetActive(false);
		goChip.SetActive(false);
		goTicket.SetActive(false);

		// All groups were hidden first, so only the matching case shows one, and a cost type with
		// no case shows none.
		switch( info.rewardCostType ) {
		case CommonDefine.RewardCostType.Ball:
			goBall.SetActive(true);
			BallInfo	ballInfo	= EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
			// If no ball info is found, the group still shows with whatever texture it had.
			if( ballInfo != null ) {
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
			}
			break;
		case CommonDefine.RewardCostType.Gold:
			goCash.SetActive(true);
			lblCashRewardCost.text		= Localization.instance.Get("Number", info.rewardCost);
			break;
		case CommonDefine.RewardCostType.Chip:
			goChip.SetActive(true);
			lblChipRewardCost.text		= Localization.instance.Get("Number", info.rewardCost);
			break;
		case CommonDefine.RewardCostType.Ticket:
			goTicket.SetActive(true);
			lblTicketRewardCost.text	= Localization.instance.Get("Number", info.rewardCost);
			break;
		}

		// Negating the count gives names such as "-005" for 5 and "-010" for 10. Compared as
		// strings, these stay in ascending count order for counts of up to three digits.
		name = string.Format("{0:000}", -targetFriendCount);
	}
}
