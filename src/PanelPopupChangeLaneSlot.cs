/*
 * Drives one lane entry in the lane change popup, filling name, description, unlock pieces, lock
 * text and buy or select buttons from a LaneInfo paired with its LaneShopProductInfo. Either Play
 * overload resolves the other half of the pair and, when both exist, calls UpdateState, which
 * snapshots the lane data and runs UpdateInfo, UpdateSprite, UpdateLock and UpdateButton in that
 * order. Update polls ownership each frame until the lane becomes the player's, and OnEnable
 * retries loading the lane image from the downloaded bundle. Clicks either buy the lane with
 * diamonds or equip it and close the parent popup.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 상점 레인 UI
/// </summary>
public class PanelPopupChangeLaneSlot : MonoBehaviour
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
    public UILabel labelCost;
    public UILabel labelCollectProgress;

    /// <summary>
    /// Set once the lane texture has been taken from the downloaded "Lane" bundle, or by
    /// UpdateState to whether that bundle was available; false lets the next OnEnable try again.
    /// </summary>
    bool _bIsUpdateDownload = false;

    LaneShopProductInfo _laneShopProductInfo;
    LaneInfo _laneInfo;
    bool _isMine;

    /// <summary>
    /// Snapshot that IsNeedUpdate compares against; it stays a default LaneInfo until the first
    /// UpdateState.
    /// </summary>
    private LaneInfo _prevLaneInfo = new LaneInfo();

    void Awake()
    {
        UIEventListener.Get(btnActive).onClick = OnClickFunction;
        UIEventListener.Get(btnSelect).onClick = OnClickFunction;
    }

    void Update()
    {
        // Polling stops after the lane becomes owned, because UpdateState runs UpdateInfo, which
        // then sets _isMine to true.
        if (null != _laneInfo && null != _laneShopProductInfo && !_isMine)
        {
            if (EquipmentManager.Instance.IsMyCollectEquipment(_laneInfo.id))
            {
                UpdateState();
            }
        }
    }

    void OnEnable()
    {
        UpdateDownloadLane();
    }

    void UpdateDownloadLane()
    {
        if (!_bIsUpdateDownload && DownloadAssetManager.Instance.IsAsset("Lane") && null != _laneInfo)
        {
            if (_laneInfo.IsUnlock)
            {
                texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(_laneInfo.assetId));
                _bIsUpdateDownload = true;
            }
        }
    }

    public void Play(LaneShopProductInfo info)
    {
        _laneShopProductInfo = info;
        {
            // Prefers the player's own lane data and falls back to the general equipment
            // catalogue; if either lookup leaves a null, the slot is not refreshed.
            _laneInfo = (LaneInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
            if (_laneInfo == null)
            {
                _laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
            }
        }

        if (null == _laneShopProductInfo || null == _laneInfo)
        {
            return;
        }

        UpdateState();
    }

    public void Play(LaneInfo info)
    {
        _laneInfo = info;
        _laneShopProductInfo = (LaneShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);

        if (null == _laneShopProductInfo || null == _laneInfo)
        {
            return;
        }

        UpdateState();
    }

    /// <summary>
    /// The result depends on LaneInfo.Equals against the snapshot from the last UpdateState, so a
    /// slot never refreshed compares against a default instance.
    /// </summary>
    public bool IsNeedUpdate(LaneInfo info)
    {
        return !info.Equals(_prevLaneInfo);
    }

    /// <summary>
    /// _laneInfo must be set, since the snapshot and every step read it; UpdateInfo runs first
    /// because it sets _isMine, which the polling in Update relies on.
    /// </summary>
    public void UpdateState()
    {
        _prevLaneInfo = (LaneInfo)_laneInfo.Clone();

        // If the bundle is not available yet this stays false, so the next OnEnable loads the
        // texture.
        _bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Lane");

        UpdateInfo();
        UpdateSprite();
        UpdateLock();
        UpdateButton();
    }

    void UpdateInfo()
    {
        labelSetName.text = Localization.instance.Get("PanelPopupEquipmentSlot_SetName", _laneInfo.Name, _laneInfo.tier);
        labelSpec.text = Localization.instance.Get("PanelPopupEquipmentLaneSlot_Spec", _laneInfo.Description);

        string gainStageMame = string.Empty;
        if (true == _laneInfo.IsUnlock)
        {
            {
                int gainStageId = 0;
                // An unparseable gainStageId leaves the stage name empty; a parsed id with no
                // matching stage shows the all-stages text instead.
                if (int.TryParse(_laneInfo.gainStageId, out gainStageId))
                {
                    StageInfo gainStage = StageInfoManager.Instance.GetStageInfo(gainStageId);
                    if (null == gainStage)
                    {
                        gainStageMame = Localization.instance.Get("PanelPopupEquipmentSlot_GainStageAll");
                    }
                    else
                    {
                        gainStageMame = gainStage.name;
                    }
                }
            }

            this.labelGainStage.text = Localization.instance.Get("PanelPopupEquipmentSlot_GainStage", gainStageMame);
        }
        else
        {
            this.labelGainStage.text = string.Empty;
        }

        _isMine = EquipmentManager.Instance.IsMyCollectEquipment(_laneInfo.id);
    }

    void UpdateSprite()
    {
        bool isUnlock = _laneInfo.IsUnlock;

        if (isUnlock)
        {
            texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(_laneInfo.assetId));
        }

        // An entry of 1 hides the matching overlay and any other value shows it; pieces [1,0,1]
        // hide overlays 0 and 2 and show overlay 1. spriteUnlocks needs at least as many entries
        // as arrCollectPiece.
        for (int i = 0; i < _laneInfo.arrCollectPiece.Length; i++)
        {
            if (_laneInfo.arrCollectPiece[i] == 1)
            {
                this.spriteUnlocks[i].SetActive(false);
            }
            else
            {
                this.spriteUnlocks[i].SetActive(true);
            }
        }
    }

    void UpdateLock()
    {
        bool isUnlock = _laneInfo.IsUnlock;
        lockObj.SetActive(!isUnlock);

        if (isUnlock)
        {
            return;
        }

        // Builds the unlock hint from prerequisite names; ids that do not parse or are not in the
        // catalogue are skipped, so ids "12","x","15" with 15 unknown list only the name of 12.
        List<string> prerequisiteIdstrs = new List<string>();
        foreach (string id in _laneInfo.PrerequisiteIds)
        {
            int intId = 0;
            if (int.TryParse(id, out intId))
            {
                CollectEquipmentInfo prerequisiteInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(intId);
                if (prerequisiteInfo == null)
                    continue;

                prerequisiteIdstrs.Add(prerequisiteInfo.Name);
            }
        }

        labelLock.text = Localization.instance.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", prerequisiteIdstrs.ToArray()));
    }

    void UpdateButton()
    {
        // Locked lanes return before touching the buttons, leaving them as they were.
        if (!_laneInfo.IsUnlock)
        {
            return;
        }

        int equipId = EquipmentManager.Instance.CurrentLaneId;
        // At most one flag is true: active lanes show in-use or select depending on the equipped
        // id, inactive complete lanes show buy, inactive incomplete lanes show progress only while
        // collecting; otherwise all four are hidden.
        bool isInUse = _laneInfo.isActive && equipId == _laneInfo.id;
        bool isSelectButton = _laneInfo.isActive && equipId != _laneInfo.id;
        bool isCollecting = !_laneInfo.isActive && !_laneInfo.IsComplete && _laneInfo.IsCollecting;
        bool isBuy = !_laneInfo.isActive && _laneInfo.IsComplete;

        inUseObj.SetActive(isInUse);
        btnSelect.SetActive(isSelectButton);
        collectObj.SetActive(isCollecting);
        btnActive.SetActive(isBuy);

        if (isCollecting)
        {
            // Progress is collected pieces over the required total, floored; 5 required with 2
            // remaining gives 3/5 = 0.6, shown as "(60%)".
            int count = ShardConfigInfo.Instance.LaneCollectPieceCount - _laneInfo.RemainPieceCount;
            float percent = (float)count / (float)ShardConfigInfo.Instance.LaneCollectPieceCount; ;
            labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(percent * 100f));
        }

        if (isBuy)
        {
            labelCost.text = Localization.instance.Get("Number", _laneShopProductInfo.buyCostValue);
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnActive)
        {
            // 구매 or 합성
            int buyCost = _laneShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
            // A positive shortfall opens the diamond-needed popup with the missing amount, e.g.
            // cost 300 with 120 diamonds passes 180; otherwise the cost is recorded and the buy
            // request is sent.
            if (buyCost > 0)
            {
                PopupUI.Instance.OpenDiamondNeeded(buyCost);
            }
            else
            {
                OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = _laneShopProductInfo.buyCostValue;
                SelroTo.Instance.BuyInGameEquipLaneReq(_laneInfo.id, false);
            }
        }
        else if (go == btnSelect)
        {
            // 선택(ChangeInGameEquipmentReq)
            SelroTo.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, _laneInfo.id);

            // 닫기
            UIPopupPanel parentPanel = NGUITools.FindInParents<UIPopupPanel>(gameObject);
            // The equip request is sent either way; closing happens only when the slot sits under
            // a UIPopupPanel.
            if (parentPanel != null)
            {
                parentPanel.Out();
            }
        }
    }

    public LaneInfo LaneInfo
    {
        get
        {
            return _laneInfo;
        }
    }
}
