/*
 * Resets the private cached flag by reflection, so IsLowEndDevice reads Device again. Both are set
 * back afterwards for later tests.
 */
using System.Reflection;
using Xunit;

[Collection("engine")]
public class NativeTests {
	[Fact]
	public void SystemInformationAnswersThroughTheDevice() {
		typeof(Native.SystemInformation).GetField("_IsLowEndDeviceSaved", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Device.isLowEndDevice = true;

		Assert.True(Native.SystemInformation.IsLowEndDevice);

		Device.isLowEndDevice = false;
		typeof(Native.SystemInformation).GetField("_IsLowEndDeviceSaved", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}
}
