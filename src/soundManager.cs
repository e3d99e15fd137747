using UnityEngine;

/// <summary>
/// Plays sound effects by name from Resources.
/// </summary>
public class soundManager : MonoBehaviour {
	static soundManager _instance;

	public static soundManager Instance {
		get {
			if (_instance == null) {
				_instance = new GameObject("soundManager").AddComponent<soundManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}

	/// <summary>
	/// Plays the clip Resources holds under name on AudioController's effects channel, with the
	/// player's sound settings; an unknown name plays nothing.
	/// </summary>
	public void sfxPlay(string name) {
		AudioClip clip = Resources.Load<AudioClip>(name);
		if (clip == null)
			return;

		AudioController.sfx.Play(clip);
	}
}
