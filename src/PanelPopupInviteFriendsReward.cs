/*
 * Offers the invite reward, or a no-reward variant when the shard config disallows it, with the
 * choice made once in Awake. Inviting now closes this popup and opens the Facebook invite popup,
 * while closing instead stores today's day count in PlayerPrefs.
 */
using UnityEngine;

public class PanelPopupInviteFriendsReward : UIPopupPanel
{
	public GameObject goReward;
	public GameObject goNoReward;
	public GameObject btnInviteNow;
	public GameObject btnClose;

	void Awake()
	{
		UIEventListener.Get(btnInviteNow).onClick = OnClickFunction;
		UIEventListener.Get(btnClose).onClick = OnClickFunction;


		bool a = ShardConfigInfo.Instance.CanRecvFacebookInviteReward;

        goReward.SetActive( a );
        goNoReward.SetActive( !a );
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnInviteNow)
		{
			Out();

			// 초대팝업으로 넘어가기
			PopupUI.Instance.OpenInviteFriendFacebook(true);
		}
		else if(go == btnClose)
		{
			Out();
			PlayerPrefs.SetInt("PlayerPrefs_InviteFriendPopupShowDay", Utility.DayCount());
		}
	}
}
