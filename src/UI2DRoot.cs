using UnityEngine;

/// <summary>
/// The root object of the 2D UI; the one in the scene registers itself as instance.
/// </summary>
public class UI2DRoot : MonoBehaviour
{
	public static UI2DRoot instance;

	void Awake()
	{
		instance = this;
	}
}
