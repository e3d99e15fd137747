/// <summary>
/// Facts about the app: the OS of the device it runs on.
/// </summary>
public static class AppInfo
{
	public static SYLALIAPlayer.DeviceOS OS
	{
		get { return SYLALIAPlayer.deviceOS; }
	}
}
