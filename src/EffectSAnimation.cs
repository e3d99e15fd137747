using UnityEngine;

/// <summary>
/// The shape of an element effect, drawn by its renderer, whose material takes the effect's times.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class EffectSAnimation : MonoBehaviour
{
}
