using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's friends on the sign-in platform (QQ or WeChat), as the platform last told.
/// </summary>
public class PlatformFriendDataManager
{
	public static readonly PlatformFriendDataManager instance = new PlatformFriendDataManager();

	List<TencentProfile> _platformFriends = new List<TencentProfile>();

	public List<TencentProfile> GetPlatformFriend
	{
		get { return _platformFriends; }
		set { _platformFriends = value; }
	}

	public void PrintData()
	{
		foreach (TencentProfile profile in _platformFriends)
			Debug.Log("platform friend " + profile.openId + " " + profile.nickName);
	}
}
