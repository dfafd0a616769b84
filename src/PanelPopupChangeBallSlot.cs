/*
 * One ball entry in the change-ball list. It shows the icon, a particle effect, name, description,
 * price and the buy, select, spin or in-use controls. Play stores the shop product, loads the icon
 * and particle from the "Ball" asset bundle, and then calls UpdateState. UpdateState derives
 * owned, equipped, locked and sale states and sets every control from them. If the bundle was not
 * ready during Play, OnEnable retries the load through UpdateDownloadBall. Update polls ownership
 * so a purchase updates the slot, and it toggles the particle by scroll visibility. Clicks buy the
 * ball, open the cash or chip shop when the balance is short, or equip the ball and close the
 * popup.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupChangeBallSlot : MonoBehaviour
{
    /// <summary>
    /// Price threshold. Values of 10,000,000 or more go to labelPriceBig and labelPrice is cleared:
    /// 12,000,000 uses the big label, while 9,999,999 uses labelPrice.
    /// </summary>
    public const int bigNumber = 10000000;

    public UIPanel draggablePanel;
    public UITexture texBallIcon;
    public GameObject ballParticleRoot; // 볼 파티클 루트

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
    /// True once the icon and particle have come from the "Ball" bundle. While it is false,
    /// OnEnable tries the load again.
    /// </summary>
    bool m_bIsUpdateDownload = false;

    /// <summary>
    /// Cached by UpdateState. Once it is true, the ownership poll in Update stops calling
    /// UpdateState.
    /// </summary>
    bool m_isMyBall = false;
    BallShopProductInfo m_ballShopProductInfo = null;

    /// <summary>
    /// Set when a particle was spawned, so Update keeps toggling its root by visibility.
    /// </summary>
    bool m_isParticleEffect = false;
    Transform m_TransformBallParticleRoot;

    void Awake()
    {
        UIEventListener.Get(btnBuy).onClick = OnClickFunction;
        UIEventListener.Get(btnSelect).onClick = OnClickFunction;
        UIEventListener.Get(btnSpin).onClick = OnClickFunction;
    }
    /// <summary>
    /// While the ball is not yet known to be owned, ownership is checked every frame, and
    /// UpdateState runs once it becomes owned. The particle root is active only while its position
    /// lies inside the draggable panel's visible area.
    /// </summary>
    void Update()
    {
        // 경우에 따라서는 처음 클라이언트 시작시, 장비정보를 가져오지 못할 수 있으니 체크한다. 
        if (m_ballShopProductInfo != null && m_isMyBall == false && EquipmentManager.Instance.IsMyBall(m_ballShopProductInfo.ballId))
        {
            UpdateState(); // 체크하면 다시 읽지 않게 한다.            
        }

        if (m_isParticleEffect == true)
        {
            ballParticleRoot.SetActive(draggablePanel.IsVisible(m_TransformBallParticleRoot.position));
        }
    }

    void OnEnable()
    {
        UpdateDownloadBall();
        UpdateState();
    }

    /// <summary>
    /// Repeats the asset load that Play could not complete. It needs m_TransformBallParticleRoot,
    /// which only Play assigns. The non-null product check means Play has already run.
    /// </summary>
    void UpdateDownloadBall()
    {
        if (m_bIsUpdateDownload == false && m_ballShopProductInfo != null)
        {
            // 에셋 다운로드 완료되면, 앨범에 볼 리사이클뷰가 실행중이라면 다운로드 처리한다.
            if (DownloadAssetManager.Instance.IsAsset("Ball") == true)
            {
                BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);

                Texture icon = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
                texBallIcon.mainTexture = icon;

                // 볼 파티클 로드.
                GameObject ballParticle = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(info.assetId));
                if (ballParticle != null)
                {
                    m_isParticleEffect = true;
                    GameObject go = GameObject.Instantiate(ballParticle) as GameObject;
                    Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, go.transform);
                }
                else
                {
                    m_isParticleEffect = false;
                    ballParticleRoot.SetActive(false);
                }

                // Marks the load as done, so a later enable does not spawn a second particle.
                m_bIsUpdateDownload = true;
            }
        }
    }

    /// <summary>
    /// The icon and particle are loaded even when the bundle is not ready. m_bIsUpdateDownload then
    /// stays false, and the next OnEnable loads them again.
    /// </summary>
    public void Play(BallShopProductInfo info)
    {
        m_ballShopProductInfo = info;
			
        // 볼 아이콘
        BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.ballId);
        m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Ball");

        Texture icon = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
        texBallIcon.mainTexture = icon;
        
        // 볼 파티클 로드.
        GameObject ballParticle = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId));
        m_TransformBallParticleRoot = ballParticleRoot.transform;
        if (ballParticle != null)
        {
            m_isParticleEffect = true;
            GameObject go = GameObject.Instantiate(ballParticle) as GameObject;
            Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, go.transform);
        }
        else
        {
            m_isParticleEffect = false;
            ballParticleRoot.SetActive(false);
        }

        // 볼 네임
        labelName.text = ballInfo.name;
        labelLockName.text = ballInfo.name;

        labelLockLevel.text = Localization.instance.Get("ShopBallSlot_LockLevel", info.buyLevel);

        // 볼 설명
        labelDescription.text = ballInfo.description;

        UpdateState();
    }

    public void UpdateState()
    {
        if (m_ballShopProductInfo == null)
        {
            return;
        }

        // A ball is locked only while it is unowned and its buyLevel exceeds the player level, for
        // example buyLevel 20 at level 15. A locked ball shows its unlock cost and unlock cost
        // type. Any other ball shows its buy cost and buy cost type.
        bool isSpin = m_ballShopProductInfo.displayType == (int)ShopBallUIType.Display_Spin;
        m_isMyBall = EquipmentManager.Instance.IsMyBall(m_ballShopProductInfo.ballId);
        bool isCurrentBall = EquipmentManager.Instance.CurrentBallId == m_ballShopProductInfo.ballId;
        bool isLockBall = !m_isMyBall && m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;
        bool isBuyButtonSale = !m_isMyBall && m_ballShopProductInfo.salePercentage != 0;

        bool isCash = isLockBall ? m_ballShopProductInfo.unlockCostType == CommonDefine.CostType.Cash : CommonDefine.CostType.Cash == m_ballShopProductInfo.buyCostType;

        int buyPrice = isLockBall ? m_ballShopProductInfo.unlockCostValue : m_ballShopProductInfo.buyCostValue;

        // Spin-type unowned balls show the spin button. Other unowned, unlocked balls show the buy
        // button. Owned balls show select, or in-use when the ball is equipped.
        btnSpin.SetActive(isSpin && !m_isMyBall);
        btnBuy.SetActive(!isSpin && !m_isMyBall && !isLockBall);
        buyButtonSaleObject.SetActive(!isSpin && isBuyButtonSale);
        btnSelect.SetActive(m_isMyBall && !isCurrentBall);
        inUse.SetActive(m_isMyBall && isCurrentBall);
        spinObject.SetActive(isSpin && !m_isMyBall);

        lockNameObjects.SetActive(isLockBall);

        foreach (GameObject go in lockObjects)
        {
            go.SetActive(isLockBall);
        }
        foreach (GameObject go in lockObjects)
        {
            go.SetActive(isLockBall);
        }
        foreach (GameObject go in unLockObjects)
        {
            go.SetActive(!isLockBall);
        }
        foreach (GameObject go in buyObjects)
        {
            go.SetActive(!isSpin && !m_isMyBall);
        }

        // Spin balls show no currency icon. Other balls show the cash or chip icon according to
        // the cost type chosen above.
        spriteCash.SetActive(!isSpin && isCash);
        spriteChip.SetActive(!isSpin && !isCash);
        // 금액
        if (buyPrice >= bigNumber)
        {
            labelPrice.text = string.Empty;
            labelPriceBig.text = Localization.instance.Get("Number", buyPrice);
        }
        else
        {
            labelPrice.text = Localization.instance.Get("Number", buyPrice);
            labelPriceBig.text = string.Empty;
        }

        // A sale writes the percentage label and plays the SaleFlipping animation. Without a sale,
        // the animation is stopped.
        if (isBuyButtonSale)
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
    /// Here the locked state depends on level alone, not on ownership. The chosen price is compared
    /// with the cash or chip balance. For example, a 500-chip price with 499 chips returns false,
    /// and the click opens the shop instead.
    /// </summary>
    bool IsBuyPossible()
    {
        bool isLockBall = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;

        bool isCash = isLockBall ? m_ballShopProductInfo.unlockCostType == CommonDefine.CostType.Cash : m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash;
        int buyPrice = isLockBall ? m_ballShopProductInfo.unlockCostValue : m_ballShopProductInfo.buyCostValue;

        if (isCash && buyPrice <= AccountManager.Instance.Cash)
        {
            return true;
        }
        else if (isCash == false && buyPrice <= AccountManager.Instance.Chip)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the same locked and cost-type choice as IsBuyPossible. OpenShop relies on it to pick
    /// the cash or chip shop.
    /// </summary>
    bool IsCashItem()
    {
        bool isLockBall = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;

        bool isCash = isLockBall ? m_ballShopProductInfo.unlockCostType == CommonDefine.CostType.Cash : m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash;

        return isCash;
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
    /// isUnlock selects the unlock price over the buy price. The price and the product's buy cost
    /// type are stored on the analytics manager before the purchase request is sent.
    /// </summary>
    void BuyEquipBall(bool isUnlock)
    {
        int buyPrice = 0;

        if (isUnlock)
        {
            buyPrice = m_ballShopProductInfo.unlockCostValue;
        }
        else
        {
            buyPrice = m_ballShopProductInfo.buyCostValue;
        }

        OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = buyPrice;
        OmniataManager.OmniataManager.Instance.SetSoftBuyCostType = m_ballShopProductInfo.buyCostType;
        SelroTo.Instance.BuyInGameEquipBallReq(m_ballShopProductInfo.ballId, CommonDefine.CostType.Chip); // 이 곳은 샵에서 구입하는 것이 아니므로 Chip으로 보낸다.
    }

    /// <summary>
    /// Sends the equip request and closes the nearest enclosing popup without waiting for a reply.
    /// </summary>
    void SelectBall()
    {
        SelroTo.Instance.ChangeInGameEquipBallReq(AccountManager.Instance.PID, m_ballShopProductInfo.ballId);
        UIPopupPanel panel = NGUITools.FindInParents<UIPopupPanel>(gameObject);
        if(panel != null)
            panel.Out();
    }

    /// <summary>
    /// Buy purchases the ball when the balance covers the price, and otherwise opens the matching
    /// shop. Select equips the ball.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (go == btnBuy)
        {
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
            SelectBall();
        }
        else if (go == btnSpin)
        {
        }
    }
}
