/*
 * Drives one ball product row in the ball shop. Play binds a BallShopProductInfo, loads the ball's
 * icon and optional particle effect from the Ball asset bundle, fills the labels and then calls
 * UpdateState. UpdateState derives ownership, in-use, level-lock and sale flags from
 * EquipmentManager and AccountManager, and shows or hides buttons, price labels and the sale
 * animation from them. OnEnable retries asset loading that was not possible when Play ran. One
 * click handler routes buy, select and spin presses to purchase requests, currency shops or the
 * roulette phase.
 */
using UnityEngine;
using static CommonDefine;

public class PanelShopBallSlot : MonoBehaviour
{
	/// <summary>
	/// Costs at or above this value are written to labelPriceBig instead of labelPrice: 9,999,999
	/// goes to labelPrice and 10,000,000 goes to labelPriceBig.
	/// </summary>
	public const int bigNumber = 10000000;
	public UIPanel draggablePanel;
    public UITexture texBallIcon;
	public GameObject ballParticleRoot;

	public UILabel labelName;
	public UILabel labelLockName;
	public UILabel labelDescription;

	public GameObject spriteCash;
	public GameObject spriteChip;
	public UILabel labelPrice;
	public UILabel labelPriceBig;

	public GameObject lockNameObjects;
	public GameObject[] lockObjects;
	public GameObject[] unLockObjects;
	public GameObject[] buyObjects;
	public UILabel labelLockLevel;

	public GameObject btnBuy;
	public GameObject btnSelect;
	public GameObject inUse;
	public GameObject btnSpin;

    public GameObject spinObject;

	public GameObject buyButtonSaleObject;
	public UILabel labelBuyButtonSalePercentage;
	public Animation animBuyButton;

	/// <summary>
	/// True once the icon and effect have been loaded from an available Ball asset, so
	/// UpdateDownloadBall loads them at most once per bound product.
	/// </summary>
	bool m_bIsUpdateDownload;

	/// <summary>
	/// True only when an effect clone sits under ballParticleRoot; Update toggles the root's
	/// visibility only while this is set.
	/// </summary>
	bool m_isParticleEffect;

	BallShopProductInfo m_ballShopProductInfo;
	Transform m_TransformBallParticleRoot;

	/// <summary>
	/// Reads the bound product, so it throws until Play has supplied one.
	/// </summary>
	public int ViewID { get { return m_ballShopProductInfo.viewId; } }

	void Awake()
	{
		// All three buttons share OnClickFunction, which tells them apart by the GameObject it
		// receives.
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(btnSpin).onClick = OnClickFunction;
	}

	void Update()
	{
		if (m_isParticleEffect)
		{
			// Hides the particle root while its position is outside the draggable panel's clipped
			// area, so effects vanish when the row scrolls out of view.
			ballParticleRoot.SetActive(draggablePanel.IsVisible(m_TransformBallParticleRoot.position));
		}
	}
	
	void OnEnable()
	{
		// The download retry runs before the state refresh, and the refresh also picks up
		// ownership or level changes made while the row was disabled.
		UpdateDownloadBall();
		UpdateState();
	}


    void UpdateDownloadBall()
    {
        // Loads only when Play has bound a product, the earlier load did not happen, and the Ball
        // asset is now available.
        if (false == m_bIsUpdateDownload && null != m_ballShopProductInfo && DownloadAssetManager.Instance.IsAsset("Ball"))
        {
			var ballInfo =  EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);

		    texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", 
				AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));

			var effect = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", 
				AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId));

			m_TransformBallParticleRoot = ballParticleRoot.transform;

			if (null != effect)
			{
				m_isParticleEffect = true;
				
				GameObject clone = Instantiate(effect) as GameObject;
				Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, clone.transform);
				clone.SetActive(true);

			} else
			{
				m_isParticleEffect = false;
				ballParticleRoot.SetActive(false);
			}
			
			
			m_bIsUpdateDownload = true;
        }
    }

	public void Play(BallShopProductInfo info)
	{
		m_ballShopProductInfo = info;
		var ballInfo =  EquipmentInfoManager.Instance.GetBallInfo(info.ballId);

		// Stays false if the Ball asset is not available yet, so a later OnEnable repeats the icon
		// and effect loading through UpdateDownloadBall.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Ball");

        texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", 
			AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));

		var effect = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", 
			AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId));

		m_TransformBallParticleRoot = ballParticleRoot.transform;
		if (null != effect)
		{
			m_isParticleEffect = true;

			GameObject clone = Instantiate(effect) as GameObject;
			Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, clone.transform);
			clone.SetActive(true);

		} else
		{
			m_isParticleEffect = false;
			ballParticleRoot.SetActive(false);
		}
		
		labelName.text = ballInfo.name;
		labelLockName.text = ballInfo.name;
		labelLockLevel.text = Localization.instance.Get("ShopBallSlot_LockLevel", info.buyLevel);
		labelDescription.text = ballInfo.description;

		UpdateState();
	}

	public void UpdateState()
	{
		if (m_ballShopProductInfo == null)
		{
			return;
		}

		// Display type 2 marks a product offered through the spin button rather than a direct
		// purchase.
		bool isSpecialType = m_ballShopProductInfo.displayType == 2;
		bool isMine = EquipmentManager.Instance.IsMyBall(m_ballShopProductInfo.ballId);
		bool isInUse = EquipmentManager.Instance.CurrentBallId == m_ballShopProductInfo.ballId;
		// An owned ball is never locked. An unowned ball with buyLevel 10 is locked while the
		// account level is 8, and unlocked once the level reaches 10.
		bool isLock = (isMine == false) && (m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
		bool isSale = (isMine == false) && (m_ballShopProductInfo.salePercentage != 0);
		
		bool isCash = (CommonDefine.CostType.Cash == m_ballShopProductInfo.buyCostType);
		int cost = m_ballShopProductInfo.buyCostValue;
		
		// An unowned special row shows spin. An unowned, unlocked regular row shows buy. An owned
		// row shows select unless it is in use, in which case it shows the inUse marker. An
		// unowned, locked regular row shows none of these.
		btnSpin.SetActive(isSpecialType && (isMine == false));
		btnBuy.SetActive(!isSpecialType && (isMine == false) && (isLock == false));
		buyButtonSaleObject.SetActive(!isSpecialType && isSale);
		btnSelect.SetActive((isMine == true) && (isInUse == false));
		inUse.SetActive((isMine == true) && (isInUse == true));
		spinObject.SetActive((isSpecialType == true) && (isMine == false));

		lockNameObjects.SetActive(isLock);
		
		foreach (var obj in lockObjects)
		{
			obj.SetActive(isLock);
		}
		foreach (var obj in unLockObjects)
		{
			obj.SetActive(!isLock);
		}
		
		foreach (var obj in buyObjects)
		{
			obj.SetActive(!isSpecialType && (isMine == false));
		}
		
		// The currency icon follows buyCostType, and special rows hide both icons.
		spriteCash.SetActive(!isSpecialType && isCash);
		spriteChip.SetActive(!isSpecialType && (isCash == false));
		
		if (cost >= bigNumber)
		{
			labelPrice.text = string.Empty;
	    	labelPriceBig.text = Localization.instance.Get("Number", cost);
		}
		else
		{
			labelPrice.text = Localization.instance.Get("Number", cost);
	    	labelPriceBig.text = string.Empty;
		}
		
		// The sale badge text is set and its animation runs only for unowned rows with a non-zero
		// salePercentage.
		if(isSale)
		{
			labelBuyButtonSalePercentage.text = Localization.instance.Get("Percent", m_ballShopProductInfo.salePercentage);
			animBuyButton.Play("SaleFlipping");
		}
		else
		{
			animBuyButton.Stop();
		}
		
	}
	
	/// <summary>
	/// For a locked ball it checks the unlock cost and currency, otherwise the buy cost and
	/// currency. For example, an unlocked chip ball costing 500 with 400 chips returns false, and
	/// the buy click then opens the chip shop.
	/// </summary>
	bool IsBuyPossible()
	{
		bool isLock = (m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
		
		bool isCashItem = isLock ? (m_ballShopProductInfo.unlockCostType == CommonDefine.CostType.Cash) : (m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash);
		int cost = isLock ? m_ballShopProductInfo.unlockCostValue : m_ballShopProductInfo.buyCostValue;
		
		if ((isCashItem == true) && (cost <= AccountManager.Instance.Cash))
		{
			return true;
		}
		else if ((isCashItem == false) && (cost <= AccountManager.Instance.Chip))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Uses the same lock test as IsBuyPossible, so both methods agree on which currency applies.
	/// </summary>
	bool IsCashItem()
	{
		bool isLock = (m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
		
		bool isCashItem = isLock ? (m_ballShopProductInfo.unlockCostType == CommonDefine.CostType.Cash) : (m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash);

		return isCashItem;
	}
	
	void OpenShop()
	{
		if (IsCashItem())
		{
			ShopUI.Instance.OpenCashShop();
		}
		else
		{
			ShopUI.Instance.OpenChipShop();
		}
	}
	
	/// <summary>
	/// Opens the purchasing popup, then sends the buy request with the currency chosen by
	/// IsCashItem. The analytics cost takes the unlock or buy value according to isUnlock, and the
	/// cost type recorded is buyCostType in both cases.
	/// </summary>
	void BuyEquipBall(bool isUnlock)
	{
		ShopUI.Instance.OpenPurchasingPopup();

        CostType type = CostType.Chip;
          if(IsCashItem())
              type = CostType.Cash;
	
		int nCostValue = 0;
		if (isUnlock == true)
		{
			nCostValue = m_ballShopProductInfo.unlockCostValue;
		}
		else
		{
			nCostValue = m_ballShopProductInfo.buyCostValue;
		}

		OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = nCostValue;
		OmniataManager.OmniataManager.Instance.SetSoftBuyCostType = m_ballShopProductInfo.buyCostType;

		SelroTo.Instance.BuyInGameEquipBallReq(m_ballShopProductInfo.ballId, type);
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnBuy)
		{
			// If the player cannot afford the ball, the matching currency shop opens instead of
			// the purchase.
			if (IsBuyPossible())
			{
				BuyEquipBall(false);
			}
			else
			{
				OpenShop();
			}
		}
		else if (go == btnSelect)
		{
			// When CurrentBallId later changes, PanelShopBallTapBall.Update calls UpdateState on
			// every row, which moves the select and inUse markers.
			SelroTo.Instance.ChangeInGameEquipBallReq(AccountManager.Instance.PID, m_ballShopProductInfo.ballId);
		}
		else if(go == btnSpin)
		{
            ShopUI.Instance.CloseAll();
			PhaseManager.Instance.ChangePhase(Phase.MinigameRullet);
        }
		
	}

	/// <summary>
	/// Does the same as the spin branch: closes all shop UI and switches to the MinigameRullet
	/// phase.
	/// </summary>
	void OkCheckAge()
	{
		ShopUI.Instance.CloseAll();
		PhaseManager.Instance.ChangePhase(Phase.MinigameRullet);
	}
}
