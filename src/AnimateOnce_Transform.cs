/*
 * Raises the local position by 0.2 units per second on every frame, with no end.
 */
using UnityEngine;

public class AnimateOnce_Transform : AnimateEffect {

    public Transform myT;

    private void Awake() {
        myT = transform;
    }

    private void Update() {
        myT.localPosition += new Vector3(0, Time.deltaTime * 0.2f, 0);
    }
}
