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
}
