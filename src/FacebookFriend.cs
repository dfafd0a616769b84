/*
 * Holds friend entries as plain value holders: known friends by ID and name, and invitable friends
 * with an invite token and picture details.
 */
using UnityEngine;

public class FacebookFriend
{
	public string facebookId;
	public string name;
	
	public FacebookFriend(string _facebookId, string _name)
	{
		this.facebookId = _facebookId;
		this.name = _name;
	}
}

public class FacebookInvitableFriend
{
	public string inviteToken;
	public string name;
	public bool isDefaultPicture;
	public string pictureUrl;
	
	/// <summary>
	/// Arguments are stored as given, with no checks for null or empty values.
	/// </summary>
	public FacebookInvitableFriend(string _inviteToken, string _name, bool _isDefaultPicture, string _pictureUrl)
	{
		inviteToken = _inviteToken;
		name = _name;
		pictureUrl = _pictureUrl;
		isDefaultPicture = _isDefaultPicture;
	}
}
