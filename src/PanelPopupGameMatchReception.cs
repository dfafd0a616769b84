/*
 * Popup asking the player about a friend battle. It shows the opponent's name from the received
 * invitation, falling back to the cancelled one, and closes itself at once if neither exists.
 * Confirming leaves the current lane in one-on-one or friend mode and returns to the main menu.
 * Closing refuses a received request both on the server and locally, or otherwise cancels the
 * battle, then closes the match UI.
 */
using UnityEngine;

public class PanelPopupGameMatchReception : UIPopupPanel
{
	public GameObject btnOk;	// 게임 확인
	public GameObject btnClose;	// 닫기
	
	public UILabel labelText;	// 대결 문구
	
	void Awake()
	{
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		if(info == null) {
			info = PlayWithFriendManager.Instance.CancelOpponentInfo;
		}
		
		if(info == null) {
			Out();
			return;
		}
		
		labelText.text = Localization.instance.Get("PanelPopupGameMatchReception_LabelGameMatchPlayer", info.name);
	}
	
	void PlayGameMatch()
	{
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends) {
			SelroTo.Instance.LeaveLane();
		}

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
	}
	
	void Close()
	{
		PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		if(info != null) {
			SelroTo.Instance.RefuseFriendBattleReq(info.uid, PlayWithFriendManager.Instance.ReceiveServerID, PlayWithFriendManager.Instance.ReceiveStageID);
			PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
		}
		else {
			PlayWithFriendManager.Instance.CancelFriendBattle();
		}
		
		PlayWithFriendsUI.Instance.CloseGameMatch();
		Out();
	}
	
	void OnClickFunction(GameObject go)
	{
		if(btnOk == go) {
			PlayGameMatch();
		}
		else if(btnClose == go) {
			Close();
		}
	}
}
