using UnityEngine;

/// <summary>
/// The buttons over the board: EnableAllButton lets them all take taps again (their colliders on).
/// </summary>
public class PuzzleButtonController : MonoBehaviour
{
	public static PuzzleButtonController instance;

	void Awake()
	{
		instance = this;
	}

	public void EnableAllButton()
	{
		foreach (Collider collider in GetComponentsInChildren<Collider>())
			collider.enabled = true;
	}
}
