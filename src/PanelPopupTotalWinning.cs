/*
 * Shows the last slot-machine total win and the reward for sharing it, and lets the player post it
 * to Facebook. When logged in, the share button posts a feed built from localized strings;
 * otherwise it starts a login. A successful post notifies SelroTo.Instance and closes the popup.
 */
using UnityEngine;

public class PanelPopupTotalWinning : UIPopupPanel {

	public UILabel		labelHead;
	public UILabel		labelInfo;
	public UILabel		labelTotalWinning;
	public UILabel		labelShareReward;
	public GameObject	btnShare;
	
	protected override void OnIn( bool isFirstCall ){

		int totalWinning	= SlotMachineInfoManager.Instance.LastTotalWinning ;

		labelHead.text			= Localization.instance.Get("PopupTotalWinning_Head");
		labelInfo.text			= Localization.instance.Get("PopupTotalWinning_Info", totalWinning );
		// The Number key formats the same raw total for the large label.
		labelTotalWinning.text	= Localization.instance.Get("Number", totalWinning);

		AccountRewardInfo rewardInfo ;

		rewardInfo	= AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
		// Without a reward entry, the share-reward label keeps its prefab text.
		if (rewardInfo != null) {
			
			labelShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
		}

		// This runs on every OnIn, but the assignment replaces the handler rather than adding one.
		UIEventListener.Get(btnShare).onClick	= OnClickFunction;
	}

	private void OnClickFunction( GameObject go ) {
		if( go == btnShare ){
		
			if( AccountManager.Instance.IsFacebookLogin ){
				string				link		= Localization.instance.Get("SNSFeed_LinkURL");
				string				linkName	= string.Empty ;
				string				description	= string.Empty ;
				string				pictureUrl	= string.Empty ;
				
				string				toFacebookUID = AccountManager.Instance.FacebookID;
				
				// Only big and mega wins get a link name, description and picture; other result
				// types post with those left empty.
				switch(SlotMachineInfoManager.Instance.LastResultType) {
				case CommonDefine.SlotMachineResultType.BigWin:
					
					linkName = Localization.instance.Get("SNSFeed_LinkName_SlotMachineBigWin");
					
					description = Localization.instance.Get("SNSFeed_Description_SlotMachineBigWin", SlotMachineInfoManager.Instance.LastTotalWinning);
					
					pictureUrl = Localization.instance.Get("SNSFeed_PictureUrl");
					
					break;
					
				case CommonDefine.SlotMachineResultType.MegaWin:
					linkName = Localization.instance.Get("SNSFeed_LinkName_SlotMachineMegaWin");
					
					description = Localization.instance.Get("SNSFeed_Description_SlotMachineMegaWin", SlotMachineInfoManager.Instance.LastTotalWinning);
					
					pictureUrl = Localization.instance.Get("SNSFeed_PictureUrl");
					
					break;
				}
				
				FacebookManager.Instance.Feed( link, linkName, description, pictureUrl, toFacebookUID, OnFacebookFeedComplete );
			}else {
				// Login gets no callback, so no post follows the login from here.
				FacebookManager.Instance.Login(null);
			}
		}
	}

	void OnFacebookFeedComplete( bool success ){
		
		// A failed post leaves the popup open.
		if( success ){
			
			SelroTo.Instance.NotifyFacebookFeedMsg();
			
			Out();
		}
	}

}
