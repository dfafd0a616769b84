/*
 * Shows a sticker with the next invite-friend reward, plus a label saying how many more invites it
 * needs. UpdateSticker runs on Awake, and again from Update whenever the account's invite count
 * differs from the last count used. The reward's cost type picks the cash, chip or ticket display.
 * Other types, or no next reward, hide the sticker and fall back to the plain button text.
 */
using UnityEngine;
using DefineNetworkProtocol;

public class PanelMainMenuInviteFriendSticker : MonoBehaviour
{
	public GameObject	cashObject;
	public UILabel		labelCash;
	
	public GameObject	chipObject;
	public UILabel		labelChip;
	
	public GameObject	ticketObject;
	public UILabel		labelTicket;

	public GameObject	stickerObject;
	public UILabel		labelInviteFriendCount;
	
	/// <summary>
	/// The invite count last drawn; Update compares against it so the sticker is redrawn only on a
	/// change.
	/// </summary>
	private int			m_lastInviteCount = -1;

	void Awake()
	{
		UpdateSticker();
	}
	
	void Update()
	{
		if(m_lastInviteCount != AccountManager.Instance.InviteFriendCount)
		{
			UpdateSticker();
		}
	}
	
	void UpdateSticker()
	{
		m_lastInviteCount = AccountManager.Instance.InviteFriendCount;
		
		int maxCount = 0;
		
		AccountRewardInfo nextRewardInfo;
		
		bool result = AccountRewardManager.Instance.GetNextInviteFriendReward(m_lastInviteCount, out nextRewardInfo);
		
		if(result == true)
		{
			// maxCount is the total number of invites the next reward requires; it stays 0 when
			// there is no next reward.
			maxCount = AccountRewardManager.Instance.GetInviteFriendCount(nextRewardInfo.rewardType);
			
			switch(nextRewardInfo.rewardCostType)
			{
				case CommonDefine.RewardCostType.Chip:
					
					Show();
					
					cashObject.SetActive(false);
					chipObject.SetActive(true);
					ticketObject.SetActive(false);
					
					labelChip.text = CommonDefine.NumberToString(nextRewardInfo.rewardCost);
					
					break;
					
				case CommonDefine.RewardCostType.Gold:
					
					Show();
					
					cashObject.SetActive(true);
					chipObject.SetActive(false);
					ticketObject.SetActive(false);
					
					labelCash.text = CommonDefine.NumberToString(nextRewardInfo.rewardCost);
					
					break;
					
				case CommonDefine.RewardCostType.Ticket:
					
					Show();
					
					cashObject.SetActive(false);
					chipObject.SetActive(false);
					ticketObject.SetActive(true);
					
					labelTicket.text = CommonDefine.NumberToString(nextRewardInfo.rewardCost);
					
					break;
					
				default:
					Hide();
					// Unsupported reward types reset maxCount, so the label falls back to the text
					// without a count.
					maxCount = 0;
					break;				
			}
		}
		else
		{
			Hide();
		}
		
		if(maxCount == 0)
		{
			labelInviteFriendCount.text = Localization.instance.Get("Mainmenu_InviteFriendButton");
		}
		else
		{
			// Shows the invites still needed, clamped at zero. For example, a reward at 5 invites
			// shows 2 after 3 invites and 0 after 6.
			labelInviteFriendCount.text = Localization.instance.Get("Mainmenu_InviteFriendButton_Count", Mathf.Max(0, maxCount - AccountManager.Instance.InviteFriendCount));
		}
	}
	
	void Show()
	{
		stickerObject.SetActive(true);
	}
	
	void Hide()
	{
		stickerObject.SetActive(false);
	}
}
