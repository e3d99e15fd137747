/// <summary>
/// Facts about the app: the OS of the device it runs on, its support pages.
/// </summary>
public static class AppInfo
{
	public static SYLALIAPlayer.DeviceOS OS
	{
		get { return SYLALIAPlayer.deviceOS; }
	}

	/// <summary>
	/// The support page for the issue type, on the helpdesk site.
	/// </summary>
	public static string contactSiteByType(Email.Type type)
	{
		return Core.Config.helpdeskUrl + "?type=" + type;
	}
}
