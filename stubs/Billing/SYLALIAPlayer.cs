// Stand-in for the maker's player SDK (SYLALIAPlayer): the device's OS, which picks the store the
// diamond menu buys through; iOS (the platform SDK here is the iOS one), or Android when the
// setting DEVICE_OS is "Android".
using System;

public static class SYLALIAPlayer {
	public enum DeviceOS { iOS, Android }

	public static DeviceOS deviceOS = Environment.GetEnvironmentVariable("DEVICE_OS") == "Android" ? DeviceOS.Android : DeviceOS.iOS;
}
