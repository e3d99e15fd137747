using UnityEngine;

/// <summary>
/// Spins about its local z axis at 2 radians a second.
/// </summary>
public class AnimateOnce_Rotation : AnimateEffect {

    public Transform myT;

    private void Awake() {
        myT = transform;
    }

    private void Update() {
        // An even turn on the local rotation, whatever the parent's.
        myT.localRotation *= Quaternion.AngleAxis(2 * Mathf.Rad2Deg * Time.deltaTime, Vector3.forward);
    }
}
