using UnityEngine;
using System.Collections;

/// The other half of Core: the instance, the delayed calls and the helpers the views call.
public partial class Core {
	public static Core instance {
		get { return _instance; }
	}

	public static IEnumerator Delay(float delay, System.Action onComplete) {
		yield return new WaitForSeconds(delay);
		onComplete();
	}

	/// Gives the view changes a frame to settle before the game play is entered.
	public static IEnumerator PreGamePlay(System.Action onReady) {
		yield return null;
		onReady();
	}

	public static GameObject GetUIRootGO() {
		_isReady = true;
		return instance.gameObject;
	}

	/// How many units recharge in the span, one per costMolecule seconds, at most the limit.
	public static int GetRechargableAmount(int costMolecule, float spanToTime, int limit, int resourceId) {
		if (costMolecule <= 0 || spanToTime <= 0)
			return 0;
		return Mathf.Min((int)(spanToTime / costMolecule), limit);
	}

	public static void ShowMessageFromStory(System.Action onComplete) {
		ViewController.SwitchView(ViewIndex.MESSAGE_VIEW, onComplete);
	}
}
