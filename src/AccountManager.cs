using System;
using System.Collections.Generic;
using UnityEngine;

/// The account this device signs in with: its social type (QQ, WeChat or email), the social
/// account's id and name, and the game's uid, kept in the player's prefs.
public static class AccountManager
{
	public const string SOCIAL_UID_KEY = "social_uid";
	public const string SOCIAL_NAME_KEY = "social_name";
	public const string SOCIAL_TYPE_KEY = "social_type";
	public const string EMAIL_SOCIAL_TYPE = "email";
	const string UID_KEY = "uid";
	const string EMAIL_PASSWORD_KEY = "email_password";

	public static int GetUid()
	{
		return PlayerPrefs.GetInt(UID_KEY, 0);
	}

	/// The social type of the saved account; empty when the device has none.
	public static string GetSocialType()
	{
		return PlayerPrefs.GetString(SOCIAL_TYPE_KEY, "");
	}

	public static string GetEmailAccountUsername()
	{
		return PlayerPrefs.GetString(SOCIAL_NAME_KEY, "");
	}

	public static string GetEmailAccountSocialType()
	{
		return EMAIL_SOCIAL_TYPE;
	}

	/// Keeps the account the player signed in with.
	public static void SaveAccount(int uid, string socialType, string socialUid)
	{
		PlayerPrefs.SetInt(UID_KEY, uid);
		PlayerPrefs.SetString(SOCIAL_TYPE_KEY, socialType);
		PlayerPrefs.SetString(SOCIAL_UID_KEY, socialUid);
		PlayerPrefs.Save();
	}

	/// Registers the email account with the sign-in service and keeps it as this device's.
	public static void AddNewEmailAccount(string email, string password, Action onSuccess, Action onFail)
	{
		if (!SignInService.RegisterEmail(email, password))
		{
			onFail();
			return;
		}
		PlayerPrefs.SetString(SOCIAL_NAME_KEY, email);
		PlayerPrefs.SetString(EMAIL_PASSWORD_KEY, password);
		PlayerPrefs.Save();
		onSuccess();
	}

	/// Signs the saved email account in: the social type and the account's open id and token.
	public static void LoginEmailAccount(Action<string, Dictionary<string, string>> onSuccess, Action onFail)
	{
		Dictionary<string, string> param = SignInService.LoginEmail(GetEmailAccountUsername(), PlayerPrefs.GetString(EMAIL_PASSWORD_KEY, ""));
		if (param == null)
			onFail();
		else
			onSuccess(EMAIL_SOCIAL_TYPE, param);
	}
}
