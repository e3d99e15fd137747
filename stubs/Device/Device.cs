// Stand-in for the device's native side (the iOS/Android plugins behind Native/): device facts from settings.
using System;

public static class Device {
	/// <summary>Settings: what this device answers.</summary>
	public static bool isLowEndDevice = Environment.GetEnvironmentVariable("DEVICE_LOW_END") == "1";
}
