using UnityEngine;

/// <summary>
/// A card's rank as the upgrade panel shows it.
/// </summary>
public class UIRank : MonoBehaviour {
}
