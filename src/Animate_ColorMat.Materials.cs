using UnityEngine;

/// <summary>
/// The other half of Animate_ColorMat: the two reference materials whose colours it blends.
/// </summary>
public partial class Animate_ColorMat {
    public Material mat0;
    public Material mat255;
}
