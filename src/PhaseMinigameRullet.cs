/*
 * Runs the roulette screen. OnEnter wires the close and back buttons to a return to the main
 * menu's minigame state, shows the panels and registers the server ack. Each spin first checks
 * cash against NeedCash. If cash is short, the remaining count is cleared and the cash shop opens.
 * Otherwise the count drops by one and the wheel spins. After each result, PlayReady starts the
 * next spin while spins remain. Example: spinCount 3 leaves 2, then 1, then 0, giving three spins.
 */
using MelmeRen;


using UnityEngine;

public class PhaseMinigameRullet : PhaseBase
{
	public enum State
	{
		None = -1,

		Ready = 0,
		Spin = 1,
		Result = 2,
	}

	public PanelRoulette panelRoulette { get { return PrefabManager.Instance.panelRoulette; } }
	public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
	public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }

	public GameObject btnClose;

	private int m_remainSpinCount;

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		btnClose = panelRoulette.btnClose;
		// btnClose is reassigned from the panel on every entry before its click handler is set.
		UIEventListener.Get(btnClose).onClick = OnClickFunction;

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(true);

		UIPopupPanelManager.Play(panelRoulette, panelMyInfo, panelBtnBack);

		// Paired with the delete in OnLeave so the handler is not added twice.
		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		PlayReady();

		SelroTo.Instance.RouletteStartAck = RouletteStartAck;
	}

	protected override void OnLeave()
	{
		//홈으로버튼으로 나가면서 구글친구 및 지인게임에 초대 보낸상태라면 처리해줌
		PlayWithFriendsUI.Instance.CloseGameMatch();

		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		m_remainSpinCount = 0;

		panelRoulette.Out();
		panelBtnBack.Out();
		panelMyInfo.Out();
	}

	private void PlayReady()
	{
		// With spins still remaining, the next spin starts at once, without waiting for input.
		if (m_remainSpinCount == 0)
		{
			AchievementUI.Instance.CanShowBanner(true);
			AchievementUI.Instance.CanShowPopup(true);
			panelMyInfo.StartUpdateMoney();

			panelRoulette.PlayReady(OnPlaySpin);
		}
		else
		{
			panelMyInfo.UpdateCashNow();
			panelRoulette.PlayReady(OnPlaySpin);
			OnPlaySpin(m_remainSpinCount);
		}
	}

	private void BackBtnClick()
	{
		PlayWithFriendManager.Instance.CancelFriendBattle();

		PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnClose)
		{
			BackBtnClick();
		}
	}

	private void OnPlaySpin(int spinCount)
	{
		// A short balance clears the remaining spins, so the chain stops here.
		if (AccountManager.Instance.Cash < RouletteInfoManager.Instance.NeedCash)
		{
			m_remainSpinCount = 0;
			ShopUI.Instance.OpenCashShop();
		}
		else
		{
			m_remainSpinCount = spinCount - 1;

			AchievementUI.Instance.CanShowBanner(false);
			AchievementUI.Instance.CanShowPopup(false);
			panelMyInfo.StopUpdateMoney();

			panelRoulette.PlaySpin(OnResult, 1);

			AnalyticsManager.Instance.PlayRoulette();
		}
	}

	private void OnResult()
	{
		panelRoulette.PlayResult(OnResultEnd);
	}

	private void OnResultEnd()
	{
		if (m_remainSpinCount == 0)
		{
			// New installers see the hot deal only after 3 or more games; other players see it
			// whenever the spin chain ends.
			if (AccountManager.Instance.IsNewInstaller)
			{
				if (AccountManager.Instance.AllGamePlayCount >= 3)
				{
					HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.SlotMachineEnd);
				}
			}
			else
			{
				HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.SlotMachineEnd);
			}
		}

		PlayReady();
	}

	private void RouletteStartAck(RouletteResultType resultType, CReward rewardInfo)
	{
		if (resultType == RouletteResultType.Successed)
		{
			panelRoulette.RouletteAck(resultType, rewardInfo);

			if (rewardInfo.Type == RewardType.Ball)
			{
				EquipmentManager.Instance.AddBall(rewardInfo.Key);
			}
		}
		else
		{
			// A failed start goes back to PlayReady, which respins if spins remain.
			PlayReady();
		}
	}
}
