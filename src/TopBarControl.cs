using UnityEngine;

/// <summary>
/// The tower's top bar: the turns played (Turn) in the tower's battle (TowerLabyrinth).
/// </summary>
public class TopBarControl : MonoBehaviour
{
	public static TopBarControl instance;

	public int Turn;

	void Awake()
	{
		instance = this;
	}
}
