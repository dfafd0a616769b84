/*
 * Shows icons for the currently equipped ball, lane and pin, taken from EquipmentManager, and
 * keeps them current. Play fills all three. After that, Update compares each cached info id with
 * the manager's current id every frame and reloads the icon when they differ. Each UpdateXInfo
 * call also records whether its asset group ("Ball", "Lane", "Pin") was already available. While
 * it was not, the UpdateDownloadX methods keep checking, reload the icon once the group appears,
 * and then set the flag so the reload runs once per info change.
 */
using UnityEngine;

public class PanelEquipmentInfo : MonoBehaviourObject {
    #region public property
    public UITexture	texBall;
    public UITexture	texLane;
    public UITexture	texPin;
    public GameObject	btnDetailInfo;
    #endregion
    
    #region private property
    /// <summary>
    /// Set by UpdateBallInfo from IsAsset("Ball") at load time; false means UpdateDownloadBall must
    /// fetch the icon again once the group reports present.
    /// </summary>
    private bool    m_bIsUpdateBallDownload = false;                     // 볼 다운로드 유무
    private bool    m_bIsUpdateLaneDownload = false;                     // 레인 다운로드 유무
    private bool    m_bIsUpdatePinDownload = false;                      // 핀 다운로드 유무
    
    /// <summary>
    /// Null until Play runs; while null, Update skips the id comparison and UpdateDownloadBall
    /// returns early.
    /// </summary>
    private BallInfo    m_ballInfo = null;                              // 볼 정보
    private LaneInfo    m_laneInfo = null;                              // 레인 정보
    private PinInfo     m_pinInfo = null;                               // 핀 정보
    #endregion

	/// <summary>
	/// The button is hidden here, so OnClickFunction can fire only if the button is activated
	/// elsewhere.
	/// </summary>
	void Awake() {
        UIEventListener.Get(btnDetailInfo).onClick      = OnClickFunction;
        
        // 무조건 비활성화
        btnDetailInfo.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        // The null check keeps Update idle before Play. Once set, a change of equipped ball, say
        // from id 3 to id 5, makes the ids differ and reloads the icon in the same frame.
        if (m_ballInfo != null && m_ballInfo.id != EquipmentManager.Instance.CurrentBallId) {
            UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
        }
        if (m_laneInfo != null && m_laneInfo.id != EquipmentManager.Instance.CurrentLaneId) {
            UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
        }
        if (m_pinInfo != null && m_pinInfo.id != EquipmentManager.Instance.CurrentPinId) {
            UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);
        }
        
        // 끝나고 다시 체크!
        UpdateDownloadBall();
        UpdateDownloadLane();
        UpdateDownloadPin();
	}
    
    public void Play() {
        UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
        UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
        UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);
    }
    
    // 볼 정보 업데이트
    private void UpdateBallInfo(BallInfo info) {
        m_ballInfo = info;
        
        // The texture is fetched even when the "Ball" group is not yet available; the next line
        // records that, so UpdateDownloadBall can fetch it again later.
        texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
        m_bIsUpdateBallDownload = DownloadAssetManager.Instance.IsAsset("Ball");
    }
    
    // 레인 정보 업데이트
    private void UpdateLaneInfo(LaneInfo info) {
        m_laneInfo = info;
        
        texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
        m_bIsUpdateLaneDownload = DownloadAssetManager.Instance.IsAsset("Lane");
    }
    
    // 핀 정보 업데이트
    private void UpdatePinInfo(PinInfo info) {
        m_pinInfo = info;
        
        texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
        m_bIsUpdatePinDownload = DownloadAssetManager.Instance.IsAsset("Pin");
    }
    
    // 볼 다운로드 업데이트
    private void UpdateDownloadBall() {
        // Runs only while the last load happened before the group was available. Once IsAsset
        // turns true, the icon is fetched again and the flag is set so this does not repeat every
        // frame.
        if (m_bIsUpdateBallDownload == false && DownloadAssetManager.Instance.IsAsset("Ball") == true) {
            // Without a ball info from Play there is no asset id to load, so the flag stays false
            // and the check repeats next frame.
            if (m_ballInfo == null)	return;
            
            texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
            m_bIsUpdateBallDownload = true;
        }
    }
    
    // 레인 다운로드 업데이트
    private void UpdateDownloadLane() {
        // Same pattern as UpdateDownloadBall, for the lane icon and the "Lane" group.
        if (m_bIsUpdateLaneDownload == false && DownloadAssetManager.Instance.IsAsset("Lane") == true) {
            if (m_laneInfo == null)	return;
            
            texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
            m_bIsUpdateLaneDownload = true;
        }
    }
    
    // 핀 다운로드 업데이트
    private void UpdateDownloadPin() {
        // Same pattern as UpdateDownloadBall, for the pin icon and the "Pin" group.
        if (m_bIsUpdatePinDownload == false && DownloadAssetManager.Instance.IsAsset("Pin") == true) {
            if (m_pinInfo == null)	return;
            
            texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
            m_bIsUpdatePinDownload = true;
        }
    }
    
    private void OnClickFunction(GameObject go) {
        if (go == btnDetailInfo) {
            ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
        }
    }
}
