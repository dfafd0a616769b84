using System.Collections.Generic;

/// <summary>
/// The player's friend list as the game server sends it, kept up to date by the server's friend
/// notifications through SelroTo, plus the friends seen on each stage and the players this session
/// has already asked to be friends.
/// </summary>
public class FriendManager
{
	static FriendManager s_instance = null;

	List<FriendInfo> m_listFriendInfo = new List<FriendInfo>();
	List<int> m_listInvitedPID = new List<int>();
	Dictionary<int, List<string>> m_dictStageFriends = new Dictionary<int, List<string>>();

	public static FriendManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new FriendManager();
			}
			return s_instance;
		}
	}

	public List<FriendInfo> FriendInfos
	{
		get
		{
			return m_listFriendInfo;
		}
	}

	/// <summary>
	/// Set when the server's friend list has arrived after UpdateFriendInfo; callers may clear it
	/// to wait for the next one.
	/// </summary>
	public bool IsUpdateFriendComplete { get; set; }

	/// <summary>
	/// Asks the game server for the friend list, telling it which social-network friends play the
	/// game; the answer comes back as SendFriendsInfo and ends in UpdateFriendComplete.
	/// </summary>
	public void UpdateFriendInfo()
	{
		IsUpdateFriendComplete = false;

		List<string> listFacebookFriends = new List<string>();
		foreach (FacebookFriend friend in FacebookManager.Instance.AppFriendList)
		{
			listFacebookFriends.Add(friend.facebookId);
		}

		SelroTo.Instance.RequestFriendsInfo(listFacebookFriends);
	}

	public void UpdateFriendComplete()
	{
		IsUpdateFriendComplete = true;
	}

	public void ClearFriend()
	{
		m_listFriendInfo.Clear();
	}

	/// <summary>
	/// A social-network friend takes the name the social network gives it; any other friend is
	/// shown by uid.
	/// </summary>
	public void AddFriend(string uid, int pid, CommonDefine.FriendType friendType, string facebookId, string countryCode, bool isAccept, bool isBlocked, System.DateTime lastLoginTime)
	{
		FriendInfo info = new FriendInfo(uid, pid, friendType, facebookId, countryCode, isAccept, isBlocked, lastLoginTime);

		if (info.isFacebookLogin)
		{
			FacebookFriend facebookFriend = FacebookManager.Instance.GetAppFriendInfo(facebookId);
			if (facebookFriend != null && !string.IsNullOrEmpty(facebookFriend.name))
			{
				info.name = facebookFriend.name;
			}
		}
		info.isUpdatedName = true;

		m_listFriendInfo.Add(info);
	}

	public FriendInfo GetFriendInfo(string uid)
	{
		return m_listFriendInfo.Find(info => info.uid == uid);
	}

	public bool IsFriend(int pid)
	{
		return m_listFriendInfo.Exists(info => info.pid == pid);
	}

	/// <summary>
	/// Remembers a player asked to be a friend, so the add-friend buttons stay hidden for them.
	/// </summary>
	public void InvitedFriend(int pid)
	{
		if (!m_listInvitedPID.Contains(pid))
		{
			m_listInvitedPID.Add(pid);
		}
	}

	public bool IsInvited(int pid)
	{
		return m_listInvitedPID.Contains(pid);
	}

	public void AcceptInviteFriend(string uid)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info != null)
		{
			info.isAccept = true;
		}
	}

	public void RefuseInviteFriend(string uid)
	{
		m_listFriendInfo.RemoveAll(info => info.uid == uid);
	}

	public void BlockFriend(string uid)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info != null)
		{
			info.isBlocked = true;
		}
	}

	public void UnBlockFriend(string uid)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info != null)
		{
			info.isBlocked = false;
		}
	}

	public void ChangeFriendOnlineState(string uid, bool isOnline)
	{
		ChangeFriendOnlineState(uid, isOnline, false);
	}

	/// <summary>
	/// isRefresh rebuilds the open friend screen, whose slots are ordered by online state.
	/// </summary>
	public void ChangeFriendOnlineState(string uid, bool isOnline, bool isRefresh)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info == null)
		{
			return;
		}
		info.isOnline = isOnline;

		if (isRefresh && PlayWithFriendsUI.Instance != null && PlayWithFriendsUI.Instance.IsOpen)
		{
			PlayWithFriendsUI.Instance.RecreateFriendListSlot();
		}
	}

	/// <summary>
	/// Accepted friends that are online.
	/// </summary>
	public int GetOnlineFriendCount()
	{
		return m_listFriendInfo.FindAll(info => info.isAccept && info.isOnline).Count;
	}

	public void ClearStageFriends()
	{
		m_dictStageFriends.Clear();
	}

	public void AddStageFriend(int stageID, string uid)
	{
		List<string> list = null;
		if (m_dictStageFriends.TryGetValue(stageID, out list) == false)
		{
			list = new List<string>();
			m_dictStageFriends.Add(stageID, list);
		}
		list.Add(uid);
	}

	/// <summary>
	/// The uids of the friends on the stage; empty when there are none.
	/// </summary>
	public List<string> GetStageUser(int stageID)
	{
		List<string> list = null;
		if (m_dictStageFriends.TryGetValue(stageID, out list) == false)
		{
			list = new List<string>();
		}
		return list;
	}
}
