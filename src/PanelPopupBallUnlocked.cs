/*
 * Level-up popup for newly unlocked balls. The caller passes the unlocked products through
 * SetBallShopProductInfoList before the panel opens. OnIn then shows the first ball's icon, the
 * current level and the largest of that level's gold, chip and ticket rewards, and plays the
 * unlock sound. A null or empty list closes the popup at once. The shop button closes it
 * immediately and opens the equipment shop on the ball tab.
 */
using UnityEngine;

public class PanelPopupBallUnlocked : UIPopupPanel
{
	/// <summary>
	/// Localized reward strings of this many characters or more switch to the long label layout.
	/// </summary>
	private const int chipLabelLongLength = 9;
	
	//--------------------------------------------------------------------------
	// field
	//--------------------------------------------------------------------------

	public AudioClip BK_UI_BallUnlock;
	public UILabel labelLevel;
	public UILabel labelChipRewardCount;
	public UILabel labelChipRewardCountLong;
	public GameObject chipCountObject;
	public GameObject chipCountObjectLong;
	public UITexture texBall1_1;
	
	public GameObject btnGoShop; // 살펴보기
	
	private BallShopProductInfo[] m_infos;

	//--------------------------------------------------------------------------
	// property
	//--------------------------------------------------------------------------



	//--------------------------------------------------------------------------
	// method
	//--------------------------------------------------------------------------

	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			UIEventListener.Get(btnGoShop).onClick = OnClickFunction;
		}
		
		if (m_infos == null)
		{
			Out();
			return;
		}
		
		if (m_infos.Length == 0)
		{
			Out();
			return;
		}
		
		texBall1_1.mainTexture = GetBallIconTexture(m_infos[0]);
		
		labelLevel.text = Localization.instance.Get("PanelPopupBallUnlocked_Level", AccountManager.Instance.Level);

		int gold = 0;
		int chip = 0;
		int ticket = 0;
		AccountInfoManager.Instance.GetLevelUpReward(AccountManager.Instance.Level, out gold, out chip, out ticket);
		
		// Only the largest reward is shown. Gold 0, chip 1500 and ticket 2 show 1500.
		string rewardMoney = Localization.instance.Get("PopupLevelUp_RewardCount", Mathf.Max(gold, chip, ticket));
		
		bool isChipLabelLong = (rewardMoney.Length >= chipLabelLongLength);
		
		// Only one of the two labels gets text, and only that label's container is active.
		labelChipRewardCount.text = (isChipLabelLong == true ? string.Empty : rewardMoney);
		labelChipRewardCountLong.text = (isChipLabelLong == true ? rewardMoney : string.Empty);
		
		chipCountObject.SetActive(!isChipLabelLong);
		chipCountObjectLong.SetActive(isChipLabelLong);
		
		AudioManager.Instance.PlayAudioClip(BK_UI_BallUnlock, AudioType.Effect);
	}

	public void SetBallShopProductInfoList(BallShopProductInfo[] infos)
	{
		m_infos = infos;
	}



	//--------------------------------------------------------------------------
	// private
	//--------------------------------------------------------------------------

	private UnityEngine.Texture GetBallIconTexture(BallShopProductInfo info)
	{
		BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.ballId);
		// A missing ball entry gives a null texture.
		if (ballInfo == null) return null;
		
		return DownloadAssetManager.Instance.GetAsset<UnityEngine.Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnGoShop)
		{
			OutNow();

			PanelShopBall._eOpenTapType = PanelShopBall.Tap.Ball;
			ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
		}
	}
}
