using UnityEngine;

/// <summary>
/// The other half of Animate_Scale: the keyed scales, nine of them (eight steps and the end of the
/// last).
/// </summary>
public partial class Animate_Scale {
    public Vector3[] Scales;
}
