using UnityEngine;

/// <summary>
/// The combo text's power-up effect.
/// </summary>
public class ComboPowerUpAnimation : MonoBehaviour
{
}
