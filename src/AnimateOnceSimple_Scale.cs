/*
 * Multiplies the scale by enlargeRate on every frame until timeLeft, counted down by frame time,
 * reaches zero. It then disables itself and runs end.
 */
using UnityEngine;

public class AnimateOnceSimple_Scale : AnimateEffect {

    public float timeLeft;
    public Transform myT;
    public float enlargeRate;

    public void Awake() {
        myT = transform;
    }

    private void Update() {
        timeLeft -= Time.deltaTime;
        // The factor is applied per frame, so total growth depends on the frame rate.
        myT.localScale *= enlargeRate;
        if (timeLeft <= 0) {
            enabled = false;
            end();
        }
    }
}
