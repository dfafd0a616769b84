/*
 * Wraps the SponsorPay plugin for rewarded video as one component that survives scene loads. Start
 * launches the plugin and subscribes its callbacks. RequestRewardVideo asks for offers, and the
 * response handler records whether any exist; while the reward center flag is on, it immediately
 * calls ShowRewardVideo, which either starts playback or shows a localized notice. Playback
 * results reach listeners through eventBrandEngageResult.
 */
using UnityEngine;
using System;
using SponsorPay;


public class FyberManager : MonoBehaviour {

	/// <summary>
	/// Receives the plugin's result string and a flag that is false only for "CLOSE_FINISHED" and
	/// true for every other result.
	/// </summary>
	public Action<string, bool> eventBrandEngageResult = null;
		
	private SponsorPay.SponsorPayPlugin sponsorPayPlugin;
	private static FyberManager m_instance;
	
	private string AppID = string.Empty;
	private string UserID = string.Empty;
	private string SecurityToken = "YOUR_SECURITY_TOKEN";
	
	private bool isOffersAvailable = false;
	private bool isRewardCenterAvailable = true;
	
	private string brandEngageErrorMessage = string.Empty;
	
	/// <summary>
	/// Lazily finds an existing FyberManager in the scene, or creates a new GameObject carrying
	/// one; Awake then renames it and keeps it across scene loads.
	/// </summary>
	public static FyberManager Instance {
		get {
			if (null == m_instance) {
				m_instance = (FyberManager)FindObjectOfType (typeof(FyberManager));
				if (null == m_instance) {
					GameObject obj = new GameObject ();
					m_instance = obj.AddComponent<FyberManager> ();
				}
			}
			return m_instance;
		}
	}
	
	void Awake() {
		name = "FyberManager";
		DontDestroyOnLoad(this);
	}
	
	public void RequestRewardVideo() {
		SponsorPayPluginMonoBehaviour.PluginInstance.RequestBrandEngageOffers(string.Empty, false);
	}
	
	// Use this for initialization
	void Start () {
		
		sponsorPayPlugin = SponsorPayPluginMonoBehaviour.PluginInstance;
		
		sponsorPayPlugin.EnableLogging(false);
		sponsorPayPlugin.SetLogLevel(SPLogLevel.Off);
		// Handlers are attached only after this call, so anything the plugin raises before the
		// next lines is not seen by this class.
		sponsorPayPlugin.Start(AppID, null, SecurityToken);
		
		sponsorPayPlugin.OnNativeExceptionReceived += new SponsorPay.NativeExceptionHandler(OnNativeExceptionReceivedFromSDK);
		sponsorPayPlugin.OnBrandEngageRequestResponseReceived += new BrandEngageRequestResponseReceivedHandler(OnBrandEngageRequestResponseReceivedHandler);
		sponsorPayPlugin.OnBrandEngageRequestErrorReceived += new BrandEngageRequestErrorReceivedHandler(OnBrandEngageRequestErrorReceivedHandler);
		sponsorPayPlugin.OnBrandEngageResultReceived += new BrandEngageResultHandler(OnBrandEngageResultHandler);
		
		OfferWall();
	}
	
	 public void OnNativeExceptionReceivedFromSDK(string message){
  	}
	
	private void OfferWall() {
    	sponsorPayPlugin.OnOfferWallResultReceived += new SponsorPay.OfferWallResultHandler(OnOFWResultReceived);
  	}

  	public void OnOFWResultReceived(string message){
  	}

	public void ShowRewardVideo (string currencyName, bool isQueryVCS = false) {
		// Relies on isOffersAvailable as set by the last request response; before any response it
		// is false, so the notice popup opens unless PopupUI reports IsPopupFail.
		if (isOffersAvailable) {
			sponsorPayPlugin.StartBrandEngage();
		} else if (!PopupUI.Instance.IsPopupFail()) {
			PopupUI.Instance.OpenServerMessage(Localization.instance.Get("FyberManager_Title"), Localization.instance.Get("FyberManager_Msg"), null);
		}
	}
	
	/// <summary>
	/// Clears any stored error and closes the touch blocker before deciding whether to play right
	/// away.
	/// </summary>
	private void OnBrandEngageRequestResponseReceivedHandler(bool offersAvailable) {
		brandEngageErrorMessage = string.Empty;
		isOffersAvailable = offersAvailable;
		UIPopupPanelManager.Instance.CloseTouchDefence();
		
		if (isRewardCenterAvailable) {
			ShowRewardVideo(string.Empty, false);
		}
	}
	
	private void OnBrandEngageRequestErrorReceivedHandler(string message) {
		isOffersAvailable = false;		
		brandEngageErrorMessage = message;
		UIPopupPanelManager.Instance.CloseTouchDefence();
		
		PopupUI.Instance.OpenServerMessage(Localization.instance.Get("FyberManager_Title"), Localization.instance.Get("FyberManager_Msg"), null);
	}
	
	private void OnBrandEngageResultHandler(string message) {		
		if (null == eventBrandEngageResult) {
			return;	
		}
		
		if (string.Compare("CLOSE_FINISHED", message) == 0) {
			eventBrandEngageResult(message, false);
		} else if (string.Compare("CLOSE_ABORTED", message) == 0) {
			eventBrandEngageResult(message, true);
		} else {
			eventBrandEngageResult(message, true);			
		}
	}
	
	public bool RewardCenterAvailable {
      set {
          isRewardCenterAvailable = value;
      }
  	}
}
