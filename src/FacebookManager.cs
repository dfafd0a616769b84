/*
 * Wraps the Facebook Unity SDK for a browser build: it initializes the SDK, logs in through the
 * SDK or a browser-side login, and handles feed posts, app requests, canvas payments and Graph API
 * name lookups. Each public call stores the caller's delegate in a field, and the matching
 * On...Callback reads the SDK's JSON result and invokes that delegate. Friend lists, profile
 * textures, the user's name and the day of each friend's last feed are cached in fields, and the
 * name and feed days are saved to PlayerPrefs as MiniJSON strings. Name and profile requests wait
 * in queues that Update starts one at a time, guarded by in-progress flags that the completion
 * handlers clear. After init or login with a logged-in user, the calls run in this order: Load,
 * GetUserName, GetFriendList, then the init delegate or an account switch.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Nettention.Proud;

/// <summary>
/// A MonoBehaviour reached through Instance. Its Update drives the queued name and profile loads,
/// so it must sit on an active GameObject for those queues to move.
/// </summary>
public class FacebookManager : MonoBehaviour
{
    #region Definition Type
    /// <summary>
    /// Graph API paths and response keys shared by the callbacks. stID and stfirst_name are the
    /// keys the parsers below read.
    /// </summary>
    private struct FaceBookApiDefine
    {
        public const string stMe = "me";
        public const string stFriends = "v2.0/me/friends";
        public const string stInvitableFriends = "me/friends?fields=name,installed";

        public const string stLogin = "is_logged_in";
        public const string stCancel = "cancelled";

        public const string stError = "error";
        public const string stErrorCode = "error_code";

        public const string stID = "id";
        public const string stName = "name";
        public const string stfirst_name = "first_name";
    }
    /// <summary>
    /// The same "name" key is used for the PlayerPrefs user record and for Graph friend and name
    /// responses, so changing it changes both the stored format and the parsing.
    /// </summary>
    private const string json_name = "name";
    /// <summary>
    /// One pending profile texture request. Requests are queued in m_qProfileLoadInfos, and results
    /// are paired with them by queue order (the head is dequeued when a load ends), not by matching
    /// ids.
    /// </summary>
    private class ProfileLoadInfo
    {
        public string facebookId = null;
        public GetUserProfileTextureDelegate getUserProfileTextureDelegate = null;

        public ProfileLoadInfo(string _facebookId, GetUserProfileTextureDelegate _getUserProfileTextureDelegate)
        {
            facebookId = _facebookId;
            getUserProfileTextureDelegate = _getUserProfileTextureDelegate;
        }
    }
    /// <summary>
    /// One pending user name request, paired with its result by queue order in
    /// OnGetUserNameCallback, the same way ProfileLoadInfo is.
    /// </summary>
    private class UserNameLoadInfo
    {
        public string facebookId = null;
        public GetUserNameCompleteDelegate getUserNameCompleteDelegate = null;

        public UserNameLoadInfo(string _facebookId, GetUserNameCompleteDelegate _getUserNameCompleteDelegate)
        {
            facebookId = _facebookId;
            getUserNameCompleteDelegate = _getUserNameCompleteDelegate;
        }
    }
    /// <summary>
    /// Result classes returned by IsSuccess for request-dialog results.
    /// </summary>
    private enum RESULT_STATE
    {
        CANCEL,
        SUCCESS,
        ERROR,
    }
    //FeedDialog 결과 대리자
    public delegate void FeedCompleteDelegate(bool success);
    //FriendList 결과 대리자
    public delegate void GetFriendListDelegate(bool success);
    /// <summary>
    /// Receives the first_name field from the response, not the full name.
    /// </summary>
    public delegate void GetUserNameCompleteDelegate(bool success, string name);
    /// <summary>
    /// On failure the texture argument is null.
    /// </summary>
    public delegate void GetUserProfileTextureDelegate(bool success, Texture2D texture);
    //UsersName 결과 대리자
    public delegate void GetUsersName(bool success, List<string> strNames);
    //초기화 결과 대리자
    public delegate void InitCompleteDelegate();
    //친구 초대 결과 대리자
    public delegate void InviteFriendCompleteDelegate(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs);
    //로그인 결과 대리자
    public delegate void LoginCompleteDelegate(bool success);
    //Send 결과 대리자
    public delegate void SendMsgToFriendCompleteDelegate(bool success, string[] FriendIds);
    //유료 아템 결제 대리자
    public delegate void PayCompleteDelegate(bool success, string response);
    #endregion
    #region Delegate	
    //FeedDialog 결과 대리자
    private FeedCompleteDelegate m_feedCompleteDelegate = null;
    //FriendList 결과 대리자
    private GetFriendListDelegate m_getFriendListDelegate = null;
    /// <summary>
    /// Only one GetListUserName can be outstanding at a time: a second call replaces this delegate
    /// and m_ListUserNameIDs before the first response arrives.
    /// </summary>
    private GetUsersName m_getUsersNameDelegate = null;

    //초기화 결과 대리자
    private InitCompleteDelegate m_initCompleteDelegate = null;
    //친구 초대 결과 대리자
    private InviteFriendCompleteDelegate m_inviteFriendCompleteDelegate = null;
    //로그인 결과 대리자
    private LoginCompleteDelegate m_loginCompleteDelegate = null;
    //Send 결과 대리자
    private SendMsgToFriendCompleteDelegate m_SendMsgToFriendCompleteDelegate = null;
    /// <summary>
    /// Set by Pay, then cleared after OnPayCallback invokes it once.
    /// </summary>
    private PayCompleteDelegate m_payCompleteDelegate = null;
    #endregion
    #region Static
    //SingleTon 구현을 위한 private 정적변수를 만듦
    private static FacebookManager s_instance = null;
    #endregion
    #region Variable
    //로그인상태 저장(https://developers.facebook.com/docs/reference/android/current/class/LoginStatusCallback/)
    private bool m_IsLoggedIn = false;

    /// <summary>
    /// 로그인한 유저의 페이스북계정 이름
    /// </summary>
    private string m_facebookName = string.Empty;

    /// <summary>
    /// 로그인한 유저의 페이스북계정 Email
    /// </summary>
    private string m_facebookEmail = string.Empty;

    /// <summary>
    /// 로그인한 유저의 페이스북계정 ID
    /// </summary>
    private string m_facebookUserId = string.Empty;

    /// <summary>
    /// 친구목록 로딩여부
    /// </summary>
    private bool m_isFriendListLoaded = false;
    /// <summary>
    /// 이 게임을 하고 있는 친구
    /// </summary>
    private List<FacebookFriend> m_appFriend = new List<FacebookFriend>();
    /// <summary>
    /// 이 게임을 하고 있지 않는 친구(초대 가능한 친구)
    /// </summary>
    private List<FacebookInvitableFriend> m_invitableFriend = new List<FacebookInvitableFriend>();
    /// <summary>
    /// Copy of the recipient ids passed to InviteFriend. After a successful result, invitable
    /// friends with matching tokens are removed, and this list is reported back to the caller.
    /// </summary>
    private List<string> m_listAddInvite = new List<string>();
    /// <summary>
    /// Exposed through NoAppFriendList.
    /// </summary>
    private List<FacebookFriend> m_noAppFriend = new List<FacebookFriend>();
    /// <summary>
    /// Copy of the ids from the last GetListUserName. OnGetUsersName walks it to pick names out of
    /// the response in request order.
    /// </summary>
    private List<string> m_ListUserNameIDs = new List<string>();

    /// <summary>
    /// True from the moment UpdateProfileLoad starts the queue head until a profile handler clears
    /// it, so only one profile load runs at a time.
    /// </summary>
    private bool m_isProfileLoading = false;
    /// <summary>
    /// Pending profile requests. The head stays in the queue while it loads and is dequeued by
    /// whichever handler finishes it.
    /// </summary>
    private Queue<ProfileLoadInfo> m_qProfileLoadInfos = new Queue<ProfileLoadInfo>();
    /// <summary>
    /// Texture cache keyed by Facebook id. A failed download stores null, and GetUserProfileTexture
    /// treats a null entry as missing and queues the request again.
    /// </summary>
    private Dictionary<string, Texture2D> m_dictProfileTexture = new Dictionary<string, Texture2D>();

    /// <summary>
    /// Same one-at-a-time guard as m_isProfileLoading, cleared first thing in
    /// OnGetUserNameCallback.
    /// </summary>
    private bool m_isUserNameLoading = false;
    /// <summary>
    /// Pending name requests, dequeued by OnGetUserNameCallback.
    /// </summary>
    private Queue<UserNameLoadInfo> m_qUserNameLoadInfo = new Queue<UserNameLoadInfo>();
    #endregion
    #region FeedLimitUser
    /// <summary>
    /// Maps a friend id to the Utility.DayCount day of the last feed to that friend. The values are
    /// typed object because the dictionary round-trips through MiniJSON, so they are read with
    /// Convert.ToInt32.
    /// </summary>
    private Dictionary<string, object> m_dictFeedDayToFriend = new Dictionary<string, object>();
    #endregion
    #region Property
    //IsLoggedIn : m_IsLoggedIn의 getter setter 프로퍼티
    public bool IsLoggedIn
    {
        get
        {
            return m_IsLoggedIn;
        }
    }
    //페이스북계정 ID
    public string FacebookID
    {
        get
        {
            return m_facebookUserId;
        }
    }
    //페이스북계정 이름
    public string FacebookName
    {
        get
        {
            return m_facebookName;
        }
    }
    //페이스북계정 이메일
    public string FacebookEmail
    {
        get
        {
            return m_facebookEmail;
        }
    }
    //친구목록 로드여부
    public bool IsFriendListLoaded
    {
        get
        {
            return m_isFriendListLoaded;
        }
    }
    //친구 : 이 게임으로 가입한 친구리스트 Getter
    public List<FacebookFriend> AppFriendList
    {
        get
        {
            // Returns the live list, not a copy. Login and OnFriendListCallback clear it in place,
            // so a caller holding a reference sees it change.
            return m_appFriend;
        }
    }
    //친구 : 이 게임에 가입하지 않은 친구의 리스트
    public List<FacebookFriend> NoAppFriendList
    {
        get
        {
            return m_noAppFriend;
        }
    }
    //초대 가능한 친구 : 이 게임으로 가입하지 않은 친구의 리스트
    public List<FacebookInvitableFriend> InvitableFriendList
    {
        get
        {
            return m_invitableFriend;
        }
    }

    //싱글톤방식 Getter프로퍼티
    public static FacebookManager Instance
    {
        get
        {
            // Lazy lookup: first reuses an instance already in the scene, and only creates one if
            // none exists.
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(FacebookManager)) as FacebookManager;
                if (s_instance == null)
                {
                    // The created host object is kept across scene loads with DontDestroyOnLoad,
                    // so later Instance calls find the same object.
                    GameObject gameObj = new GameObject("_FacebookManager");
                    DontDestroyOnLoad(gameObj);
                    s_instance = gameObj.AddComponent<FacebookManager>();
                    s_instance.Awake();
                }
            }
            return s_instance;
        }
    }
    #endregion

    #region UnityCallback
    private void Awake()
    {
    }
    private void Update()
    {
        // Called every frame. Each call starts at most one new name request and one new profile
        // request, and only when nothing of that kind is already loading.
        UpdateProfileLoad();
        UpdateUserNameLoad();
    }
    #endregion

    #region PublicMethod
    #region SDK Init
    //SDK 초기화
    //	initCompleteDelegate : 초기화 끝날 때 어떻게 할 지 대리자
    public void Init(InitCompleteDelegate initCompleteDelegate)
    {
        //대리자 저장
        m_initCompleteDelegate = initCompleteDelegate;
        // SDK를 초기화하면 다른 FB.* 함수를 호출할 수 있다
        FB.Init(OnInitComplete, OnHideUnity);
    }
    #endregion

    #region Facebook Page Like
    /// <summary>
    /// Opens the page in a new browser window through JavaScript, then records 1 under the
    /// PlayerPrefs key FBLike as soon as the window is opened; nothing here checks whether the like
    /// happened.
    /// </summary>
    public void FacebookPageLike()
    {
        // facebook page 열기
        Application.ExternalEval(string.Format("window.open('{0}','Windowtitle')", "http://www.facebook.com/000000000000000"));
        PlayerPrefs.SetInt("FBLike", 1);
    }
    #endregion

    #region Login
    //로그인
    //	loginCompleteDelegate : 로그인 결과 대리자
    public void Login(LoginCompleteDelegate loginCompleteDelegate)
    {
        // Raises the input-blocking overlay before the SDK login dialog opens; OnLoginCallback
        // closes it.
        UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true,0.0f);
        
        //대리자 설정
        m_loginCompleteDelegate = loginCompleteDelegate;

        // Resets the friend caches so that GetFriendList fetches the list again for the account
        // that logs in.
        m_isFriendListLoaded = false;
        m_appFriend.Clear();
        m_invitableFriend.Clear();
        // Requests the email, publish_actions and user_friends permissions; the result arrives in
        // OnLoginCallback.
        FB.Login("email,publish_actions,user_friends", OnLoginCallback);
    }
    /// <summary>
    /// Handles a login completed on the browser side. It sets the logged-in flag itself without
    /// reading LoginCompleteData, then runs the same follow-up steps as an SDK login through
    /// OnWebLoginCallback, using whatever login delegate is currently stored.
    /// </summary>
    public void WebLogin(string LoginCompleteData)
    {
        m_IsLoggedIn = true;

        UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 0.0f);

        m_isFriendListLoaded = false;
        m_appFriend.Clear();
        m_invitableFriend.Clear();
        OnWebLoginCallback();

    }
    #endregion

    #region Feed
    //Feed
    //	message : 메세지
    //	title : 제목
    //	description : 설명
    //	picture : 이미지 주소
    //	toFacebookId : 친구ID - 친구를 특정할 수 없다
    //	feedCompleteDelegate : 피드 결과 대리자
    public void Feed(string link, string linkName, string description, string picture, string toFacebookId, FeedCompleteDelegate feedCompleteDelegate)
    {
        //대리자 저장
        m_feedCompleteDelegate = feedCompleteDelegate;

        // Posts to toFacebookId's feed with the given link, text and picture and a fixed caption
        // string. OnFeedCallback decides success and closes the touch defence opened just after
        // this call.
        FB.Feed(
            toFacebookId,
            link,
            linkName,
            "BowlingKing",
            description,
            picture,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            null,
            OnFeedCallback
            );

        PopupUI.Instance.OpenTouchDefence();
    }
    #endregion

    #region InviteFriend
    //친구 초대
    //	message : 메세지
    //	inviteFriendCompleteDelegate : 초대하기 결과 대리자
    public void InviteFriend(string message, InviteFriendCompleteDelegate inviteFriendCompleteDelegate)
    {
        // Passes a null recipient array, so no ids are kept for pruning afterwards.
        InviteFriend(message, null, inviteFriendCompleteDelegate);
    }

    /// <summary>
    /// The ids in to are only remembered in m_listAddInvite. The dialog itself is sent with to set
    /// to null and the app_non_users filter, so the user picks recipients from people who do not
    /// use the app.
    /// </summary>
    public void InviteFriend(string message, string[] to, InviteFriendCompleteDelegate inviteFriendCompleteDelegate)
    {
        //대리자 저장
        m_inviteFriendCompleteDelegate = inviteFriendCompleteDelegate;

        //초기값 세팅
        List<object> list = new List<object>();
        list.Add("app_non_users");

        // A null array counts as zero ids, which leaves m_listAddInvite empty.
        int size = (to != null) ? to.Length : 0;
        m_listAddInvite.Clear();
        for (int i = 0; i < size; ++i)
        {
            m_listAddInvite.Add(to[i]);
        }

        // data is the empty JSON object "{}" and there is no recipient limit;
        // OnInviteFriendCallback handles the result.
        FB.AppRequest(
               message: message,
               to: null,
               filters: list,
               excludeIds: null,
               maxRecipients: null,
               data: "{}",
               title: string.Empty,
               callback: OnInviteFriendCallback);

        // Closed by OnInviteFriendCallback, which runs for every result, including a failure.
        PopupUI.Instance.OpenTouchDefence();
    }
    #endregion

    #region SendMsgToFriend
    //선물 하기
    //	message : 메세지
    //	SendMsgToFriendCompleteDelegate : SendMsgToFriend 결과 대리자
    public void SendMsgToFriend(string title, string message, string to, SendMsgToFriendCompleteDelegate sendMsgToFriendCompleteDelegate)
    {
        //대리자 저장
        m_SendMsgToFriendCompleteDelegate = sendMsgToFriendCompleteDelegate;

        // Wraps the single id in an array so it can use the same AppRequest form as the array
        // overload.
        List<string> SendTo = new List<string>();
        SendTo.Add(to);

        // Positional arguments, in order: message, recipients, filters, excludeIds, maxRecipients,
        // data, title, callback.
        FB.AppRequest(
            message, 
            SendTo.ToArray(), 
            null, 
            null, 
            null, 
            string.Empty, 
            title,
            OnSendMsgToFriendCallback
            );

        PopupUI.Instance.OpenTouchDefence();
    }
    /// <summary>
    /// Same as the single-id overload, but the caller's array goes straight to the SDK.
    /// </summary>
    public void SendMsgToFriend(string title, string message, string[] to, SendMsgToFriendCompleteDelegate sendMsgToFriendCompleteDelegate)
    {
        //대리자 저장
        m_SendMsgToFriendCompleteDelegate = sendMsgToFriendCompleteDelegate;

        FB.AppRequest(
            message,
            to,
            null,
            null,
            null,
            string.Empty,
            title,
            OnSendMsgToFriendCallback
            );

        PopupUI.Instance.OpenTouchDefence();
    }
    #endregion

    #region Pay
    //유료 아템 결제
    //	productId : 상품번호
    //	requestId : 내부 결제 로그를 찾기 위한 요청ID
    //	payCompleteDelegate : Pay 결과 대리자
    public void Pay(string productId, int quantity, string requestId, PayCompleteDelegate payCompleteDelegate)
    {
        // Uses the part of productId after its last dot as the argument for the localized
        // FacebookPay_ProductUrl entry. For example, "a.b.gold100" gives "gold100"; with no dot,
        // LastIndexOf returns -1, so the whole id is used.
        string Url = Localization.instance.Get("FacebookPay_ProductUrl",
                productId.Substring(productId.LastIndexOf('.') + 1)
            );

        m_payCompleteDelegate = payCompleteDelegate;
        int Quantity = quantity;
        Facebook.FacebookDelegate _scb = OnPayCallback;

        // Opens the canvas payment dialog with action purchaseitem, the quantity and requestId; no
        // touch defence is opened for this call. OnPayCallback reports the result.
        FB.Canvas.Pay(Url, "purchaseitem", Quantity, null, null, requestId, null, null, _scb);
    }
    #endregion

    /// <summary>
    ///  페이스북 ID를 통해 유저 이름을 가져온다.
    /// </summary>
    /// <param name="facebookId"></param>
    /// <param name="getUserNameCompleteDelegate"></param>
    public void GetUserName(string facebookId, GetUserNameCompleteDelegate getUserNameCompleteDelegate)
    {
        // Only enqueues the request. UpdateUserNameLoad picks it up on a later frame, and the
        // result reaches the delegate through OnGetUserNameCallback.
        m_qUserNameLoadInfo.Enqueue(new UserNameLoadInfo(facebookId, getUserNameCompleteDelegate));
    }

    /// <summary>
    /// 페이스북 ID를 통해 유저 프로필 텍스쳐를 가져온다.
    /// </summary>
    /// <param name="facebookId"></param>
    /// <param name="getUserProfileTextureDelegate"></param>
    public void GetUserProfileTexture(string facebookId, GetUserProfileTextureDelegate getUserProfileTextureDelegate)
    {
        // On a cache hit the delegate runs synchronously, before this method returns; a miss,
        // including a cached null, is queued instead.
        if (m_dictProfileTexture.ContainsKey(facebookId) && m_dictProfileTexture[facebookId] != null)
        {
            getUserProfileTextureDelegate(true, m_dictProfileTexture[facebookId]);
        }
        else
        {
            m_qProfileLoadInfos.Enqueue(new ProfileLoadInfo(facebookId, getUserProfileTextureDelegate));
        }
    }

    /// <summary>
    /// Clears only the cached textures; requests already queued are not affected.
    /// </summary>
    public void ClearAllUserProfileTexture()
    {
        m_dictProfileTexture.Clear();
    }

    /// <summary>
    /// Linear search of the app friend list; returns null when no friend has that id.
    /// </summary>
    public FacebookFriend GetAppFriendInfo(string facebookId)
    {
        foreach (var user in m_appFriend)
        {
            if (user.facebookId == facebookId)
            {
                return user;
            }
        }

        return null;
    }

    /// <summary>
    /// 페이스북 친구 리스트를 가져온다.
    /// </summary>
    /// <param name="getFriendListDelegate"></param>
    private void GetFriendList(GetFriendListDelegate getFriendListDelegate)
    {
        // When the list is already loaded, the delegate runs at once with true. Otherwise the
        // delegate is stored for OnFriendListCallback and the request goes to the page's
        // JavaScript.
        if (m_isFriendListLoaded)
        {
            getFriendListDelegate(true);
        }
        else
        {
            //대리자 저장
            m_getFriendListDelegate = getFriendListDelegate;

            // 비앱스 친구 가져오기.
            GetInvitableFriends();
        }
    }

    /// <summary>
    /// JavaScript에서 페북 초대 친구 가져오는 함수 호출
    /// </summary>
    private void GetInvitableFriends()
    {
        // Calls the GetInvitableFriends JavaScript function on the hosting page.
        Application.ExternalCall("GetInvitableFriends");
    }

    #region UnityCallback
    private void UpdateProfileLoad()
    {
        // Returns early while a profile load is in progress, so requests are handled strictly one
        // after another.
        if (m_isProfileLoading) { return; }

        if (m_qProfileLoadInfos.Count == 0) { return; }

        m_isProfileLoading = true;

        // The head is only peeked, not removed: the completion handlers dequeue it so they can
        // read its id and delegate.
        ProfileLoadInfo profileLoadInfo = m_qProfileLoadInfos.Peek();
    }
    private void UpdateUserNameLoad()
    {
        // Same guard as UpdateProfileLoad, for name requests.
        if (m_isUserNameLoading) { return; }

        if (m_qUserNameLoadInfo.Count == 0) { return; }

        m_isUserNameLoading = true;

        // Peeked and left in place; OnGetUserNameCallback dequeues it once the result arrives.
        UserNameLoadInfo userNameLoadInfo = m_qUserNameLoadInfo.Peek();
    }
    #endregion
    #endregion
    #region DataSave/Load
    /// <summary>
    /// Restores the saved user name record and the feed-day map; it runs after login, before the
    /// name lookup.
    /// </summary>
    private void Load()
    {
        Load_UserId();
        Load_FeedDayToFriend();
    }
    private void Load_UserId()
    {
        // The PlayerPrefs key is the current FacebookName, and the value read is the JSON record
        // itself, even though the variable is called FilePath.
        string FilePath = PlayerPrefs.GetString(GetFileName_UserId(), string.Empty);
        if (!string.IsNullOrEmpty(FilePath))
        {
            //파일이 있다면 읽기
            string strJsonValue = FilePath;
            LoadJson_UserId(strJsonValue);
        }
    }//<< Load_UserId
    private void Save_UserId()
    {
        // Nothing is saved unless the user is logged in.
        if (IsLoggedIn == false)
        {
            return;
        }

        string FilePath = GetFileName_UserId();
        string strJsonValue = MakeJson_UserId();

        // Writes the JSON record under a key equal to the current name, so a changed name writes a
        // new entry.
        PlayerPrefs.SetString(FilePath, strJsonValue);
    }
    private void LoadJson_UserId(string json)
    {
        // The stored JSON must be an object with a "name" entry; otherwise the dictionary indexer
        // throws.
        var jsonDic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        m_facebookName = Convert.ToString(jsonDic[json_name]);
    }//<< LoadJson_UserId
    private string MakeJson_UserId()
    {
        // Produces a one-entry object such as {"name":"Player"}.
        Dictionary<string, object> JsonObj = new Dictionary<string, object>();
        JsonObj.Add(json_name, FacebookName);
        return MiniJSON.Json.Serialize(JsonObj);
    }//<< MakeJson_UserId
	#endregion
    #region EtcMethod
    #region FeedLimitUser
    // 친구에게 일정기간 이내에 피드를 보낼 수 있는지 확인.
    public bool CanFeedToFriend(string fid)
    {
        object dayCount;

        // A friend can be fed again once the full day gap has passed. For example, with the last
        // feed on day 100 and FeedUserDayCount 3, day 103 gives 3 >= 3 (true) and day 102 gives 2
        // (false). A friend with no record always passes.
        if (m_dictFeedDayToFriend.TryGetValue(fid, out dayCount))
            return (Utility.DayCount() - Convert.ToInt32(dayCount) >= ShardConfigInfo.Instance.FeedUserDayCount);
        else
            return true;            
    }

    /// <summary>
    /// Records today's day number for fid, replacing any earlier day, then saves the whole map
    /// under the fixed FeedDayToFriend key.
    /// </summary>
    public void Save_FeedDayToFriend(string fid)
    {
        int currentDayCount = Utility.DayCount();
            
        if (m_dictFeedDayToFriend.ContainsKey(fid))
            m_dictFeedDayToFriend[fid] = currentDayCount;
        else
            m_dictFeedDayToFriend.Add(fid, currentDayCount);

        string json = MiniJSON.Json.Serialize(m_dictFeedDayToFriend);
        string path = GetFileName_FeedDayToFriend();
        PlayerPrefs.SetString(path, json);
    }
    /// <summary>
    /// Replaces the in-memory map with the saved one; when nothing is saved, the current map is
    /// kept.
    /// </summary>
    private void Load_FeedDayToFriend()
    {
        string json = string.Empty;
        string path = GetFileName_FeedDayToFriend();
        json = PlayerPrefs.GetString(path, string.Empty);

        if (string.IsNullOrEmpty(json))
            return;

        m_dictFeedDayToFriend = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
    }
    #endregion
    #region WebNavigation
    /// <summary>
    /// Fetches a "width,height" text and applies it as the canvas size, centered horizontally. For
    /// example, "800,600" gives 800x600, while a fetch error or any other number of comma-separated
    /// parts keeps 555x740. Both parts must be integers, or Convert.ToInt32 throws.
    /// </summary>
    IEnumerator SetResolutionFromWeb()
    {
        // Check current resolution type from web
        WWW www = new WWW("https://www.pnixgamesdev2.com/resolution.txt");
        yield return www;

        int width = 555;
        int height = 740;

        if (www.error == null)
        {
            string tempText = www.text;
            string[] resolutions = tempText.Split(",".ToCharArray());
            if(resolutions.Length==2)
            {
                width = Convert.ToInt32(resolutions[0]);
                height = Convert.ToInt32(resolutions[1]);
            }
        }
        // Runs whether or not the fetch succeeded, falling back to the default size.
        FB.Canvas.SetResolution(width, height, false, 0, FBScreen.CenterHorizontal());
    }
    /// <summary>
    /// Downloads script text from the localized FacebookInjection_UpperBanner address and, when the
    /// download succeeds, evaluates it in the hosting page.
    /// </summary>
    IEnumerator AddWebBanner()
    {
        WWW wwwInjection = new WWW(Localization.instance.Get("FacebookInjection_UpperBanner"));
        yield return wwwInjection;

        if (wwwInjection.error == null)
        {
            string injection = wwwInjection.text;
            Application.ExternalEval(injection);
        }
    }
    
    //고객고지센터 QNA웹 오픈
    private void OpenQNA()
    {
        string url = string.Empty;

        // Uses the game account UID when that account is logged in, and the SDK's Facebook user id
        // otherwise.
        if (AccountManager.Instance.IsLoggedIn)
        {
            url = string.Format("mailto://support%40norronor.com?subject={0}%20{1}", AccountManager.Instance.UID, CommonDefine.StoreTypeString);
        }
        else
        {
            url = string.Format("mailto://support%40norronor.com?subject={0}%20{1}", FB.UserId, CommonDefine.StoreTypeString);
        }

        Application.ExternalEval(string.Format("window.open('{0}','Windowtitle')", url));
    }
    #endregion
    #region Directory/File
    /// <summary>
    /// Combines the name-based key with Application.temporaryCachePath.
    /// </summary>
    private string GetFilePath_UserId()
    {
        string FileName = GetFileName_UserId();
        string FilePath = Path.Combine(Application.temporaryCachePath, FileName);
        return FilePath;
    }//<< GetFilePath_UserId
    private string GetFileName_UserId()
    {
        // The key is the current name, so the saved record can only be found once FacebookName
        // already holds the same value.
        return FacebookName;
    }//<< GetFileName_UserId

    private string GetFilePath_FeedDayToFriend()
    {
        string FileName = GetFileName_FeedDayToFriend();
        string FilePath = Path.Combine(Application.temporaryCachePath, FileName);
        return FilePath;
    }
    private string GetFileName_FeedDayToFriend()
    {
        // Fixed PlayerPrefs key for the feed-day map.
        return "FeedDayToFriend";
    }
    #endregion
	#endregion
    #region DelegateResult
    //모든 SDK 호출에 앞서서 초기화 함수를 호출해야 합니다(https://developers.facebook.com/docs/reference/android/current/class/FacebookSdk/)
    //Delegate : 초기화 결과
    private void OnInitComplete()
    {
        // An exception from ActivateApp is swallowed so that the rest of init still runs.
        try
        {
            FB.ActivateApp();
        }
        catch (Exception)
        {

        }

        // Both coroutines run in parallel with the rest of init; the init delegate does not wait
        // for them.
        StartCoroutine(SetResolutionFromWeb());

        // Search Text에 추가 또는 교체후 실행시켜줌. 마지막 문자인 ';' 이 들어가면 안됨
        StartCoroutine(AddWebBanner());

        //로그인 했다면으면 정보를 가져옴
        if (IsLoggedIn)
        {
            // For an existing session, init completes only after the name lookup and then the
            // friend list: OnInitAndGetNameCallback leads to OnInitAndGetFriendListCallback, which
            // calls the init delegate.
            Load();
            GetUserName(FacebookID, OnInitAndGetNameCallback);
        }
        //로그인 안했다면, 초기화 결과 대리자 Invoke
        else
        {
            // Without a session, the init delegate runs at once.
            if (m_initCompleteDelegate != null)
            {
                m_initCompleteDelegate();
            }
        }
    }

    //유니티 게임이 가려졌는지, 보여지고 있는지에 관계없이 유니티에서 실행이 되는 함수
    private void OnHideUnity(bool isGameShown)
    {
        // Pauses the game's TimeHelper when the SDK reports the game hidden, and resumes it when
        // the game is shown.
        if (!isGameShown)
        {
            TimeHelper.Pause();
        }
        else
        {
            TimeHelper.Resume();
        }
    }

    //Delegate : 로그인 결과
    private void OnLoginCallback(FBResult result)
    {
        // Closes the overlay raised in Login, whatever the result.
        UIPopupPanelManager.Instance.CloseTouchDefence();

        bool success = false;

        if (result.Error != null)
        {
        }
        // The SDK's login flag decides success; the error text is not used.
        m_IsLoggedIn = FB.IsLoggedIn;
        //로그인 성공했다면
        if (IsLoggedIn)
        {
            // The overlay is raised again while the follow-up name and friend-list requests run.
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 15.0f);
            //성공했음
            success = true;
            Load();
            GetUserName(FacebookID, OnLoginAndGetNameCallback);
        }

        //대리자 Invoke
        if (m_loginCompleteDelegate != null)
        {
            // The login delegate runs right away, before the name and friend-list steps started
            // above have finished.
            m_loginCompleteDelegate(success);
        }
    }

    /// <summary>
    /// Same steps as OnLoginCallback, but success depends only on the flag that WebLogin has
    /// already set.
    /// </summary>
    private void OnWebLoginCallback()
    {
        bool success = false;

        if (IsLoggedIn)
        {
            //성공했음
            success = true;
            Load();
            GetUserName(FacebookID, OnLoginAndGetNameCallback);
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 15.0f);
        }
        // Reports to the page's Debug JavaScript function.
        Application.ExternalCall("Debug", "OnWebLoginCallback");

        //대리자 Invoke
        if (m_loginCompleteDelegate != null)
        {
            m_loginCompleteDelegate(success);
        }
    }

    //Delegate : Feed 결과
    private void OnFeedCallback(FBResult result)
    {
        // Success needs no SDK error and a JSON reply that contains "id" or "post_id"; a cancelled
        // dialog has neither, so it counts as failure.
        bool success = false;
        if (string.IsNullOrEmpty(result.Error))
        {
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            success = (jsonObj.ContainsKey(FaceBookApiDefine.stID) || jsonObj.ContainsKey("post_id"));
        }

        if (m_feedCompleteDelegate != null)
        {
            m_feedCompleteDelegate(success);
            // Cleared after one use, so a late or repeated callback does not invoke it again.
            m_feedCompleteDelegate = null;
        }
        if (success)
        {
            // The feed is logged to analytics only when it succeeded.
            AnalyticsManager.Instance.FacebookFeed();
        }
        PopupUI.Instance.CloseTouchDefence();
    }

    //결과 처리
    private RESULT_STATE IsSuccess(string strResult)
    {
        // Checks are made in order: an "error" key gives CANCEL when the raw text contains the
        // 4201 code marker, else ERROR; an "error_code" key gives CANCEL for "4201", else ERROR; a
        // "cancelled" key gives CANCEL; anything else is SUCCESS. For example, {"error_code":4201}
        // gives CANCEL and {"to":["1"]} gives SUCCESS.
        Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(strResult) as Dictionary<string, object>;
        if (jsonObj.ContainsKey("error"))
        {
            if (strResult.Contains("facebookErrorCode: 4201,"))
                return RESULT_STATE.CANCEL;

            return RESULT_STATE.ERROR;
        }
        if (jsonObj.ContainsKey("error_code"))
        {
            string strerrorcode = jsonObj["error_code"].ToString();
            if (strerrorcode.Equals("4201"))
                return RESULT_STATE.CANCEL;

            return RESULT_STATE.ERROR;
        }
        if (jsonObj.ContainsKey("cancelled"))
        {
            return RESULT_STATE.CANCEL;
        }

        return RESULT_STATE.SUCCESS;
    }

    public void GetListUserName(List<string> listFacebookIDs, GetUsersName getUsersNameDelegate)
    {
        m_getUsersNameDelegate = getUsersNameDelegate;
        // Builds a comma-separated ids query. For example, ["1","2","3"] gives "v2.0/?ids=1,2,3",
        // and an empty list gives "v2.0/?ids=".
        string GetString = "v2.0/?ids=";
        int size = listFacebookIDs.Count;
        for (int i = 0; i < size; ++i)
        {
            GetString += listFacebookIDs[i];
            if (i < size - 1)
                GetString += ",";
        }

        // Keeps a copy so that later changes to the caller's list do not affect how the response
        // is matched.
        m_ListUserNameIDs = listFacebookIDs.GetRange(0, listFacebookIDs.Count);
        FB.API(GetString, Facebook.HttpMethod.GET, OnGetUsersName);
    }

    /// <summary>
    /// Success means only that the SDK reported no error. Names are appended in request order, and
    /// ids missing from the response or without a name are skipped, so the returned list can be
    /// shorter than the request and its positions may not match the ids.
    /// </summary>
    private void OnGetUsersName(FBResult result)
    {
        bool success = false;
        List<string> strUserNameList = new List<string>();
        strUserNameList.Clear();

        if (string.IsNullOrEmpty(result.Error))
        {
            success = true;
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            int size = m_ListUserNameIDs.Count;
            for (int i = 0; i < size; ++i)
            {
                if (jsonObj.ContainsKey(m_ListUserNameIDs[i]))
                {
                    Dictionary<string, object> nameObj = jsonObj[m_ListUserNameIDs[i]] as Dictionary<string, object>;
                    if (nameObj.ContainsKey(json_name))
                    {
                        strUserNameList.Add(System.Convert.ToString(nameObj[json_name]));
                    }
                }
            }
        }

        if (m_getUsersNameDelegate != null)
        {
            m_getUsersNameDelegate(success, strUserNameList);
            m_getUsersNameDelegate = null;
        }
    }

    //Delegate : 친구 초대 결과
    private void OnInviteFriendCallback(FBResult result)
    {
        // Success needs no SDK error, a SUCCESS result from IsSuccess and a "to" array in the
        // reply. The delegate receives m_listAddInvite, the ids the caller passed, not the ids
        // from the reply.
        bool success = false;
        List<string> listInvitedToken = new List<string>();
        List<string> listOverlapFacebookIDs = new List<string>();

        if (string.IsNullOrEmpty(result.Error) && IsSuccess(result.Text) == RESULT_STATE.SUCCESS)
        {
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            success = jsonObj.ContainsKey("to");
            if (success)
            {
                // Every entry of "to" is cast to string; these ids are passed to
                // AccountManager.AddInvitedFriend below.
                List<object> AppFriendList = (List<object>)jsonObj["to"];
                foreach (object user in AppFriendList)
                {
                    string FacebookID = (string)user;
                    listInvitedToken.Add(FacebookID);
                }
                int nAddSize = m_listAddInvite.Count;
                int nInvitableFriendSize = m_invitableFriend.Count;
                // For each requested id, removes the first invitable friend whose inviteToken
                // matches it. The size is decremented so the inner loop bound stays valid after
                // RemoveAt. For example, tokens [a,b,c] with requested [b] leave [a,c].
                for (int i = 0; i < nAddSize; i++)
                {
                    for (int j = 0; j < nInvitableFriendSize; j++)
                    {
                        if (m_listAddInvite[i] == m_invitableFriend[j].inviteToken)
                        {
                            m_invitableFriend.RemoveAt(j);
                            nInvitableFriendSize--;
                            break;
                        }
                    }
                }
                // AddInvitedFriend fills listOverlapFacebookIDs through the ref argument, and that
                // list is what the delegate receives.
                AccountManager.Instance.AddInvitedFriend(listInvitedToken, true, ref listOverlapFacebookIDs);
            }
        }

        if (m_inviteFriendCompleteDelegate != null)
        {
            m_inviteFriendCompleteDelegate(success, m_listAddInvite.ToArray(), listOverlapFacebookIDs);
            m_inviteFriendCompleteDelegate = null;
        }
        // Closes the overlay opened by InviteFriend for every outcome.
        PopupUI.Instance.CloseTouchDefence();
    }

    //Delegate : 선물주기 결과
    private void OnSendMsgToFriendCallback(FBResult result)
    {

        bool success = false;
        List<string> listFriendIds = new List<string>();

        if (string.IsNullOrEmpty(result.Error) && IsSuccess(result.Text) == RESULT_STATE.SUCCESS)
        {
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            // Success also needs a "to" array and no "cancelled" key; the recipient ids are then
            // copied out for the delegate.
            success = (jsonObj.ContainsKey("to") && !jsonObj.ContainsKey("cancelled"));

            if (success)
            {
                List<object> FriendsList = (List<object>)jsonObj["to"];
                foreach (object user in FriendsList)
                {
                    string FacebookID = (string)user;
                    listFriendIds.Add(FacebookID);
                }
            }
        }

        if (m_SendMsgToFriendCompleteDelegate != null)
        {
            m_SendMsgToFriendCompleteDelegate(success, listFriendIds.ToArray());
            m_SendMsgToFriendCompleteDelegate = null;
        }
        // Closes the overlay opened by SendMsgToFriend for every outcome.
        PopupUI.Instance.CloseTouchDefence();

    }

    /// <summary>
    /// A payment succeeds only when "status" is "completed" and a payment_id is present.
    /// FacebookIABManager receives the raw text on success, or a failure call otherwise; when the
    /// SDK reports an error it receives neither, and the delegate still gets false plus
    /// result.Text.
    /// </summary>
    private void OnPayCallback(FBResult result)
    {
        bool success = false;
        if (string.IsNullOrEmpty(result.Error))
        {
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            object obj = null;
            if (jsonObj.TryGetValue("status", out obj))
            {
                success = ((string)obj == "completed" && jsonObj.ContainsKey("payment_id"));
            }

            if (success)
            {
                FacebookIABManager.Instance.purchaseSucceeded(result.Text);
            }
            else
            {
                FacebookIABManager.Instance.purchaseFailed(string.Empty);
            }
        }

        if (m_payCompleteDelegate != null)
        {
            m_payCompleteDelegate(success, result.Text);
            m_payCompleteDelegate = null;
        }
    }

    private void OnGetUserNameCallback(FBResult result)
    {
        bool isSuccess = false;
        string facebookId = string.Empty;
        string nickName = string.Empty;
        string email = string.Empty;

        // Cleared first, so the next queued name request can start on a later frame even if this
        // response is unusable.
        m_isUserNameLoading = false;

        if (string.IsNullOrEmpty(result.Error))
        {
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;

            // Success needs both first_name and id, and the name reported to the caller is
            // first_name.
            isSuccess = jsonObj.ContainsKey(FaceBookApiDefine.stfirst_name) && jsonObj.ContainsKey(FaceBookApiDefine.stID);
            if (isSuccess)
            {
                facebookId = System.Convert.ToString(jsonObj[FaceBookApiDefine.stID]);
                nickName = System.Convert.ToString(jsonObj[FaceBookApiDefine.stfirst_name]);

                // Only a response for the logged-in user's own id updates the stored name and
                // email; any other id is just passed back to the caller.
                if (facebookId == FacebookID)
                {
                    //이메일 정보 가져오기
                    if (jsonObj.ContainsKey("email"))
                    {
                        email = System.Convert.ToString(jsonObj["email"]);
                    }
                    //이름 및 이메일 정보 저장
                    m_facebookName = nickName;
                    m_facebookEmail = email;
                    // Saves under a key equal to the new name, so the record moves when the name
                    // changes.
                    Save_UserId();
                }
            }
        }

        // With an empty queue there is no request to answer, so the result is dropped.
        if (m_qUserNameLoadInfo.Count == 0) { return; }
        UserNameLoadInfo userNameLoadInfo = m_qUserNameLoadInfo.Dequeue();
        if (userNameLoadInfo.getUserNameCompleteDelegate != null)
        {
            userNameLoadInfo.getUserNameCompleteDelegate(isSuccess, nickName);
            userNameLoadInfo.getUserNameCompleteDelegate = null;
        }
    }

    /// <summary>
    /// Reads data.url from the picture response. An empty URL ends the request at once with a
    /// failure; otherwise the download coroutine finishes it and dequeues the request.
    /// </summary>
    private void OnGetUserProfileTextureCallback(FBResult result)
    {
        if (string.IsNullOrEmpty(result.Error))
        {
            var json = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
            var data = json["data"] as Dictionary<string, object>;
            var fbdata = (string)data["url"];
            
            if (string.IsNullOrEmpty(fbdata))
            {
                m_isProfileLoading = false;
                if (m_qProfileLoadInfos.Count == 0) { return; }
                ProfileLoadInfo profileLoadInfo = m_qProfileLoadInfos.Dequeue();
                if (profileLoadInfo.getUserProfileTextureDelegate != null)
                {
                    profileLoadInfo.getUserProfileTextureDelegate(false, null);
                }
                return;
            }

            StartCoroutine(LoadUserProfileTexture(fbdata));
        }     
    }

    /// <summary>
    /// Same as the FBResult overload, but the picture URL arrives as a plain string.
    /// </summary>
    private void OnGetUserProfileTextureCallback(string fbdata)
    {
        string strfbdata = fbdata;

        if (string.IsNullOrEmpty(strfbdata))
        {
            m_isProfileLoading = false;
            if (m_qProfileLoadInfos.Count == 0) { return; }
            ProfileLoadInfo profileLoadInfo = m_qProfileLoadInfos.Dequeue();
            if (profileLoadInfo.getUserProfileTextureDelegate != null)
            {
                profileLoadInfo.getUserProfileTextureDelegate(false, null);
            }
            return;
        }

        StartCoroutine(LoadUserProfileTexture(strfbdata));
    }

    /// <summary>
    /// Downloads the image and fills a texture with it; LoadImageIntoTexture resizes the texture to
    /// the image, so 128x128 is only the starting size.
    /// </summary>
    private IEnumerator LoadUserProfileTexture(string url)
    {
        WWW www = new WWW(url);
        yield return www;

        bool isSuccess = false;
        Texture2D tex = null;

        if (www.error == null)
        {
            Texture2D tex128 = new Texture2D(128, 128);
            www.LoadImageIntoTexture(tex128);
            tex = tex128;
            isSuccess = true;
        }

        // The result is matched to the queue head. The texture, or null on failure, is cached only
        // if that id has no entry yet.
        if (m_qProfileLoadInfos.Count != 0)
        {
            ProfileLoadInfo profileLoadInfo = m_qProfileLoadInfos.Dequeue();
            if (!m_dictProfileTexture.ContainsKey(profileLoadInfo.facebookId))
            {
                m_dictProfileTexture.Add(profileLoadInfo.facebookId, tex);
            }
            if (profileLoadInfo.getUserProfileTextureDelegate != null)
            {
                profileLoadInfo.getUserProfileTextureDelegate(isSuccess, tex);
            }
        }
        // Cleared last, so the next profile request starts on a later frame.
        m_isProfileLoading = false;
    }

    //Delegate : 페이스북 친구목록 조회 결과
    private void OnFriendListCallback(FBResult result)
    {
        // The app friend list is rebuilt from scratch. The list counts as loaded whenever the SDK
        // reports no error, even if the reply has no "data".
        bool isSuccess = false;

        m_appFriend.Clear();

        if (string.IsNullOrEmpty(result.Error))
        {
            isSuccess = true;
            m_isFriendListLoaded = true;
            Dictionary<string, object> json = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;

            // success
            if (json.ContainsKey("data"))
            {
                List<object> FriendList = (List<object>)json["data"];

                // Shuffles by moving a random remaining entry into a new list until the source is
                // empty; Random.Range with int bounds excludes the upper bound. For example, three
                // friends take picks from 3, then 2, then 1 remaining.
                List<object> randomFriendList = new List<object>();
                int FriendListSize = FriendList.Count;
                for (int i = 0; i < FriendListSize; i++)
                {
                    int OldIndex = UnityEngine.Random.Range(0, FriendList.Count);
                    randomFriendList.Add(FriendList[OldIndex]);
                    FriendList.RemoveAt(OldIndex);
                }

                foreach (object user in randomFriendList)
                {
                    Dictionary<string, object> friendinfo = (Dictionary<string, object>)user;

                    string FacebookID = string.Empty;
                    string FacebookName = string.Empty;

                    bool isUseDefaultImage = false;
                    //페이스북 ID
                    if (!friendinfo.ContainsKey(FaceBookApiDefine.stID))
                    {
                        // Entries without an id or a name are skipped.
                        continue;
                    }
                    //페이스북 이름
                    if (!friendinfo.ContainsKey(json_name))
                    {
                        continue;
                    }

                    FacebookID = Convert.ToString(friendinfo[FaceBookApiDefine.stID]);
                    FacebookName = Convert.ToString(friendinfo[json_name]);

                    if (friendinfo.ContainsKey("installed"))
                    {
                        // Here isUseDefaultImage holds the friend's "installed" value; a missing
                        // key leaves it false.
                        isUseDefaultImage = Convert.ToBoolean(friendinfo["installed"]);
                    }

                    FacebookFriend friend = new FacebookFriend(FacebookID, FacebookName);
                    //앱 friendlist
                    if (isUseDefaultImage)
                    {
                        // Only friends marked as installed are kept; all others are dropped here.
                        m_appFriend.Add(friend);
                    }
                }
            }
        }

        if (m_getFriendListDelegate != null)
        {
            // Runs whether or not the request succeeded. The delegate is not cleared after the
            // call.
            m_getFriendListDelegate(isSuccess);
        }
    }
    private void OnInvitableFriendsCallback(FBResult result)
    {
        // Rebuilt from scratch; after an SDK error the list stays empty.
        m_invitableFriend.Clear();

        if (string.IsNullOrEmpty(result.Error))
        {
            Dictionary<string, object> json = MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;

            // success
            if (json.ContainsKey("data"))
            {
                List<object> InvitableList = (List<object>)json["data"];

                foreach (object user in InvitableList)
                {
                    Dictionary<string, object> friendinfo = (Dictionary<string, object>)user;

                    string FacebookID = string.Empty;
                    string FacebookName = string.Empty;

                    bool isUseDefaultImage = true;
                    string strProfileUrl = string.Empty;


                    //페이스북 ID
                    if (!friendinfo.ContainsKey(FaceBookApiDefine.stID))
                    {
                        continue;
                    }
                    //페이스북 이름
                    if (!friendinfo.ContainsKey(json_name))
                    {
                        continue;
                    }
                    //페이스북 이미지
                    if (!friendinfo.ContainsKey("picture"))
                    {
                        // Entries without an id, a name or a picture are skipped.
                        continue;
                    }
                    FacebookID = Convert.ToString(friendinfo[FaceBookApiDefine.stID]);
                    FacebookName = Convert.ToString(friendinfo[json_name]);

                    //silouheet
                    Dictionary<string, object> dataObj = friendinfo["picture"] as Dictionary<string, object>;
                    Dictionary<string, object> ImageInfo = dataObj["data"] as Dictionary<string, object>;
                    // Without both is_silhouette and url, the friend gets the default image and an
                    // empty URL.
                    if (!ImageInfo.ContainsKey("is_silhouette") || !ImageInfo.ContainsKey("url"))
                    {
                        isUseDefaultImage = true;
                        strProfileUrl = string.Empty;
                    }
                    else
                    {
                        isUseDefaultImage = Convert.ToBoolean(ImageInfo["is_silhouette"]);
                        strProfileUrl = Convert.ToString(ImageInfo["url"]);
                    }
                    m_invitableFriend.Add(new FacebookInvitableFriend(FacebookID, FacebookName, isUseDefaultImage, strProfileUrl));
                }
            }
        }
        else
        {
        }
    }
    private void OnInitAndGetNameCallback(bool success, string name)
    {
        // The name result is ignored; the next step is always loading the friend list.
        GetFriendList(OnInitAndGetFriendListCallback);
    }

    private void OnInitAndGetFriendListCallback(bool success)
    {
        if (m_initCompleteDelegate != null)
        {
            // Init completes whether or not the friend list loaded.
            m_initCompleteDelegate();
        }
    }

    private void OnLoginAndGetNameCallback(bool success, string name)
    {
        // As with init, the next step is the friend list whatever the name result was.
        GetFriendList(OnLoginAndGetFriendListCallback);
    }

    private void OnLoginAndGetFriendListCallback(bool success)
    {
        // After a login, the friend-list result leads to an account switch.
        AccountManager.Instance.SwitchAccount();
    }

    private void SwitchAccountCallback(bool isSuccess, int errorCode, string responseData)
    {
        if (isSuccess)
        {
            // On success the reply must contain a "UID" entry. That UID, together with the current
            // Facebook id and name, is passed to AccountManager.FacebookLogin.
            Dictionary<string, object> jsonObj = MiniJSON.Json.Deserialize(responseData) as Dictionary<string, object>;
            string FacebookOpenKey = System.Convert.ToString(jsonObj["UID"]);

            AccountManager.Instance.FacebookLogin(
                true,
                FacebookOpenKey,
                Instance.FacebookID,
                Instance.FacebookName
                );
        }
        // The overlay closes whether or not the switch succeeded.
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    private void GetCurrentUserComplete(string fbdata)
    {
        // Expects "id,name" and splits it on commas, so a name containing a comma is cut at the
        // first one, and input with fewer than two parts throws. For example, "123,Player" sets id
        // 123 and name Player.
        string[] aryData = fbdata.Split(',');
        string facebookid = aryData[0];
        string facebookname = aryData[1];

        m_facebookUserId = facebookid;
        m_facebookName = facebookname;
        // Saves under the name just set.
        Save_UserId();
    }

    private void GetFriendsComplete(string fbdata)
    {
        // Expects "id,name,installed" entries separated by ";", with empty entries dropped. For
        // example, "1,A,true;2,B,false;" adds only friend 1. The entries are appended to the
        // existing list, and m_isFriendListLoaded is not changed.
        string[] aryfbdata = fbdata.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach (string str in aryfbdata)
        {
            string[] aryData = str.Split(',');

            string facebookid = aryData[0];
            string facebookname = aryData[1];
            // Convert.ToBoolean accepts "true" or "false" in any case and throws on any other
            // text.
            bool installed = Convert.ToBoolean(aryData[2]);

            if (installed)
            {
                FacebookFriend friend = new FacebookFriend(
                facebookid,
                facebookname
                );

                m_appFriend.Add(friend);
            }
        }
    }

    #endregion

}
