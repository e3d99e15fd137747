using System;
using System.IO;
using System.Net;
using System.Text;
using ResourcesManager;

/// <summary>
/// Downloads in managed code, on the calling thread: fetches the url, writes it to path and
/// reports the error value, the request and the content as text.
/// </summary>
public static class managedDownloader {
	public static void HttpDownload(string url, string path, Action<BundleManager.BundleDownloader.Error, URLRequest, string> onDone) {
		var request = new URLRequest(url, path);
		byte[] data;
		try {
#pragma warning disable SYSLIB0014
			using (var response = WebRequest.Create(url).GetResponse())
#pragma warning restore SYSLIB0014
			using (var stream = response.GetResponseStream())
			using (var memory = new MemoryStream()) {
				stream.CopyTo(memory);
				data = memory.ToArray();
			}
		} catch (WebException) {
			onDone(BundleManager.BundleDownloader.Error.DOWNLOAD_ERROR, request, null);
			return;
		}

		try {
			// written beside and then moved in, so a reader of the old file never sees half of the new
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			string part = path + "." + Guid.NewGuid().ToString("N") + ".part";
			File.WriteAllBytes(part, data);
			File.Move(part, path, true);
		} catch (IOException) {
			onDone(BundleManager.BundleDownloader.Error.DISK_FULL, request, null);
			return;
		}

		onDone(BundleManager.BundleDownloader.Error.NONE, request, Encoding.UTF8.GetString(data));
	}
}
