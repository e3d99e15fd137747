using UnityEngine;

/// <summary>
/// The friend draw's card effect.
/// </summary>
public class DrawCardEffect2 : MonoBehaviour
{
}
