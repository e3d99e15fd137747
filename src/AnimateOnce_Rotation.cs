using UnityEngine;

/// <summary>
/// Spins by raising the raw quaternion z component each frame.
/// </summary>
public class AnimateOnce_Rotation : AnimateEffect {

    public Transform myT;

    private void Awake() {
        myT = transform;
    }

    private void Update() {
        // Writes raw components without normalising, so the angle does not grow evenly.
        myT.localRotation = new Quaternion(
            myT.rotation.x,
            myT.rotation.y,
            myT.rotation.z + Time.deltaTime,
            myT.rotation.w);
    }
}
