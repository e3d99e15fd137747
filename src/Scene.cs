using UnityEngine;

/*
 * Scene is used for non-game stuff. I.e. lobby, pre-loading.
 */
public class Scene : MonoBehaviour {

	/// <summary>
	/// Awake does nothing; the scene object has no setup of its own.
	/// </summary>
	void Awake() {
	}
}
