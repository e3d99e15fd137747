/// <summary>
/// The platform's own background downloader. On this platform the patcher downloads through
/// managedDownloader, which runs each download on the thread that asks for it, so this one holds
/// no queue and has nothing to cancel.
/// </summary>
public static class NativeBundleDownloader {
	public static void Cancel() {
	}
}
