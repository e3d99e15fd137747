using UnityEngine;

/// <summary>
/// The play scene's loop object: the skills that are not behaviours run their coroutines on it.
/// </summary>
public class MainLoop : MonoBehaviour
{
	public static MainLoop instance;

	void Awake()
	{
		instance = this;
	}
}
