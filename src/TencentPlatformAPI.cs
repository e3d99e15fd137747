/*
 * Fetches the signed-in player's profile and friend list from QQ or WeChat, using the open id and
 * access token held by TencentManager. The endpoint and the JSON shape both depend on the login
 * type: WeChat logins use the WeChat endpoints, and every other type, including NONE and QQHALL,
 * uses the QQ ones. Each answer is parsed with LitJson into a TencentPlatformJSON class, mapped
 * into TencentProfile objects and handed to the callback.
 */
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

	// The signed-in player's profile on the platform of the login.
	public static void GetTencentProfile(Action<TencentProfile> CallBackAction)
	{
		// Decided once before the request so the parser matches the endpoint even if the login
		// type changes before the answer arrives.
		bool weChat = TencentManager.loginType == TencentManager.TC_LoginType.WeChat;
		SignInService.Request(weChat ? WX_PROFILE_URL : QQ_PROFILE_URL, AccountFields(), respondJson => {
			TencentProfile profile = new TencentProfile();
			profile.openId = TencentManager.TC_OpenID;
			if (weChat)
			{
				TencentPlatformJSON.TencentWXProfileInfo info = LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentWXProfileInfo>(respondJson);
				// WeChat returns the profile as the first entry of a list, while QQ returns it as
				// top-level fields and offers the larger picture100.
				profile.nickName = info.lists[0].nickName;
				profile.profileUrl = info.lists[0].picture;
			}
			else
			{
				TencentPlatformJSON.TencentQQProfileInfo info = LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentQQProfileInfo>(respondJson);
				profile.nickName = info.nickName;
				profile.profileUrl = info.picture100;
			}
			CallBackAction(profile);
		});
	}

	// The profiles of the signed-in player's friends on the platform of the login.
	public static void GetTencentFriendsProfile(Action<List<TencentProfile>> CallBackAction)
	{
		bool weChat = TencentManager.loginType == TencentManager.TC_LoginType.WeChat;
		SignInService.Request(weChat ? WX_FRIENDS_URL : QQ_FRIENDS_URL, AccountFields(), respondJson => {
			List<TencentProfile> profiles = new List<TencentProfile>();
			if (weChat)
			{
				foreach (TencentPlatformJSON.TencentWXFriendProfileInfo.getLists friend in LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentWXFriendProfileInfo>(respondJson).lists)
					profiles.Add(new TencentProfile { openId = friend.openid, nickName = friend.nickName, profileUrl = friend.picture });
			}
			else
			{
				// QQ friends carry their picture in figureurl_qq.
				foreach (TencentPlatformJSON.TencentQQFriendProfileInfo.getLists friend in LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentQQFriendProfileInfo>(respondJson).lists)
					profiles.Add(new TencentProfile { openId = friend.openid, nickName = friend.nickName, profileUrl = friend.figureurl_qq });
			}
			CallBackAction(profiles);
		});
	}

	static Dictionary<string, string> AccountFields()
	{
		// Read at call time, so a request made before login carries empty credentials.
		return new Dictionary<string, string> { { "openid", TencentManager.TC_OpenID }, { "access_token", TencentManager.TC_AccessToken } };
	}
		
	public static void GameCenterReportScore(GameCenter.LeaderBoard leaderBoard, long score)
	{
			
	}

	private static void HandleResponse(string respondJson)
	{
		LitJson.JsonMapper.ToObject<TencentPlatformJSON.TencentQQProfileInfo>(respondJson);
	}
}
public class TencentProfile
{
	/// <summary>
	/// Fields start as empty strings until the parsers assign them.
	/// </summary>
	public string openId = string.Empty;
	public string nickName = string.Empty;
	public string profileUrl = string.Empty;
}
