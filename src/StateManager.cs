using UnityEngine.SceneManagement;

/// <summary>
/// Moves the game between its scenes.
/// </summary>
public class StateManager : UnityEngine.MonoBehaviour {
	public static void ChangeScene(string sceneName) {
		SceneManager.LoadScene(sceneName);
	}
}
