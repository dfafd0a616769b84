using System;

/// <summary>
/// One friend as the game server lists it (SelroTo.OnSendFriendsInfo), with the name shown for it
/// and the online state the server's notifications keep up to date. isAccept is false while the
/// friend's request waits for an answer.
/// </summary>
public class FriendInfo
{
	public string uid;
	public int pid;
	public CommonDefine.FriendType friendType;
	public string facebookId;
	public string countryCode;
	public bool isAccept;
	public bool isBlocked;
	public DateTime lastLoginTime;

	public bool isFacebookLogin;
	public string name;
	public bool isUpdatedName;
	public bool isOnline;

	public FriendInfo(string _uid, int _pid, CommonDefine.FriendType _friendType, string _facebookId, string _countryCode, bool _isAccept, bool _isBlocked, DateTime _lastLoginTime)
	{
		uid = _uid;
		pid = _pid;
		friendType = _friendType;
		facebookId = _facebookId;
		countryCode = _countryCode;
		isAccept = _isAccept;
		isBlocked = _isBlocked;
		lastLoginTime = _lastLoginTime;

		isFacebookLogin = !string.IsNullOrEmpty(_facebookId);
		name = _uid;
		isUpdatedName = false;
		isOnline = false;
	}
}
