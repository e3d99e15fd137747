using UnityEngine;

/// <summary>
/// The other half of Animate_Transform: the keyed local positions, maxCounter plus one of them.
/// </summary>
public partial class Animate_Transform {
    public Vector3[] c1ArrayInFloats;
}
