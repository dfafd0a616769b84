/*
 * Holds the signed-in player's account state in one lazily created instance. The first access to
 * Instance loads the saved UID and the tutorial counters from PlayerPrefs. Login copies
 * server-supplied values into fields and updates per-device counters. Logout zeroes the fields,
 * tells other managers to clear their state and returns to the title phase. The UID is kept in
 * PlayerPrefs encrypted and base64-encoded, and Facebook login compares the server's UID with it,
 * logging out on a mismatch. The three classes at the end are plain holders for reward and gift
 * box entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MiniJSON;

public class AccountManager
{
	const string json_uid = "uid";
	/// <summary>
	/// PlayerPrefs keys for the encrypted UID, its encryption key and the two tutorial counters;
	/// changing them leaves values already saved on a device unreadable by this code.
	/// </summary>
	const string playepref_account = "rnorronorat";
	const string playepref_accountkey = "atk";
	const string playepref_tutorialplaycount = "tc";
	const string playepref_singletutorialplaycount = "stc";

	private bool m_bIsSelectiveUpdate = false;

	/// <summary>
	/// Restored by Load and written back to PlayerPrefs on every increment, so they survive
	/// restarts and logouts.
	/// </summary>
	int m_tutorialPlayCount = 0;
	int m_singleTutorialPlayCount = 0;
	/// <summary>
	/// Starts true for the offline state created by Instance; both Login and Logout set it to
	/// false.
	/// </summary>
	private bool m_isOfflineMode = true;
	private bool m_isLoggedIn = false;
	private bool m_isNewUser = false;
	private bool m_isNationalPlayer = false;
	private string m_uid = string.Empty;
	private int m_token = 0;
	private int m_pid = 0;
	private string m_facebookID = string.Empty;
	private bool m_isFacebookProfileLoadComplete = false;
	private string m_name = string.Empty;
	private string m_countryCode = string.Empty;
	private int m_level = 0;
	private int m_exp = 0;
	/// <summary>
	/// Snapshot of cash, chip and ticket taken only in Login and zeroed by Logout, so callers can
	/// compare it with the current balances.
	/// </summary>
	private long m_loginCash = 0;
	private long m_loginChip = 0;
	private int m_loginTicket = 0;
	private long m_cash = 0;
	private long m_chip = 0;
	private int m_ticket = 0;
	private int m_diamond = 0;
	private int	m_iStamina = 0;
	private int m_ladderPoint = 0;
	private bool m_isFacebookAccount = false;
	private bool m_canPlayFreeSlotMachine = false;
	private bool m_isOpenedSlotMachine = false;
	/// <summary>
	/// Absolute deadlines on the TimeHelper.realtimeSinceStartup clock; 0 counts as already passed.
	/// </summary>
	private float m_nextCollectTime = 0.0f;
	private float m_nextStaminaChargeTime = 0.0f;
	private Texture2D m_profileTexture = null;
	private int m_gamePlayCount = 0;
	private bool m_bIsNewInstaller = false;
	private int m_nConnectCount = 0;
	private int m_AllGamePlayCount = 0;
	private int m_SingleJumpHurdleCount = 0;
	private int m_InterstitialsAdCount = 0;
	/// <summary>
	/// Day of the month on which the daily message check last ran, mirrored in PlayerPrefs; the
	/// flag below starts true and Login clears it when the day changes.
	/// </summary>
	private int m_DailyUrgentMessage = 0;
	private bool m_bIsDailyUrgentMessage = true;

	private DateTime m_RemainFreeSlotMachineTime;

	/// <summary>
	/// Per-item counts; an item with no entry reads as 0 in GetInInGameItemCount, except Rewind.
	/// </summary>
	private Dictionary<CommonDefine.InGameItem, int> m_dictIngameItemCount = new Dictionary<CommonDefine.InGameItem, int>();

	private bool m_isADFree = false;
    private int m_nDailyInviteCnt = 0;
	private int m_inviteFriendCount = 0;
	/// <summary>
	/// Invited Facebook IDs; both AddInvitedFriend overloads skip IDs already present.
	/// </summary>
	private List<string> m_listInvitedFriend = new List<string>();
    private int m_sendFrameDelayTime = 0;
	private DateTime m_registerTime;
	private int m_GMT = 0;
	
	public AccountManager()
	{
	}
	
	private static AccountManager s_instance = null;
    /// <summary>
    /// The first access creates the instance and calls Offline, which runs Load, so UID is
    /// available from PlayerPrefs before any login.
    /// </summary>
    public static AccountManager Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new AccountManager();
				s_instance.Offline();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Notifies the statistics manager of the account change, then saves the encrypted UID. Login
	/// copies m_uid into m_name and passes it to GCMManager and Omniata, so SetUID must run before
	/// Login.
	/// </summary>
	public void SetUID(string uid)
	{
		m_uid = uid;

		AccountStatisticsManager.Instance.ChangeAccount();

		Save();
	}

	/// <summary>
	/// Overwrites the session fields with server values and resets the per-session game and ad
	/// counters. The login snapshot is set to the same cash, chip and ticket values.
	/// </summary>
	public void Login(bool isNewUser, int token, int pid, int level, int exp, long cash, long chip, int ticket, int diamond, int ladderPoint, bool canPlayFreeSlotMachine, bool isFacebookAccount, bool isADFree, DateTime registerTime, int iStamina)
	{
		m_isLoggedIn = true;
		m_isNewUser = isNewUser;
		m_isOfflineMode = false;
		m_isFacebookAccount = isFacebookAccount;
		m_token = token;
		m_pid = pid;
		m_name = m_uid;
		m_level = level;
		m_exp = exp;
		m_cash = cash;
		m_chip = chip;
		m_ticket = ticket;
		m_diamond = diamond;
		m_iStamina = iStamina;
		m_loginCash = cash;
		m_loginChip = chip;
		m_loginTicket = ticket;
		m_ladderPoint = ladderPoint;
		m_canPlayFreeSlotMachine = canPlayFreeSlotMachine;
		m_gamePlayCount = 0;
		m_isADFree = isADFree;
		m_registerTime = registerTime;

		m_InterstitialsAdCount = 0;

		// Passing null makes SetProfileTexture use the default profile texture.
		SetProfileTexture(null);
		GCMManager.Setup(m_uid);

		AdManager.IsActivated = !isADFree;

		//ConnectCount
		if(isNewUser)
		{
            m_nConnectCount = 1;
			PlayerPrefs.SetInt("ConnectCount",1);

			PlayerPrefs.SetInt("NewInstaller",1);
			m_bIsNewInstaller = true;
		}
		else
		{
			int nConnectCount = PlayerPrefs.GetInt("ConnectCount",0);
			if(nConnectCount == 0)
			{
				SetOldInstaller();
			}
			else
			{
				m_bIsNewInstaller = (PlayerPrefs.GetInt("NewInstaller",1) > 0);
			}

			// Example: stored count 3 becomes 4 and is written back; a stored 0 becomes 1.
			m_nConnectCount = nConnectCount + 1;
            PlayerPrefs.SetInt("ConnectCount", m_nConnectCount);
		}

		OmniataManager.OmniataManager.Instance.SetUID(m_uid, isNewUser);

		m_AllGamePlayCount = PlayerPrefs.GetInt("AllGamePlayCount",0);
		m_SingleJumpHurdleCount = PlayerPrefs.GetInt("SingleJumpHurdle",0);

		// Only the day of the month is compared. With 14 stored and today the 15th, the flag
		// becomes false and 15 is saved. With 15 stored on the 15th, the flag keeps its current
		// value.
		m_DailyUrgentMessage = PlayerPrefs.GetInt ("DailyUrgentMessage", 0);
		if(m_DailyUrgentMessage != DateTime.Now.Day)
		{
			m_bIsDailyUrgentMessage = false;
			m_DailyUrgentMessage = DateTime.Now.Day;
			PlayerPrefs.SetInt ("DailyUrgentMessage", m_DailyUrgentMessage);
		}
	}

	/// <summary>
	/// Clears the session fields but keeps m_uid and the tutorial counters, so the next Login
	/// reuses the saved UID. Dependent managers are cleared, popups closed and API requests stopped
	/// before the phase changes to Title.
	/// </summary>
	public void Logout()
	{
		m_isLoggedIn = false;
		m_isNewUser = false;
		m_isOfflineMode = false;
		m_isFacebookAccount = false;
		m_token = 0;
		m_pid = 0;
		m_name = string.Empty;
		m_level = 0;
		m_exp = 0;
		m_cash = 0;
		m_chip = 0;
		m_diamond = 0;
		m_ticket = 0;
		m_loginCash = 0;
		m_loginChip = 0;
		m_loginTicket = 0;
		m_ladderPoint = 0;
		m_canPlayFreeSlotMachine = false;
		m_facebookID = string.Empty;
		m_countryCode = string.Empty;
		m_nextCollectTime = 0.0f;
		m_gamePlayCount = 0;
		m_isADFree = false;
		m_isNationalPlayer = false;
		m_iStamina = 0;
		m_nextStaminaChargeTime = 0.0f;
		m_InterstitialsAdCount = 0;

		SetProfileTexture(null);
		ClearInvitedFriend();
		
		EquipmentManager.Instance.ClearEquipment();
		AccountRewardManager.Instance.Logout();

		PlayWithFriendManager.Instance.CancelFriendBattle();
		PlayWithFriendManager.Instance.ClearRecieveFriendBattle();

		UIPopupPanelManager.CloseAll();
		BKApi.Instance.StopAll();

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}
	
	/// <summary>
	/// Persists the old-installer state so later Logins read NewInstaller as 0.
	/// </summary>
	void SetOldInstaller()
	{
		m_bIsNewInstaller = false;
		PlayerPrefs.SetInt("NewInstaller",0);
	}
	
	/// <summary>
	/// Returns false when the server's uid differs from the stored one. In that case the device
	/// becomes an old installer, the new UID is saved and Logout returns to the title. Otherwise it
	/// marks a Facebook account and starts an asynchronous profile picture load.
	/// IsFacebookProfileLoadComplete stays false until that load's callback runs.
	/// </summary>
	public bool FacebookLogin(bool isSwitchAccount, string uid, string facebookID, string name)
	{
		if(m_uid != uid)
		{
			SetOldInstaller();

			SetUID(uid);
			Logout();
			return false;
		}
		
		m_isFacebookProfileLoadComplete = false;
		m_isFacebookAccount = true;
		m_facebookID = facebookID;
		m_name = name;
		
		FacebookManager.Instance.GetUserProfileTexture(facebookID, GetUserProfileTextureCallback);

		// Friend refresh and login notifications run only on the account-switch path, which
		// SwitchAccountCallback takes.
		if(isSwitchAccount)
		{
			FriendManager.Instance.UpdateFriendInfo();
			SelroTo.Instance.NotifyFacebookLogin(facebookID, name);
			
			CrossPromotionManager.Instance.SendPromotionEvent(BraveRix.CPM_EventType.Login);
		}
		UIPopupPanelManager.Instance.CloseTouchDefence();
		return true;
	}
	
	/// <summary>
	/// Does nothing unless both the game account and Facebook are logged in; the server's answer
	/// arrives in SwitchAccountCallback.
	/// </summary>
	public void SwitchAccount()
	{
		if(IsLoggedIn && FacebookManager.Instance.IsLoggedIn)
		{
			BKApi.Instance.SwitchAccount(UID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, SwitchAccountCallback);
		}
	}
	
	public void SetCountryCode(string countryCode)
	{
		// countryCode must not be null, since ToLower is called on it.
		m_countryCode = countryCode.ToLower();
	}
	
	public void SetRemainCollectTime(float time)
	{
		// Turns a relative delay into an absolute deadline: at time 100 with 30 seconds the
		// deadline is 130, and RemainCollectTime at 110 returns 20.
		m_nextCollectTime = TimeHelper.realtimeSinceStartup + time;
	}

	public void SetRemainStaminaChargeTime(float time)
	{
		m_nextStaminaChargeTime = TimeHelper.realtimeSinceStartup + time;
	}

	
	public void SetSendFrameDelayTime(int second)
	{
		m_sendFrameDelayTime = second;
	}
	
	public void SetNationalPlayer(bool isNationalPlayer)
	{
		m_isNationalPlayer = isNationalPlayer;
	}

	public void Online()
	{
	}
	
	public void Offline()
	{
		Load();
	}
	
	public void SetChip(long chip)
	{
		// The change is computed before overwriting: going from 500 to 800 reports +300 to
		// statistics, while bowling receives the new total 800.
		long changedChip = chip - m_chip;
		m_chip = chip;
		
		// Statistics
		AccountStatisticsManager.Instance.ChangeChip(changedChip);
		
		// Bowling
		BowlingPlayerManager.Instance.ChangeChip(PID, Chip);
	}
	
	public void SetCash(long cash)
	{
		m_cash = cash;
	}

	public void SetDiamond(int diamond)
	{
		m_diamond = diamond;
	}

	public void SetStamina(int iStamina, long remainTime = -1)
	{
		m_iStamina = iStamina;

		// -1 means keep the current charge deadline; any other value restarts it from now.
		if (remainTime != -1)
			SetRemainStaminaChargeTime(remainTime);
	}

	public void SetExp(int exp)
	{
		m_exp = exp;
	}
	
	public void SetLevel(int level)
	{
		m_level = level;
	}
	
	public void SetTicket(int ticket)
	{
		m_ticket = ticket;
	}
	
	public void SetLadderPoint(int ladderPoint)
	{
		m_ladderPoint = ladderPoint;
	}

	/// <summary>
	/// Replaces any existing count, unlike AddInGameItemCount, which adds to it.
	/// </summary>
	public void SetInGameItemCount(CommonDefine.InGameItem item, int count)
	{
		if(m_dictIngameItemCount.ContainsKey(item))
		{
			m_dictIngameItemCount[item] = count;
		}
		else
		{
			m_dictIngameItemCount.Add(item, count);
		}
	}
	
	/// <summary>
	/// For an item with no entry yet, the given count becomes its starting value.
	/// </summary>
	public void AddInGameItemCount(CommonDefine.InGameItem item, int count)
	{
		if(m_dictIngameItemCount.ContainsKey(item))
		{
			m_dictIngameItemCount[item] += count;
		}
		else
		{
			m_dictIngameItemCount.Add(item, count);
		}
	}

	public int GetInGameItemCount(CommonDefine.InGameItem item)
	{
		// Rewind always reports 1, whatever count is stored for it.
		if(item == CommonDefine.InGameItem.Rewind)
		{
			return 1;
		}
		
		if(m_dictIngameItemCount.ContainsKey(item))
		{
			return m_dictIngameItemCount[item];
		}
		
		return 0;
	}

	/// <summary>
	/// AllGamePlayCount is persisted only for one-on-one games and only while the player counts
	/// as a new installer. m_gamePlayCount counts every game and resets at login.
	/// </summary>
	public void PlayGame()
	{
		++m_gamePlayCount;

		if((int)GameManager.Instance.CurrentGameMode == (int)CommonDefine.GameMode.OneOnOne)
		{
			if(IsNewInstaller)
			{
				++m_AllGamePlayCount;
				PlayerPrefs.SetInt("AllGamePlayCount",m_AllGamePlayCount);
			}
		}
	}
	
	public void EndGame()
	{
	}

	public void AddInterstitialsAd()
	{
		++m_InterstitialsAdCount;
	}

	public void PlayTutorial()
	{
		// Written immediately so Load restores the count after a restart.
		++m_tutorialPlayCount;
		PlayerPrefs.SetInt(playepref_tutorialplaycount, m_tutorialPlayCount);
	}

	public void PlaySingleTutorial()
	{
		++m_singleTutorialPlayCount;
		PlayerPrefs.SetInt(playepref_singletutorialplaycount, m_singleTutorialPlayCount);
	}

	public void OpenSlotMachine()
	{
		m_isOpenedSlotMachine = true;
	}
	
	public void PlaySlotMachine()
	{
		m_canPlayFreeSlotMachine = false;
	}

	public void ClearInvitedFriend()
	{
		m_inviteFriendCount = 0;
		m_listInvitedFriend.Clear();
	}
	
	public void SetInviteFriendCount(int inviteFriendCount)
	{
		m_inviteFriendCount = inviteFriendCount;
	}
	
	/// <summary>
	/// An ID already in the list changes nothing; a new ID raises the count only when increaseCount
	/// is true.
	/// </summary>
	public void AddInvitedFriend(string facebookID, bool increaseCount)
	{
		if(!m_listInvitedFriend.Contains(facebookID))
		{
			m_listInvitedFriend.Add(facebookID);
			if(increaseCount)
			{
				++m_inviteFriendCount;
			}
		}
	}
	
	/// <summary>
	/// Clears the caller's overlap list first, then splits the input. New IDs are stored, and then
	/// reported to SelroTo and analytics after the loop. IDs already present go to
	/// listOverlapFacebookID. Example: with A stored and input A, B, B is added, A is returned as
	/// overlap and analytics gets 1.
	/// </summary>
	public void AddInvitedFriend(List<string> listFacebookID, bool increaseCount, ref List<string> listOverlapFacebookID)
	{
		listOverlapFacebookID.Clear();
		List<string> listTemp = new List<string>();
		foreach(string facebookID in listFacebookID)
		{
			if(!m_listInvitedFriend.Contains(facebookID))
			{
				listTemp.Add(facebookID);
				m_listInvitedFriend.Add(facebookID);
				if(increaseCount)
				{
					++m_inviteFriendCount;
				}
			}
			else
			{
				listOverlapFacebookID.Add(facebookID);
			}
		}
		SelroTo.Instance.NotifyFacebookInviteFriends(listTemp);
		AnalyticsManager.Instance.InviteFriend(listTemp.Count);
	}
	
	public void ADFree()
	{
		// Also switches ads off for the current session, as Login does when the server reports
		// ad-free.
		m_isADFree = true;
		AdManager.IsActivated = false;
	}

	public void OnSingleJumpHurdleCount()
	{
		// Stores the Complete step value rather than counting, and persists it.
		m_SingleJumpHurdleCount = (int)CommonDefine.SpecialMissionStep.Complete;
		PlayerPrefs.SetInt("SingleJumpHurdle",m_SingleJumpHurdleCount);
	}
	
	void Save()
	{
		// The UID is encrypted with the key from GekUIDKey and base64-encoded so it can be stored
		// as a PlayerPrefs string.
		byte[] textMemory = Utility.EncryptTextToMemory(m_uid, GekUIDKey());
		string encryptedText = Convert.ToBase64String(textMemory);
		PlayerPrefs.SetString(playepref_account, encryptedText);
	}

	void Load()
	{
		// An empty or missing entry leaves UID empty; the tutorial counters default to 0 when
		// absent.
		string encryptedText = PlayerPrefs.GetString(playepref_account);
		if(!string.IsNullOrEmpty(encryptedText))
		{
			m_uid = Utility.DecryptTextFromMemory(Convert.FromBase64String(encryptedText), GekUIDKey());
		}
		else
		{
			m_uid = string.Empty;
		}

		m_tutorialPlayCount = PlayerPrefs.GetInt(playepref_tutorialplaycount);
		m_singleTutorialPlayCount = PlayerPrefs.GetInt(playepref_singletutorialplaycount);
	}

	byte[] GekUIDKey()
	{
		// Uses the saved key first, then the device identifier, then a fixed fallback when the
		// result is empty or shorter than 8 characters. The key is always written back, so Save
		// and Load keep using the same key even if the device identifier later changes.
		string key = PlayerPrefs.GetString(playepref_accountkey);
		if(string.IsNullOrEmpty(key))
		{
			key = SystemInfo.deviceUniqueIdentifier;
		}
		
		if(string.IsNullOrEmpty(key) || key.Length < 8)
		{
			key = "abcdefgh";
		}
		
		PlayerPrefs.SetString(playepref_accountkey, key);
		return Utility.ToByteArray(key);
	}
	
	public void SetProfileTexture(Texture2D tex)
	{
		// A null texture is replaced by the default profile texture, so ProfileTexture stays
		// non-null whenever that default is.
		if(tex == null)
		{
			tex = AccountInfoManager.Instance.GetDefaultProfileTexture();
		}
		m_profileTexture = tex;
	}
	
	
	public void SetDefaultPID()
	{
		m_pid = 0;
	}
	
	void GetUserProfileTextureCallback(bool success, Texture2D tex)
	{
		// The success flag is not checked; a null texture on failure falls back to the default,
		// and loading is marked complete either way.
		SetProfileTexture(tex);
		m_isFacebookProfileLoadComplete = true;
	}
	
	void SwitchAccountCallback(bool isSuccess, int errorCode, string responseData)
	{
		if(isSuccess)
		{
			// The response must be a JSON object with a UID key; FacebookLogin then compares that
			// UID with the stored one. Failed requests are ignored.
			var dic = (Dictionary<string, object>)Json.Deserialize(responseData);
			string uid = Convert.ToString(dic["UID"]);
			FacebookLogin(true, uid, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName);
		}
	}
	
	public bool IsLoggedIn
	{
		get
		{
			return m_isLoggedIn;
		}
	}

	public bool IsNewUser
	{
		get
		{
			return m_isNewUser;
		}
	}
	
	public bool IsOfflineMode
	{
		get
		{
			return m_isOfflineMode;
		}
	}

	public bool IsFacebookAccount
	{
		get
		{
			return m_isFacebookAccount;
		}
	}
	
	public bool IsFacebookProfileLoadComplete
	{
		get
		{
			return m_isFacebookProfileLoadComplete;
		}
	}
	
	public string UID
	{
		get
		{
			return m_uid;
		}
	}

	public int Token
	{
		get
		{
			return m_token;
		}
	}

	public int PID
	{
		get
		{
			return m_pid;
		}
	}

	public bool IsFacebookLogin
	{
		get
		{
			// Derived from a non-empty Facebook ID, which FacebookLogin sets and Logout clears,
			// independent of the IsFacebookAccount flag.
			return !string.IsNullOrEmpty(m_facebookID);
		}
	}
	
	public string FacebookID
	{
		get
		{
			return m_facebookID;
		}
	}
	
	public string Name
	{
		get
		{
			return m_name;
		}
	}

	public Texture2D ProfileTexture
	{
		get
		{
			return m_profileTexture;
		}
	}

	public string CountryCode
	{
		get
		{
			return m_countryCode;
		}
	}
	
	public int Level
	{
		get
		{
			return m_level;
		}
	}
	
	public int Exp
	{
		get
		{
			return m_exp;
		}
	}
	
	public int MaxExp
	{
		get
		{
			// Looks up the experience cap for the current level from AccountInfoManager.
			return AccountInfoManager.Instance.GetLevelMaxExp(Level);
		}
	}
	
	public long Cash
	{
		get
		{
			return m_cash;
		}
	}
	
	public long Chip
	{
		get
		{
			return m_chip;
		}
	}

	public int Diamond
	{
		get
		{
			return m_diamond;
		}
	}

	public int Stamina
	{
		get
		{
			return m_iStamina;
		}
	}
	
	public int Ticket
	{
		get
		{
			return m_ticket;
		}
	}

	public long LoginCash
	{
		get
		{
			return m_loginCash;
		}
	}
	
	public long LoginChip
	{
		get
		{
			return m_loginChip;
		}
	}
	
	public int LoginTicket
	{
		get
		{
			return m_loginTicket;
		}
	}
	
	public int LadderPoint
	{
		get
		{
			return m_ladderPoint;
		}
	}
	
	public bool IsNationalPlayer
	{
		get
		{
			return m_isNationalPlayer;
		}
	}
	
	public bool CanPlayFreeSlotMachine
	{
		get
		{
			return m_canPlayFreeSlotMachine;
		}
		set
		{
			m_canPlayFreeSlotMachine = value;
		}
	}
	
	public bool IsOpenedSlotMachine
	{
		get
		{
			return m_isOpenedSlotMachine;
		}
	}
	
	public bool IsInCollectTime
	{
		get
		{
			// True once the deadline has been reached, including the initial deadline of 0.
			return m_nextCollectTime <= TimeHelper.realtimeSinceStartup;
		}
	}
	
	public float RemainCollectTime
	{
		get
		{
			return Mathf.Max(0f, m_nextCollectTime - TimeHelper.realtimeSinceStartup);
		}
	}

	public float RemainStaminaChargeTime
	{
		get
		{
			return Mathf.Max(0f, m_nextStaminaChargeTime - TimeHelper.realtimeSinceStartup);
		}
	}

	public int MinigamePlayPossibleCount
	{
		get
		{
			// Example: 25 tickets with a minimum of 10 gives 2 plays, and an available free play
			// makes 3.
			int count = m_ticket / SlotMachineInfoManager.Instance.MinTicket;
			if(CanPlayFreeSlotMachine)
			{
				++count;
			}
			return count;
		}
	}
	
	public int MinigameRoulettePossibleCount
	{
		get
		{
			// Integer division: cash 250 with NeedCash 100 gives 2.
			return (int)m_cash / RouletteInfoManager.Instance.NeedCash;
		}
	}

	public int MinigameHighLowPossibleCount
	{
		get
		{
			// Counts affordable plays at the Chips1 entry fee, rounded down like the roulette
			// count.
			return (int)m_chip / HighLowManager.Instance.GetentryFee(CommonDefine.HiLoChipsType.Chips1);
		}
	}

	public int GamePlayCount
	{
		get
		{
			return m_gamePlayCount;
		}
	}

	public int ConnectCount
	{
		get
		{
			return m_nConnectCount;
		}
	}

	public bool IsNewInstaller
	{
		get
		{
			return m_bIsNewInstaller;
		}
	}

	public int AllGamePlayCount
	{
		get
		{
			return m_AllGamePlayCount;
		}
	}

	public int SingleJumpHurdleCount
	{
		get
		{
			return m_SingleJumpHurdleCount;
		}
	}

	public int InterstitialsAdCount
	{
		get
		{
			return m_InterstitialsAdCount;
		}
	}

	public int DailyUrgentMessageDay
	{
		get
		{
			return m_DailyUrgentMessage;
		}
	}

	public bool IsDailyUrgentMessage
	{
		get
		{
			return m_bIsDailyUrgentMessage;
		}
	}

	public int TutorialPlayCount
	{
		get
		{
			return m_tutorialPlayCount;
		}
	}

	public int SingleTutorialPlayCount
	{
		get
		{
			return m_singleTutorialPlayCount;
		}
	}

    public int DailyInviteCnt
    {
        get { return m_nDailyInviteCnt; }
        set { m_nDailyInviteCnt = value; }
    }

	public int InviteFriendCount
	{
		get
		{
			return m_inviteFriendCount;
		}
	}

	public List<string> InvitedFriendList
	{
		get
		{
			return m_listInvitedFriend;
		}
	}
	
	public bool IsADFree
	{
		get
		{
			return m_isADFree;
		}
	}

	public int SendFrameDelayTime
	{
		get
		{
			return m_sendFrameDelayTime;
		}
	}

	public TimeSpan LifeTime {
		get {
			// Measured against local time, so registerTime is expected in local time.
			return DateTime.Now - m_registerTime;
		}
	}

	public DateTime RegisterTime {
		get {
			return m_registerTime;
		}
	}

	public int GMT {
		get {
			return m_GMT;
		}
		set {
			m_GMT = value;
		}
	}

	public DateTime RemainFreeSlotMachineTime {
		get {
			return m_RemainFreeSlotMachineTime;
		}
		set {
			m_RemainFreeSlotMachineTime = value;
		}
	}

	public bool IsSelectiveUpdate
	{
		get
		{
			return m_bIsSelectiveUpdate;
		}
		set
		{
			m_bIsSelectiveUpdate = value;		
		}
	}
}

/// <summary>
/// Describes one reward entry: its type, what it costs and the cost amount, the item given and a
/// maximum count.
/// </summary>
public class AccountRewardInfo
{
	public CommonDefine.RewardType rewardType;
	public CommonDefine.RewardCostType rewardCostType;
	public int rewardCost;
	public int rewardItemId;
	public int rewardMaxCount;
	
	public AccountRewardInfo(CommonDefine.RewardType _rewardType, CommonDefine.RewardCostType _rewardCostType, int _rewardCost, int _rewardItemId, int _rewardMaxCount)
	{
		rewardType = _rewardType;
		rewardCostType = _rewardCostType;
		rewardCost = _rewardCost;
		rewardItemId = _rewardItemId;
		rewardMaxCount = _rewardMaxCount;
	}
}

/// <summary>
/// A reward entry tied to a cycle and an order within it, with cost and item fields like
/// AccountRewardInfo plus an ID.
/// </summary>
public class AccountPeriodicRewardInfo
{
	public CommonDefine.PeriodicRewardType rewardType;
	public int rewardCycle;
	public int rewardOrder;
	public CommonDefine.RewardCostType rewardCostType;
	public int rewardCost;
	public int rewardItemId;
	public int nID;
	
	public AccountPeriodicRewardInfo(int id, CommonDefine.PeriodicRewardType _rewardType, int _rewardCycle, int _rewardOrder, CommonDefine.RewardCostType _rewardCostType, int _rewardCost, int _rewardItemId)
	{
		nID = id;
		rewardType = _rewardType;
		rewardCycle = _rewardCycle;
		rewardOrder = _rewardOrder;
		rewardCostType = _rewardCostType;
		rewardCost = _rewardCost;
		rewardItemId = _rewardItemId;
	}
}

/// <summary>
/// One gift box entry: gift type, item, reward value and message text.
/// </summary>
public class AccountGiftBoxInfo
{
	public CommonDefine.GiftType giftType;
	public int itemId;
	public long rewardValue;
	public string message;
	
	public AccountGiftBoxInfo(CommonDefine.GiftType _giftType, int _itemId, long _rewardValue, string _message)
	{
		giftType = _giftType;
		itemId = _itemId;
		rewardValue = _rewardValue;
		message = _message;
	}
}
