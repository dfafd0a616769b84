/*
 * Shows the diamond shortfall popup and offers one or two diamond packs picked around the missing
 * amount. SetGoalDiamond stores the target and labels it; OnIn pairs each diamond cash shop entry
 * with its package item, sorts them by amount, picks the smallest pack covering the shortfall plus
 * the next larger one, registers a purchase callback and opens the shop. OnOut unregisters the
 * callback and closes the shop, and a successful purchase that brings the balance up to the target
 * closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupDiamondNeeded : UIPopupPanel
{
    public PanelPopupDiamondNeededProductSlot panelShopProductSlotLeft;
    public PanelPopupDiamondNeededProductSlot panelShopProductSlotRight;
    public PanelPopupDiamondNeededProductSlot panelShopProductSlotCenter;

    public UILabel labelNeedDiamond;
    public GameObject btnWatchVideo;
    
    /// <summary>
    /// Pairs a cash shop entry with its package item so sorting and selection can read the diamond
    /// amount.
    /// </summary>
    class CashShopPackageInfo
    {
        public CashShopInfo cashShopInfo;
        public PackageItemInfo packageItemInfo;
        public CashShopPackageInfo(CashShopInfo _cashShopInfo, PackageItemInfo _packageItemInfo)
        {
            cashShopInfo = _cashShopInfo;
            packageItemInfo = _packageItemInfo;
        }
    }

    /// <summary>
    /// Target balance, compared with the current diamond count when choosing packs and again after
    /// a purchase.
    /// </summary>
    private int m_goalDiamond = 0;

    void Awake()
    {
        UIEventListener.Get(btnWatchVideo).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseComplete);

        btnWatchVideo.SetActive(ShardConfigInfo.Instance.CanRecvAdReward);

        // 무과금 유저 이탈방지를 위한 세컨펀치 이벤트.
        // 이벤트 개발 진행을 위해서 광고는 일단 비활성화 시킨다.
        btnWatchVideo.SetActive(false);

        List<CashShopPackageInfo> listCashShopInfo = new List<CashShopPackageInfo>();
        {
            List<CashShopInfo> listShops = new List<CashShopInfo>(ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.Diamond));
            foreach (CashShopInfo shopInfo in listShops)
            {
                PackageItemInfo packageInfo = ShopInfoManager.Instance.GetPackageItemInfo(shopInfo.packageItemID);
                // Entries without package data are dropped.
                if (packageInfo == null)
                    continue;

                listCashShopInfo.Add(new CashShopPackageInfo(shopInfo, packageInfo));
            }
        }

        listCashShopInfo.Sort(SortProduct);

        // The shortfall is clamped at zero, so a player already at the target is offered the first
        // pack whose amount is at least zero.
        int goal = m_goalDiamond - AccountManager.Instance.Diamond;
        CashShopPackageInfo cashShopInfoLeft = null;
        CashShopPackageInfo cashShopInfoRight = null;

        if(goal < 0)
        {
            goal = 0;
        }

        int cnt = listCashShopInfo.Count;
        // With amounts [100, 500, 1200], a shortfall of 300 puts 500 left and 1200 right; a
        // shortfall of 1000 finds only 1200, which has no larger neighbour, so it goes to the
        // center slot.
        for (int i = 0; i < cnt; i++)
        {
            if(listCashShopInfo[i].packageItemInfo.amount >= goal) 
            {
                cashShopInfoLeft = listCashShopInfo[i];
                if ((i + 1) < cnt)
                {
                    cashShopInfoRight = listCashShopInfo[i + 1];
                }
                break;
            }
        }

        // When no pack covers the shortfall, e.g. 2000 with the list above, the largest pack is
        // offered alone.
        if (cashShopInfoLeft == null)
        {
            cashShopInfoLeft = listCashShopInfo[cnt - 1];
        }
        
        if(cashShopInfoRight == null)
        {
            panelShopProductSlotLeft.SetActive(false);
            panelShopProductSlotRight.SetActive(false);
            panelShopProductSlotCenter.SetActive(true);
            panelShopProductSlotCenter.Play(cashShopInfoLeft.cashShopInfo);
        }
        else
        {
            panelShopProductSlotLeft.SetActive(true);
            panelShopProductSlotRight.SetActive(true);
            panelShopProductSlotCenter.SetActive(false);

            panelShopProductSlotLeft.Play(cashShopInfoLeft.cashShopInfo);
            panelShopProductSlotRight.Play(cashShopInfoRight.cashShopInfo);
        }

        ShopManager.Instance.OpenShop();
    }
	
	protected override void OnOut()
    {
        ShopManager.Instance.DeletePurchaseCompleteDelegate(PurchaseComplete);
        ShopManager.Instance.CloseShop();
    }

    public void SetGoalDiamond(int goal)
    {
        m_goalDiamond = goal;
        // The label shows the target, never below zero.
        labelNeedDiamond.text = Localization.instance.Get("PanelPopupDiamondNeeded_LabelDiamond", Mathf.Max(0, m_goalDiamond));
    }

    private int SortProduct(CashShopPackageInfo a, CashShopPackageInfo b)
    {
        return a.packageItemInfo.amount.CompareTo(b.packageItemInfo.amount);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == this.btnWatchVideo)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10f);
            AdManager.Instance.Fyber.RequestRewardVideo();
        }
    }

    void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
    {
        // Only videos watched to the end notify the server of the reward.
        if (skipped == false)
        {
            SelroTo.Instance.NotifyADReward(BKDefine.REWARD_EVENT_TYPE.DIAMOND_NEEDED);
        }
    }

    void PurchaseComplete(bool isSuccess, CashShopInfo product)
    {
        // Closes only when the purchase succeeded and the balance now meets the target; a pack too
        // small keeps the popup open.
        if (isSuccess && m_goalDiamond <= AccountManager.Instance.Diamond)
        {
            this.Out();
        }
    }
}
