/*
 * Describes the JSON answers of the QQ and WeChat profile and friend requests, for LitJson to fill
 * by field name. Each answer has a ret code and a msg beside its data. Profiles and friends come
 * in a getLists array, except the QQ profile, which has flat fields.
 */
using UnityEngine;

public class TencentPlatformJSON {
	/// <summary>
	/// Field names must match the JSON keys exactly, since LitJson maps by name.
	/// </summary>
	public class TencentQQProfileInfo
	{
		public int ret;
		public string msg;

		public string nickName;
		public string gender;
		public string picture40;
		public string picture100;
		
		public int yellow_vip;
		public int yellow_vip_level;
		public int yellow_year_vip;
	}

	public class TencentWXProfileInfo
	{
		public int ret;
		public string msg;
		public string [] privilege;
		public getLists [] lists;

		public class getLists{
			public string nickName;
			public int sex;
			public string picture;
			public string provice;
			public string city;
			public string openid;
		}

	}

	public class TencentQQFriendProfileInfo
	{
		public int ret;
		public string msg;
		public getLists [] lists;
		public class getLists {
			public string openid;
			public string nickName;
			public string gender;
			public string figureurl_qq;
		}
	}

	public class TencentWXFriendProfileInfo
	{
		public int ret;
		
		public string msg;
		public string [] privilege;
		public getLists [] lists;
		public class getLists{
			public string nickName;
			public int sex;
			public string picture;
			public string provice;
			public string city;
			public string openid;
		}
		
	}



}
