/*
 * Shows one lane product in the shop and lets the player buy, activate or select it. A Play
 * overload pairs the lane's data with its shop product, either starting from the product or from
 * the lane, and then calls UpdateState. UpdateState saves a clone of the lane data for
 * IsNeedUpdate, then refreshes the text, the texture and piece markers, the lock, and finally the
 * buttons, in that order. Button clicks send a buy or change-lane request through SelroTo and
 * register UpdateButton as the acknowledgement delegate, so the buttons refresh when the server
 * answers.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using static CommonDefine;
using OmniataManager;

public class PanelShopLaneSlot : MonoBehaviourObject
{
    public UILabel labelSetName;
    public UILabel labelSpec;

    public UITexture texLane;

    public UILabel labelGainStage;

    public GameObject[] spriteUnlocks;

    public GameObject lockObj;
    public UILabel labelLock;

    public GameObject btnActive;
    public GameObject btnSelect;

    public GameObject collectObj;
    public GameObject inUseObj;

    public GameObject[] m_BtnBuyGrp;
    public UILabel[] m_LabelDirectBuyCost;
    public UILabel labelCost;

    public UILabel labelCollectProgress;

    /// <summary>
    /// True once the lane texture has been assigned from the "Lane" bundle; UpdateState resets it
    /// to whether that bundle is present.
    /// </summary>
    private bool m_bIsUpdateDownload = false;

    private LaneShopProductInfo m_laneShopProductInfo = null;
    private LaneInfo m_laneInfo = null;
    /// <summary>
    /// Snapshot of the lane data from the last UpdateState. It starts as a fresh instance, so
    /// IsNeedUpdate compares against defaults until the first refresh.
    /// </summary>
    private LaneInfo m_prevLaneInfo = new LaneInfo();

    /// <summary>
    /// View id of the product given to the last Play call.
    /// </summary>
    public  int     ViewID {  get { return m_laneShopProductInfo.viewId; } }

    void Awake()
    {
        UIEventListener.Get(btnActive).onClick = OnClickFunction;
        UIEventListener.Get(btnSelect).onClick = OnClickFunction;
        // Only the last entry of the buy group gets a click handler; OnClickFunction treats that
        // entry as the direct-buy button.
        UIEventListener.Get(m_BtnBuyGrp[m_BtnBuyGrp.Length-1]).onClick = OnClickFunction;
    }

    public void Play(LaneShopProductInfo info)
    {
        m_laneShopProductInfo = info;
        // The player's collected copy of the lane is preferred, and the base definition from
        // EquipmentInfoManager is the fallback when the player has none.
        m_laneInfo = (LaneInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id); // 모아진 정보
        if (m_laneInfo == null)
        {
            m_laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id); // 원본 정보
        }

        // If either half of the pair is missing, nothing is refreshed and the slot keeps its
        // previous contents.
        if(m_laneShopProductInfo == null || m_laneInfo == null)
        {
            return;
        }

        UpdateState();
    }

    public void Play(LaneInfo info)
    {
        m_laneInfo = info;
        // The lane is given directly here, and the matching shop product is looked up by the lane
        // id.
        m_laneShopProductInfo = (LaneShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);

        if (m_laneShopProductInfo == null || m_laneInfo == null)
        {
            return;
        }

        UpdateState();
    }

    void OnEnable()
    {
        UpdateDownloadLane();
    }

    void UpdateDownloadLane()
    {
        // Loads the texture only if it has not been set yet, the bundle is present and the lane is
        // unlocked. If the bundle was missing at UpdateState, the flag stays false and a later
        // enable retries the load.
        if (!m_bIsUpdateDownload && DownloadAssetManager.Instance.IsAsset("Lane") 
            && m_laneInfo != null && m_laneInfo.IsUnlock)
        {
            texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
            m_bIsUpdateDownload = true;
        }
    }

    public bool IsNeedUpdate(LaneInfo info)
    {
        // True when the given lane data differs from the snapshot taken by the last UpdateState,
        // telling the caller to refresh this slot.
        return !info.Equals(m_prevLaneInfo);
    }

    public void UpdateState()
    {
        // The clone is taken first so that IsNeedUpdate compares against the state actually shown.
        m_prevLaneInfo = (LaneInfo)m_laneInfo.Clone();

        // If the bundle is present, UpdateSprite below sets the texture itself, so OnEnable does
        // not need to load it again.
        m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Lane");

        UpdateInfo();
        UpdateSprite();
        UpdateLock();
        UpdateButton();
    }

    void UpdateInfo()
    {
        labelSetName.text = Localization.instance.Get("PanelPopupEquipmentSlot_SetName", m_laneInfo.Name, m_laneInfo.tier);

        labelSpec.text = Localization.instance.Get("PanelPopupEquipmentLaneSlot_Spec", m_laneInfo.Description);

        string strGainStage = string.Empty;
        // The gain stage is shown only for unlocked lanes; locked lanes get an empty label.
        if (m_laneInfo.IsUnlock)
        {
            int stageId = 0;
            // A gainStageId that is not a number leaves the stage text empty. A number with no
            // matching stage shows the "all stages" text. For example, "12" shows the name of
            // stage 12.
            if (System.Int32.TryParse(m_laneInfo.gainStageId, out stageId))
            {
                StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(stageId);
                if(stageInfo == null)
                {
                    strGainStage = Localization.instance.Get("PanelPopupEquipmentSlot_GainStageAll");
                }
                else
                {
                    strGainStage = stageInfo.name;
                }
            }

            labelGainStage.text = Localization.instance.Get("PanelPopupEquipmentSlot_GainStage", strGainStage);
        }
        else
        {
            labelGainStage.text = string.Empty;
        }
    }

    void UpdateSprite()
    {
        bool isUnlock = m_laneInfo.IsUnlock;
        if (isUnlock)
        {
            texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
        }

        // Each piece whose entry is not 1 shows its marker. spriteUnlocks must have at least as
        // many entries as arrCollectPiece.
        for (int i = 0; i < m_laneInfo.arrCollectPiece.Length; i++)
        {
            spriteUnlocks[i].SetActive(m_laneInfo.arrCollectPiece[i] != 1);
        }   
    }

    void UpdateLock()
    {
        bool isUnlock = m_laneInfo.IsUnlock;

        lockObj.SetActive(!isUnlock);
        // The buy group is visible exactly when the lane is unlocked. For unlocked lanes,
        // UpdateButton then narrows which buttons stay shown.
        foreach(GameObject go in m_BtnBuyGrp)
        {
            go.SetActive(!lockObj.activeSelf);
        }

        if (isUnlock)
        {
            return;
        }

        List<string> listPreName = new List<string>();
        // Builds the unlock hint from the names of the prerequisites. Ids that are not numbers or
        // are unknown are skipped, so "3" and "x" produce only the name of lane 3.
        foreach (string preID in m_laneInfo.PrerequisiteIds)
        {
            int iPreID = 0;
            if (System.Int32.TryParse(preID, out iPreID))
            {
                CollectEquipmentInfo preInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(iPreID);
                if (preInfo == null)
                {
                    continue;
                }

                listPreName.Add(preInfo.Name);
            }
        }
        labelLock.text = Localization.instance.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", listPreName.ToArray()));
    }

    void UpdateButton()
    {
        // Locked lanes keep the button state that UpdateLock set.
        if (!m_laneInfo.IsUnlock)
        {
            return;
        }

        int curLaneID = EquipmentManager.Instance.CurrentLaneId;

        // Collected lanes (isActive) are either in use (they are the current lane) or selectable.
        // Uncollected lanes are either complete and ready to activate, or still collecting.
        bool isInUse = m_laneInfo.isActive && curLaneID == m_laneInfo.id;
        bool isCanSelect = m_laneInfo.isActive && curLaneID != m_laneInfo.id;
        bool isCollecting = !m_laneInfo.isActive && !m_laneInfo.IsComplete && m_laneInfo.IsCollecting;
        bool isOnlyActive = !m_laneInfo.isActive && m_laneInfo.IsComplete;
        inUseObj.SetActive(isInUse);
        btnSelect.SetActive(isCanSelect);
        btnActive.SetActive(isOnlyActive);
        collectObj.SetActive(false);
        foreach(GameObject obj in m_BtnBuyGrp)
        {
            // The buy buttons appear only when none of the activate, in-use or select states
            // apply.
            obj.SetActive(!btnActive.activeSelf
                && !isInUse
                && !isCanSelect);
        }
        for(int i=0;i<m_LabelDirectBuyCost.Length;++i)
        {
            m_LabelDirectBuyCost[i].text = m_laneShopProductInfo.directBuyCostValue.ToString();
        }

        if (isCollecting)
        {
            // Progress is the share of pieces already collected, rounded down. For example, 10
            // pieces with 3 remaining gives 7 out of 10, shown as "(70%)".
            int curCollect = ShardConfigInfo.Instance.LaneCollectPieceCount - m_laneInfo.RemainPieceCount;
            float collectRate = (float)curCollect / (float)ShardConfigInfo.Instance.LaneCollectPieceCount;
            labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(collectRate * 100.0f));
        }

        if (isOnlyActive)
        {
            labelCost.text = Localization.instance.Get("Number", m_laneShopProductInfo.buyCostValue);
        }
    }

    void OnClickFunction(GameObject go)
    {
        // Both the activate button and the direct-buy button lead to a purchase; they differ only
        // in the cost used.
        if (go == btnActive || go == m_BtnBuyGrp[m_BtnBuyGrp.Length - 1]) // 활성화
        {
            int needDiamond = 0;
            int cost = 0;
            if(go == btnActive)
            {
                cost = m_laneShopProductInfo.buyCostValue;
                // The shortfall is the cost minus the player's diamonds. A cost of 50 with 30
                // diamonds gives 20, which is passed to the diamonds-needed popup.
                needDiamond = m_laneShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
            }
            else
            {
                cost = m_laneShopProductInfo.directBuyCostValue;
                needDiamond = m_laneShopProductInfo.directBuyCostValue- AccountManager.Instance.Diamond;
            }
            
            if (needDiamond > 0)
            {
                PopupUI.Instance.OpenDiamondNeeded(needDiamond);
            }
            else
            {
                // The cost is recorded before the purchasing popup opens and before the request is
                // sent.
                OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = cost;
                ShopUI.Instance.OpenPurchasingPopup();

                // The delegate is registered before the request so that the server's
                // acknowledgement refreshes this slot's buttons. The request's flag is true only
                // for a direct buy.
                SelroTo.Instance.SetUpdateEquipAckDelegate(UpdateButton);
                SelroTo.Instance.BuyInGameEquipLaneReq(m_laneInfo.id, (go == m_BtnBuyGrp[m_BtnBuyGrp.Length-1]));
            }
        }
        else if (go == btnSelect) // 선택
        {
            SelroTo.Instance.SetUpdateEquipAckDelegate(UpdateButton);
            SelroTo.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_laneInfo.id);
        }
    }

    void EquipLaneCallback(bool isSuccess, int errorCode, string responseData)
    {
        if (!isSuccess)
        {
            return;
        }

        // The response is a JSON object. When it has "d01", that value is the lane to switch to,
        // and the switch happens before the buttons and ShopManager are refreshed.
        Dictionary<string, object> tableLane = (Dictionary<string, object>)(MiniJSON.Json.Deserialize(responseData));
        if (tableLane.ContainsKey("d01"))
        {
            int laneId = System.Convert.ToInt32(tableLane["d01"]);
            EquipmentManager.Instance.ChangeLane(laneId);
        }

        UpdateButton();
        ShopManager.Instance.EquipLane();
    }

    #region Property
    public LaneInfo LaneInfo { get { return m_laneInfo; } }
    #endregion // Property
}
