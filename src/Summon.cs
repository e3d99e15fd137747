using UnityEngine;

/// <summary>
/// The marker over a summoned monster.
/// </summary>
public class Summon : MonoBehaviour
{
	public bool isEnabled;

	public void TakeDamage(int hp)
	{
	}
}
