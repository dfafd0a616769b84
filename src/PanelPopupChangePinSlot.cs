/*
 * Drives one pin entry in the pin change popup, filling name, description, unlock pieces, lock
 * text and buy or select buttons from a PinInfo paired with its PinShopProductInfo. Either Play
 * overload resolves the other half of the pair and, when both exist, calls UpdateState, which
 * snapshots the pin data and runs UpdateInfo, UpdateSprite, UpdateLock and UpdateButton in that
 * order. Update polls ownership each frame until the pin becomes the player's, and OnEnable
 * retries loading the pin image from the downloaded bundle. Clicks either buy the pin with
 * diamonds or equip it and close the parent popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupChangePinSlot : MonoBehaviour
{
    public UILabel labelSetName;
    public UILabel labelSpec;
    public UITexture texPin;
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
    /// Set once the pin texture has been taken from the downloaded "Pin" bundle, or by UpdateState
    /// to whether that bundle was available; false lets the next OnEnable try again.
    /// </summary>
    bool _bIsUpdateDownload = false;

    PinShopProductInfo _pinShopProductInfo;
    PinInfo _pinInfo;
    bool _isMine;

    /// <summary>
    /// Snapshot that IsNeedUpdate compares against, used by the grid's Update; it stays a default
    /// PinInfo until the first UpdateState.
    /// </summary>
    private PinInfo _prevPinInfo = new PinInfo();

    void Awake()
    {
        UIEventListener.Get(btnActive).onClick = OnClickFunction;
        UIEventListener.Get(btnSelect).onClick = OnClickFunction;
    }

    void Update()
    {
        // Polling stops after the pin becomes owned, because UpdateState runs UpdateInfo, which
        // then sets _isMine to true.
        if (null != _pinInfo && null != _pinShopProductInfo && !_isMine)
        {
            if (EquipmentManager.Instance.IsMyCollectEquipment(_pinInfo.id))
            {
                UpdateState();
            }
        }
    }

    void OnEnable()
    {
        UpdateDownloadPin();
    }

    void UpdateDownloadPin()
    {
        if (!_bIsUpdateDownload && DownloadAssetManager.Instance.IsAsset("Pin") && null != _pinInfo)
        {
            if (_pinInfo.IsUnlock)
            {
                texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(_pinInfo.assetId));
                _bIsUpdateDownload = true;
            }
        }
    }

    public void Play(PinShopProductInfo info)
    {
        _pinShopProductInfo = info;
        {
            // Prefers the player's own pin data and falls back to the general equipment catalogue;
            // if either lookup leaves a null, the slot is not refreshed.
            _pinInfo = (PinInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
            if (_pinInfo == null)
            {
                _pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
            }
        }

        if (null == _pinShopProductInfo || null == _pinInfo)
        {
            return;
        }

        UpdateState();
    }

    public void Play(PinInfo info)
    {
        _pinInfo = info;
        _pinShopProductInfo = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);

        if (null == _pinShopProductInfo || null == _pinInfo)
        {
            return;
        }

        UpdateState();
    }

    /// <summary>
    /// The result depends on PinInfo.Equals against the snapshot from the last UpdateState; the
    /// grid replays the slot with fresh data when this is true.
    /// </summary>
    public bool IsNeedUpdate(PinInfo info)
    {
        return !info.Equals(_prevPinInfo);
    }

    /// <summary>
    /// _pinInfo must be set, since the snapshot and every step read it; UpdateInfo runs first
    /// because it sets _isMine, which the polling in Update relies on.
    /// </summary>
    public void UpdateState()
    {
        _prevPinInfo = (PinInfo)_pinInfo.Clone();

        // If the bundle is not available yet this stays false, so the next OnEnable loads the
        // texture.
        _bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");

        UpdateInfo();
        UpdateSprite();
        UpdateLock();
        UpdateButton();
    }

    void UpdateInfo()
    {
        labelSetName.text = Localization.instance.Get("PanelPopupEquipmentSlot_SetName", _pinInfo.Name, _pinInfo.tier);
        labelSpec.text = Localization.instance.Get("PanelPopupEquipmentPinSlot_Spec", _pinInfo.Description);

        string gainStageMame = string.Empty;
        if (true == _pinInfo.IsUnlock)
        {
            {
                int gainStageId = 0;
                // An unparseable gainStageId leaves the stage name empty; a parsed id with no
                // matching stage shows the all-stages text instead.
                if (int.TryParse(_pinInfo.gainStageId, out gainStageId))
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
        
        _isMine = EquipmentManager.Instance.IsMyCollectEquipment(_pinInfo.id);
    }

    void UpdateSprite()
    {
        bool isUnlock = _pinInfo.IsUnlock;

        if (isUnlock)
        {
            texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(_pinInfo.assetId));
        }

        // An entry of 1 hides the matching overlay and any other value shows it; pieces [0,1] show
        // overlay 0 and hide overlay 1. spriteUnlocks needs at least as many entries as
        // arrCollectPiece.
        for (int i = 0; i < _pinInfo.arrCollectPiece.Length; i++)
        {
            if (_pinInfo.arrCollectPiece[i] == 1)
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
        bool isUnlock = _pinInfo.IsUnlock;
        lockObj.SetActive(!isUnlock);

        if (isUnlock)
        {
            return;
        }

        // Builds the unlock hint from prerequisite names joined by commas; ids that do not parse
        // or are missing from the catalogue are skipped, so none valid leaves the list empty.
        List<string> prerequisiteIdstrs = new List<string>();
        foreach (string id in _pinInfo.PrerequisiteIds)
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
        // Locked pins return before touching the buttons, leaving them as they were.
        if (!_pinInfo.IsUnlock)
        {
            return;
        }

        int equipId = EquipmentManager.Instance.CurrentPinId;
        // At most one flag is true: active pins show in-use or select depending on the equipped
        // id, inactive complete pins show buy, inactive incomplete pins show progress only while
        // collecting; otherwise all four are hidden.
        bool isInUse = _pinInfo.isActive && equipId == _pinInfo.id;
        bool isSelectButton = _pinInfo.isActive && equipId != _pinInfo.id;
        bool isCollecting = !_pinInfo.isActive && !_pinInfo.IsComplete && _pinInfo.IsCollecting;
        bool isBuy = !_pinInfo.isActive && _pinInfo.IsComplete;

        inUseObj.SetActive(isInUse);
        btnSelect.SetActive(isSelectButton);
        collectObj.SetActive(isCollecting);
        btnActive.SetActive(isBuy);

        if (isCollecting)
        {
            // Progress is collected pieces over the required total, floored; 3 required with 2
            // remaining gives 1/3, shown as "(33%)".
            int count = ShardConfigInfo.Instance.PinCollectPieceCount - _pinInfo.RemainPieceCount;
            float percent = (float)count / (float)ShardConfigInfo.Instance.PinCollectPieceCount;;
            labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(percent * 100f));
        }

        if (isBuy)
        {
            labelCost.text = Localization.instance.Get("Number", _pinShopProductInfo.buyCostValue);
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnActive)
        {
            // 구매 or 합성
            int buyCost = _pinShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
            // A positive shortfall opens the diamond-needed popup with the missing amount, e.g.
            // cost 500 with 450 diamonds passes 50; otherwise the cost is recorded and the buy
            // request is sent.
            if(buyCost > 0)
            {
                PopupUI.Instance.OpenDiamondNeeded(buyCost);
            }
            else
            {
                OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = _pinShopProductInfo.buyCostValue;
                SelroTo.Instance.BuyInGameEquipPinReq(_pinInfo.id, false);
            }
        }
        else if (go == btnSelect)
        {
            // 선택(ChangeInGameEquipmentReq)
            SelroTo.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, _pinInfo.id);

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

    public PinInfo PinInfo
    {
        get
        {
            return _pinInfo;
        }
    }
}
