using UnityEngine;

/// <summary>
/// The other half of AnimateLetter_Scale: the object whose scale it drives.
/// </summary>
public partial class AnimateLetter_Scale {
    public GameObject EnableScriptS;
}
