using System;
using UnityEngine;

/// <summary>
/// Checks for new content when the download view comes up: runs the patcher and tells its
/// listeners when that is done.
/// </summary>
public class DownloadManager {
	public static readonly DownloadManager instance = new DownloadManager();

	/// <summary>
	/// Set when the new content needs a newer app than this one.
	/// </summary>
	public static bool isMandatory;

	/// <summary>
	/// Where the app is updated (a setting).
	/// </summary>
	public static string appStoreUrl = "";

	public event Action OnLoadFinished;

	public void Check() {
		ResourcesManager.PatchManager.Start(() => {
			if (OnLoadFinished != null)
				OnLoadFinished();
		});
	}

	public void GotoAppStore() {
		Application.OpenURL(appStoreUrl);
	}
}
