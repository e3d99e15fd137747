using UnityEngine;
using System;
using System.Collections.Generic;

public class TencentPlatformAPI : MonoBehaviour {
	static TencentPlatformAPI _instance = null;
	private static readonly string QQ_PROFILE_URL = "https://graph.qq.com/user/get_user_info";
	private static readonly string QQ_FRIENDS_URL = "https://graph.qq.com/relation/get_friend_list";
	private static readonly string QQ_GAME_CENTER_URL = "https://openmobile.qq.com/v3/user/get_simple_userinfo";

	private static readonly string WX_PROFILE_URL = "https://api.weixin.qq.com/sns/userinfo";
	private static readonly string WX_FRIENDS_URL = "https://api.weixin.qq.com/cgi-bin/friends/get_friend_list";
	private static readonly string WX_GAME_CENTER_URL = "https://api.weixin.qq.com/cgi-bin/wxagame/wxagame_getfriendsscore";

	public static void GetTencentProfile(Action<TencentProfile> CallBackAction)
	{
		
	}

	public static void GetTencentFriendsProfile(Action<List<TencentProfile>> CallBackAction)
	{
		// Always returns an empty list straight away, so callers get no friends but their callback
		// still runs.
		CallBackAction(new List<TencentProfile>());
	}
		
	public static void GameCenterReportScore(GameCenter.LeaderBoard leaderBoard, long score)
	{
			
	}

	private static void HandleResponse(string respondJson)
	{
		// The parsed result is discarded. LitJson throws on malformed JSON.
		TencentPlatformJSON.TencentQQProfileInfo result = LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentQQProfileInfo>(respondJson);
	}
}
/// <summary>
/// Empty-string defaults keep fields non-null when the profile is only partly filled.
/// </summary>
public class TencentProfile
{
	public string openId = string.Empty;
	public string nickName = string.Empty;
	public string profileUrl = string.Empty;
}
