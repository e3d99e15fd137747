using System;

/// <summary>
/// Notices that close the game's current session, such as an update the player must take.
/// </summary>
public class General_InAppClosingNotice_View : View {
	/// <summary>
	/// Tells that the new content needs the app updated; its one button runs onConfirm.
	/// </summary>
	public static void ShowBundleUpdateDownload(Action onConfirm) {
		var db = new DialogBuilder("Update", "New content needs the latest version of the app.");
		db.AddButton("Update", onConfirm);
		db.Show();
	}
}
