using UnityEngine;

/// <summary>
/// The dungeon around the battle: its treasure rooms (findOfferModeMB).
/// </summary>
public class GameControllerWorld : MonoBehaviour
{
	public FindOfferModeMB findOfferModeMB;
}
