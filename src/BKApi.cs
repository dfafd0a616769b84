/*
 * Queues calls to a set of web endpoints and sends them one at a time. Each public method builds a
 * parameter dictionary and hands it to Request, which enqueues it and starts it only when nothing
 * is in flight. RequestNow serializes the parameters to JSON, encrypts them, posts them as the MSG
 * form field, and appends a per-type call counter to the URL. CallbackLoadComplete decrypts the
 * reply and passes it to Response, which reads Result and ERR, runs the caller's callback, stores
 * successful replies in ApiInfo, then clears the current request and starts the next queued one.
 * While a stored reply's window lasts, it can answer a later request of the same type without a
 * network call.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using MiniJSON;
using BraveRix;
using BowlingKingWebCommon;

public class BKApi {
	/// <summary>
	/// Starting value for m_baseUrl; SetBaseUrl replaces it, and every relative endpoint below is
	/// joined to whatever base is current when the request is sent.
	/// </summary>
	const string start_server_url = "http://203.0.113.23:32000";
	const string default_language_code = "ko";
	/// <summary>
	/// The only endpoint written as a full address. MakeURLFromBaseURL returns it unchanged when
	/// WWWManager.IsProtocolPath accepts it, so it does not follow SetBaseUrl the way the relative
	/// names do.
	/// </summary>
	const string url_VersionCheck			= @"http://versions.example/VersionCheck.aspx";
	const string url_CheckUserType			= @"CheckUserType.aspx";
	const string url_CheckFacebookUserType	= @"CheckFacebookUserType.aspx";
	const string url_Registration			= @"Registration.aspx";
	const string url_Login					= @"Login.aspx";
	const string url_BuyEquipChar			= @"BuyEquip_Char.aspx";
	const string url_EquipChar				= @"EquipChar.aspx";
	const string url_BuyEquipBall			= @"BuyEquip_Ball.aspx";
	const string url_EquipBall				= @"EquipBall.aspx";
	const string url_BuyEquipPin			= @"BuyEquip_Pin.aspx";
	const string url_EquipPin				= @"EquipPin.aspx";
	const string url_BuyEquipLane			= @"BuyEquip_Lane.aspx";
	const string url_EquipLane				= @"EquipLane.aspx";
	const string url_LoginFacebook			= @"LoginFacebook.aspx";
	const string url_SwitchAccount			= @"SwitchAccount.aspx";
	const string url_BuyCash_Step1			= @"BuyCash_Step1.aspx";
	const string url_BuyCash_Final				= @"BuyCash_Final.aspx";
	const string url_promotion_infos		= @"PromotionInfos.aspx";
	const string url_promotion_event		= @"PromotionEvent.aspx";
	const string defaultHeaderKey			= "Content-Type";
	const string defaultHeaderValue			= @"application/x-www-form-urlencoded";

	const string url_GiftBoxRecv			= @"GiftBoxRecv.aspx";
	const string url_GiftBoxSend			= @"GiftBoxSend.aspx";
	const string url_GiftBoxCheck			= @"GiftBoxCheck.aspx";

	/// <summary>
	/// Created lazily by Instance; the constructor is public, so other instances can still be made
	/// directly.
	/// </summary>
	static BKApi m_instance = null;

	string m_baseUrl;
	public string BaseUrl {
		get {
			return m_baseUrl;
		}
	}
	
	static string LanguageCode { get { return default_language_code; } }
	/// <summary>
	/// The request in flight, or null when idle. Request and NextRequest check it so only one
	/// request is sent at a time.
	/// </summary>
	RequestInfo m_currentRequestInfo;
	
	/// <summary>
	/// Per-endpoint record of the registered URL and a short-lived stored reply; RequestNow
	/// consults it before going to the network.
	/// </summary>
	class ApiInfo {
		public string	requestURL;
		public float	delayTime;
		public string	lastResponse;
		public float	lastResponseEndTime;
		
		public ApiInfo(string _requestURL, float _delayTime) {
			requestURL	= _requestURL;
			delayTime	= _delayTime;
		}
		
		/// <summary>
		/// The window restarts only when no reply is valid or the reply text differs. With
		/// delayTime 5 and a reply at time 10, the window ends at 15; an identical reply at 12
		/// keeps the end at 15 rather than moving it to 17.
		/// </summary>
		public void Response(string response) {
			if (IsValidLastResponse() == false || lastResponse != response) {
				lastResponse = response;
				lastResponseEndTime = TimeHelper.realtimeSinceStartup + delayTime;
			}
		}
		
		public void ResetLastResponseTime() {
			lastResponseEndTime = 0;
		}
		
		/// <summary>
		/// A delayTime of 0 makes the end time equal to the moment of the reply, so the stored
		/// reply is valid only while the clock reads earlier than that moment.
		/// </summary>
		public bool IsValidLastResponse() {
			return TimeHelper.realtimeSinceStartup < lastResponseEndTime;
		}
	}
	
	class RequestInfo {
		public ApiType 		type;
		public ResponseCallback responseCallback;
		public string		url;
		
		public Dictionary<string, object>	dictParam;
		
		/// <summary>
		/// Describes one queued call; url stays null until RequestNow actually sends it over the
		/// network.
		/// </summary>
		public RequestInfo(ApiType _type, Dictionary<string, object> _dictParam, ResponseCallback _responseCallback) {
			type			= _type;
			// The parameters are copied into a new dictionary, so later changes the caller makes
			// to its own dictionary do not reach the queued request. Nested values such as the
			// resource-version list are still shared references.
			dictParam		= new Dictionary<string, object>(_dictParam);
			responseCallback = _responseCallback;
		}
	}
	
	enum ApiType{
		VersionCheck,
		CheckFacebookUserType,
		CheckUserType,
		Registration,
		Login,
		BuyEquipChar,
		EquipChar,
		BuyEquipBall,
		EquipBall,
		BuyEquipPin,
		EquipPin,
		BuyEquipLane,
		EquipLane,
		LoginFacebook,
		SwitchAccount,
		PromotionInfos,
		PromotionEvent,
		GiftBoxRecv,
		GiftBoxSend,
		GiftBoxCheck,
	}
	
	/// <summary>
	/// Holds one ApiInfo per ApiType, filled once by RegisterApis; RequestNow, GetUrl and Response
	/// index it directly by type.
	/// </summary>
	Dictionary<ApiType, ApiInfo> m_dictApiInfos = new Dictionary<ApiType, ApiInfo>();
	/// <summary>
	/// Counts network sends per type. Replies served from ApiInfo's stored copy are not counted.
	/// </summary>
	Dictionary<ApiType, int> m_dictApiCallCount = new Dictionary<ApiType, int>();
	
	/// <summary>
	/// Pending requests in FIFO order; each one starts only after the previous one has gone through
	/// Response.
	/// </summary>
	Queue<RequestInfo> m_qRequestInfos = new Queue<RequestInfo>();
	
	public BKApi() {
		
		// SetBaseUrl must run first, because it builds the purchase URLs from m_baseUrl. It also
		// touches InAppManager.Instance, so that manager must be usable by the time this object is
		// constructed.
		SetBaseUrl(start_server_url);
		
		RegisterApis();
	}
	
	public static BKApi Instance {
		get {
			if( m_instance == null ) {
				m_instance	= new BKApi();
			}
			return m_instance;
		}
	}
	
	public void SetBaseUrl(string url) {
		// Assigned before the next line, because MakeURLFromBaseURL reads m_baseUrl to build the
		// two purchase URLs passed to InAppManager.
		m_baseUrl = url;
		InAppManager.Instance.SetURL (MakeURLFromBaseURL(url_BuyCash_Step1), MakeURLFromBaseURL (url_BuyCash_Final));
	}
	
	/// <summary>
	/// Callbacks for anything queued are dropped, and the load of a request still in flight is
	/// stopped, so its reply never reaches a later request.
	/// </summary>
	public void StopAll() {
		if (m_currentRequestInfo != null) {
			WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_currentRequestInfo.url));
		}
		m_currentRequestInfo = null;
		m_qRequestInfos.Clear();
	}
	
	/// <summary>
	/// isSuccess is the server's Result flag, not transport success; a failed load arrives as false
	/// with errorCode 0 and null responseData.
	/// </summary>
	public delegate void ResponseCallback(bool isSuccess, int errorCode, string responseData);

	public void VersionCheck(int clientVersion, Dictionary<byte, int> dicResourceVersion, string uid, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();

		parameter.Add("AppID", 8);
		parameter.Add("clientversion", clientVersion);
		parameter.Add("StoreType", (int)CommonDefine.StoreType);
		parameter.Add("UID", uid);
		// A constant 0 is always sent under this key; the real per-resource values go in
		// arrresourceversion.
		parameter.Add("resourceversion", 0);

		List<Dictionary<string, object>> arrResourceVersion = new List<Dictionary<string, object>> ();
		
		// Each dictionary entry becomes one object. For example, {1:5, 2:7} yields two entries:
		// servertype 1 with resourceversion 5, and servertype 2 with resourceversion 7.
		foreach(KeyValuePair<byte, int> pair in dicResourceVersion)
		{
			Dictionary<string, object> oneResourceVersion = new Dictionary<string, object> ();
			oneResourceVersion.Add("servertype", pair.Key);
			oneResourceVersion.Add("resourceversion", pair.Value);
			arrResourceVersion.Add(oneResourceVersion);
		}

		parameter.Add("arrresourceversion", arrResourceVersion);

		Request(ApiType.VersionCheck, parameter, responseCallback);
	}

	public void CheckUserType(string uid, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);

		Request(ApiType.CheckUserType, parameter, responseCallback);
	}

	public void CheckFacebookUserType(string facebookId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("a04", facebookId);
		
		Request(ApiType.CheckFacebookUserType, parameter, responseCallback);
	}
	
	public void Registration(string strSelectCharID, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();

		parameter.Add ("Name", string.Empty);
		parameter.Add ("a03", string.Empty);
		parameter.Add ("c01", string.Empty);
		parameter.Add ("StoreType", (int)CommonDefine.StoreType);
		parameter.Add ("languagecode", LanguageCode);

		Request(ApiType.Registration, parameter, responseCallback);
	}
	
	public void Login(string uid, string strSelectCharID, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("StoreType", (int)CommonDefine.StoreType);
		parameter.Add ("languagecode", LanguageCode);
		parameter.Add ("c01", string.Empty);
		parameter.Add ("g14", DateTime.Now);

		parameter.Add("clientversion", ClientVersion.WebServerVersion);
		
		Request(ApiType.Login, parameter, responseCallback);
	}
	
	public void BuyEquipChar(string uid, string productId, bool isUnlock, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("ProductID", productId);
		parameter.Add ("b04", isUnlock ? 1 : 0);
		
		Request(ApiType.BuyEquipChar, parameter, responseCallback);
	}

	public void EquipChar(string uid, int CharId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid);
		parameter.Add("d06", CharId); 

		Request(ApiType.EquipChar, parameter, responseCallback);
	}
	
	public void BuyEquipBall(string uid, string productId, bool isUnlock, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("ProductID", productId);
		parameter.Add ("b02", isUnlock ? 1 : 0);
		
		Request(ApiType.BuyEquipBall, parameter, responseCallback);
	}

	public void EquipBall(string uid, int ballId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
	
		parameter.Add("UID", uid);
		parameter.Add("d01", ballId); 

		Request(ApiType.EquipBall, parameter, responseCallback);
	}

	public void BuyEquipPin(string uid, string productId, bool activeInstant, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();

		parameter.Add("UID", uid); 
		parameter.Add("ProductID", productId); 
		parameter.Add("d30", activeInstant ? 1 : 0); // 즉시 장착 옵션

		Request(ApiType.BuyEquipPin, parameter, responseCallback);
	}

	public void EquipPin(string uid, int pinId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid);
		parameter.Add("d01", pinId); 

		Request(ApiType.EquipPin, parameter, responseCallback);
	}

	public void BuyEquipLane(string uid, string productId, bool activeInstant, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid); 
		parameter.Add("ProductID", productId); 
		parameter.Add("d30", activeInstant ? 1 : 0); // 즉시 장착 옵션
		
		Request(ApiType.BuyEquipLane, parameter, responseCallback);
	}
	
	public void EquipLane(string uid, int laneId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid);
		parameter.Add ("d01", laneId); 

		Request(ApiType.EquipLane, parameter, responseCallback);
	}
	
	public void LoginFacebook(string uid, string facebookId, string name, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("a04", facebookId);
		parameter.Add ("a03", name);

		Request(ApiType.LoginFacebook, parameter, responseCallback);
	}

	public void SwitchAccount(string uid, string facebookId, string name, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("a04", facebookId);
		parameter.Add ("a03", name);
		
		Request(ApiType.SwitchAccount, parameter, responseCallback);
	}

	public void PromotionInfos(string uid, string facebookuid, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add ("ProfileURL", facebookuid);
		
		Request(ApiType.PromotionInfos, parameter, responseCallback);		
	}

	public void PromotionEvent(CPM_EventRequest eventInfo, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("EventType", eventInfo.EventType);
		parameter.Add("UID", eventInfo.UID);
		parameter.Add("Value", eventInfo.Value);

		Request(ApiType.PromotionEvent, parameter, responseCallback);	
	}
	
	public void GiftBoxRecv(string uid, int postId, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add ("UID", uid);
		parameter.Add("g07", postId); 
		
		Request(ApiType.GiftBoxRecv, parameter, responseCallback);
	}
	
	public void GiftBoxSend(string uid, string touid, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid);
		parameter.Add("ToUID", touid);
		
		Request(ApiType.GiftBoxSend, parameter, responseCallback);
	}
	
	public void GiftBoxCheck(string uid, ResponseCallback responseCallback) {
		Dictionary<string, object> parameter = new Dictionary<string, object> ();
		
		parameter.Add("UID", uid);
		
		Request(ApiType.GiftBoxCheck, parameter, responseCallback);
	}
	
	void RegisterApis() {
		RegisterApi(ApiType.VersionCheck, url_VersionCheck);
		RegisterApi(ApiType.CheckUserType, url_CheckUserType);
		RegisterApi(ApiType.CheckFacebookUserType, url_CheckFacebookUserType);
		RegisterApi(ApiType.Registration, url_Registration);
		RegisterApi(ApiType.Login, url_Login);
		RegisterApi(ApiType.BuyEquipChar, url_BuyEquipChar);
		RegisterApi(ApiType.EquipChar, url_EquipChar);
		RegisterApi(ApiType.BuyEquipBall, url_BuyEquipBall);
		RegisterApi(ApiType.EquipBall, url_EquipBall);
		RegisterApi(ApiType.BuyEquipPin, url_BuyEquipPin);
		RegisterApi(ApiType.EquipPin, url_EquipPin);
		RegisterApi(ApiType.BuyEquipLane, url_BuyEquipLane);
		RegisterApi(ApiType.EquipLane, url_EquipLane);
		RegisterApi(ApiType.LoginFacebook, url_LoginFacebook);
		RegisterApi(ApiType.SwitchAccount, url_SwitchAccount);
		RegisterApi(ApiType.PromotionInfos, url_promotion_infos);
		RegisterApi(ApiType.PromotionEvent, url_promotion_event);
		RegisterApi(ApiType.GiftBoxRecv, url_GiftBoxRecv);
		RegisterApi(ApiType.GiftBoxSend, url_GiftBoxSend);
		RegisterApi(ApiType.GiftBoxCheck, url_GiftBoxCheck);
	}
	
	/// <summary>
	/// Re-registering a type that already exists only updates its delayTime and keeps the URL given
	/// first. Every call in RegisterApis uses the default delay of 0.
	/// </summary>
	void RegisterApi(ApiType type, string url, float delayTime = 0) {
		if(m_dictApiInfos.ContainsKey(type) == false) {
			m_dictApiInfos.Add(type, new ApiInfo(url, delayTime));
		} else {
			m_dictApiInfos[type].delayTime = delayTime;
		}
	}
	
	void NextRequest() {
		// 현재 작업 진행중이면 Return
		if (m_currentRequestInfo != null) {
			return;
		}
		
		// 작업 없으면 Return
		if (m_qRequestInfos.Count == 0) {
			return;
		}
		
		// Dequeues and immediately sends; the current slot is filled before RequestNow, which
		// returns without doing anything when the slot is empty.
		m_currentRequestInfo = m_qRequestInfos.Dequeue();
		RequestNow();
	}
	
	void Request(ApiType type, Dictionary<string, object> dictParam, ResponseCallback responseCallback) {
		RequestInfo requestInfo = new RequestInfo (type, dictParam, responseCallback);
		// 추가한 뒤
		m_qRequestInfos.Enqueue(requestInfo);
		
		// 없으면 하고 있으면 하지말고
		if(m_currentRequestInfo == null) {
			NextRequest();
		}
	}
	
	void RequestNow() {
		if(m_currentRequestInfo == null)
			return;
		
		// A still-valid stored reply is answered synchronously as a success. Because Response then
		// calls NextRequest, a run of such answers is handled by nested calls within the same
		// frame.
		if(m_dictApiInfos[m_currentRequestInfo.type].IsValidLastResponse()) {
			Response(true, m_dictApiInfos[m_currentRequestInfo.type].lastResponse);
		}
		else {
			string data = MiniJSON.Json.Serialize(m_currentRequestInfo.dictParam);
			string encodedData = string.Empty;
			// VersionCheck pairs VersionEncryptor here with VersionEncryptor.Decrypt in
			// CallbackLoadComplete; every other type uses BKPacketEncryptor both ways.
			if(m_currentRequestInfo.type == ApiType.VersionCheck) {
				encodedData = VersionEncryptor.Encrypt(data);
			} else {
				encodedData = BKPacketEncryptor.Encrypt(data);
			}
			// Header and MSG field are added to WWWManager's shared request object just before
			// LoadWWWAsync is called for this URL.
			WWWManager.Instance.WWWRequest.AddHeaderData(defaultHeaderKey, defaultHeaderValue);
			WWWManager.Instance.WWWRequest.AddPostData("MSG", encodedData);
			// Kept on the request so StopAll can rebuild the private key and stop this exact load.
			m_currentRequestInfo.url = GetUrl(m_currentRequestInfo.type);
			WWWManager.Instance.LoadWWWAsync (m_currentRequestInfo.url, true, CallbackLoadComplete);
			// Incremented after GetUrl, so the first send of a type carries CallCount=0 and the
			// third carries CallCount=2.
			if(m_dictApiCallCount.ContainsKey(m_currentRequestInfo.type)) {
				m_dictApiCallCount[m_currentRequestInfo.type]++;
			} else {
				m_dictApiCallCount.Add(m_currentRequestInfo.type, 1);
			}
		}
	}

	string GetUrl(ApiType type) {
		int callCount = 0;
		// TryGetValue leaves callCount at 0 for a type that has never been sent.
		m_dictApiCallCount.TryGetValue(type, out callCount);
		return MakeURLFromBaseURL (m_dictApiInfos [type].requestURL) + "?CallCount=" + callCount; 
	}

	string MakeURLFromBaseURL(string url) {
		if (WWWManager.IsProtocolPath (url))
			return url;

		// Exactly one slash joins the parts: a base ending in "/" and a path starting with "/"
		// give "base/path", not "base//path".
		return m_baseUrl.TrimEnd(new char[]{'/'}) + "/" + url.TrimStart (new char[]{'/'});
	}
	
	void Response(bool isWWWSuccess, string responseData) {
		if (m_currentRequestInfo != null) {
			// 사용전 옮겨짐
			RequestInfo reqInfo = m_currentRequestInfo;

			// A transport failure, a reply that is not a JSON object, or a missing key leaves
			// result false and error 0.
			bool result = false;
			int error = 0;
			
			if(isWWWSuccess) {
				var dictResponse = MiniJSON.Json.Deserialize(responseData) as Dictionary<string, object>;
				
				if(dictResponse != null && dictResponse.ContainsKey("Result")){
					result = (bool)dictResponse["Result"];
				}
				if(dictResponse != null && dictResponse.ContainsKey("ERR")){
					error = Convert.ToInt32(dictResponse["ERR"]);
				}
			}
			
			CheckErrorPopup(isWWWSuccess, error);

			// The callback runs while m_currentRequestInfo is still set, so any Request made from
			// inside it only enqueues; that request starts when NextRequest runs below.
			if(reqInfo.responseCallback != null)
				reqInfo.responseCallback(result, error, responseData);
			
			if(result) {
				// Only replies whose Result is true are offered to ApiInfo, so failures never
				// answer a later request.
				m_dictApiInfos[reqInfo.type].Response(responseData);
			}
		}
		
		// 새로운 작업 진행 시작 하도록
		m_currentRequestInfo = null;
		// Runs even when no request was current, which happens after a StopAll, so a queue filled
		// since then still advances.
		NextRequest();
	}
	
	void CheckErrorPopup(bool isWWWSuccess, int errorCode)
	{
	}
	
	void CallbackLoadComplete(WWWManager.WWWObject wwwObject) {
		bool success = false;
		string responseData = null;
		if (WWWManager.IsSuccessWWWObject (wwwObject)) {
			success = true;
			// The decryptor is chosen by the current request's type; when the slot has already
			// been cleared, the BKPacketEncryptor path is taken.
			if(m_currentRequestInfo != null && m_currentRequestInfo.type == ApiType.VersionCheck) {
				responseData = BraveRix.VersionEncryptor.Decrypt(wwwObject.www.text);
			} else {
				responseData = BKPacketEncryptor.Decrypt(wwwObject.www.text);
			}
		}
		
		Response(success, responseData);
	}
}
