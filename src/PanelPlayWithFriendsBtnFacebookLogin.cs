/*
 * Each time it is enabled, shows the Facebook login reward offered by the shard config and
 * AccountRewardManager. When no reward can be received, only the no-reward label shows. Otherwise
 * the chip group or the non-chip group is shown, along with the icon for the cost type and the
 * amount.
 */
using UnityEngine;

public class PanelPlayWithFriendsBtnFacebookLogin : MonoBehaviour {
	public GameObject	goRewardIcon;
	public GameObject	goLikeLabel;
	public GameObject	goLikeLabelNoReward;
	
	public GameObject	objNoChipReward;				// 현금, 캐시, GO 보상.
	public GameObject	objChipReward;					// 칩 보상.
	public GameObject	spriteCash;						// 현금.
	public GameObject	spriteTicket;					// 캐시.
	public UITexture	texBall;						// 볼.
	
	// 좋아요 보상(칩).
	public UILabel		labelLoginReward;
	
	// 좋아요 보상(칩) 2.
	public UILabel		labelChipReward;

	// 프로필 보상.
	public UILabel		labelHead;

	void OnEnable () {
		bool		canReward		= ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
		goRewardIcon.SetActive(canReward);
		goLikeLabel.SetActive(	canReward);
		goLikeLabelNoReward.SetActive(!canReward);
		
		if( canReward == false ) {
			return;
		}
			
		AccountRewardInfo	info	= AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
		
		// 보상 보여주기.
		objNoChipReward.SetActive( info.rewardCostType != CommonDefine.RewardCostType.Chip );
		// Exactly one of the chip and non-chip groups is active; inside the non-chip group, at
		// most one of cash, ticket or ball is.
		objChipReward.SetActive( info.rewardCostType == CommonDefine.RewardCostType.Chip );
		
		spriteCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
		texBall.gameObject.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ball);
		
		int		rewardCost		= ( info != null ? info.rewardCost : 0 );
		
		// For a ball reward the icon is loaded from the asset bundle named after the ball's
		// assetId.
		if( info.rewardCostType == CommonDefine.RewardCostType.Ball ) {
			BallInfo		ballInfo	= EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
			texBall.mainTexture			= DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
		}
		
		// Chip amounts go to labelChipReward and every other type goes to labelLoginReward; both
		// use the same localization key.
		if(	info.rewardCostType == CommonDefine.RewardCostType.Chip ) {
			labelChipReward.text		= Localization.instance.Get("FacebookLoginAd_Chip", rewardCost);
		}
		else {
			labelLoginReward.text		= Localization.instance.Get("FacebookLoginAd_Chip", rewardCost);
		}
	}
}
