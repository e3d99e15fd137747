using UnityEngine.SceneManagement;

/// <summary>
/// Moves the game between its scenes.
/// </summary>
public class StateManager : UnityEngine.MonoBehaviour {
	public static void ChangeScene(string sceneName) {
		SceneManager.LoadScene(sceneName);
	}

	/// <summary>
	/// Which of the screen's layouts (0 to 3) the guides point in.
	/// </summary>
	public int seed;

	public int GetSeed() {
		return seed;
	}

	/// <summary>
	/// To a menu scene, a view of the Core scene here, with its data; the loading indicator, if
	/// shown, goes once the view is on screen.
	/// </summary>
	public static void ChangeScene(string sceneName, View.ViewData data) {
		ViewController.SwitchView((ViewIndex)System.Enum.Parse(typeof(ViewIndex), sceneName), LoadingIndicatorView.Hide);
		ViewController.instance.nextView.Setup(data);
	}

	/// <summary>
	/// To a menu scene that nothing goes back from: the views opened before it are forgotten.
	/// </summary>
	public static void SceneRebuildOneStack(string sceneName, View.ViewData data) {
		ChangeScene(sceneName, data);
		var stack = OverlayStackManager.instance.getStack();
		while (stack.Count > 0)
			stack.Pop();
	}
}
