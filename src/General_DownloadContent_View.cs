/*
 * Runs the download check while the view is on screen. On exit it unhooks the loading indicator
 * and, for a mandatory update, shows a notice that sends the player to the app store and the game
 * start scene.
 */
using UnityEngine;

public class General_DownloadContent_View : View
{
	public override void OnEnterDidFinish ()
	{
		DownloadManager.instance.OnLoadFinished += LoadingIndicatorView.Show;
		DownloadManager.instance.Check();
	}
	
	public override void OnExitDidFinish ()
	{
		DownloadManager.instance.OnLoadFinished -= LoadingIndicatorView.Show;

		if (DownloadManager.isMandatory)
		{
			General_InAppClosingNotice_View.ShowBundleUpdateDownload(() =>
				{
					DownloadManager.instance.GotoAppStore();
					StateManager.ChangeScene(SceneName.General_GameStart);
				});
		}
	}
}
