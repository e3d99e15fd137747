using UnityEngine;

/// <summary>
/// A terrain the party walks through: it is built once, then moved on point by point.
/// </summary>
public abstract class MyTerrain : MonoBehaviour
{
	public abstract void Create();

	public abstract void MoveToNextPoint();
}
