/*
 * Adds the frame time to every scale axis on every frame, growing by 1 per second. When timeLeft
 * counts down to zero, it disables itself and calls end.
 */
using UnityEngine;

public class AnimateOnce_Scale : AnimateEffect {

    public float timeLeft;
    public Transform myT;

    public void Awake() {
        myT = transform;
    }

    private void Update() {
        timeLeft -= Time.deltaTime;
        myT.localScale = new Vector3(
            myT.localScale.x + Time.deltaTime,
            myT.localScale.y + Time.deltaTime,
            myT.localScale.z + Time.deltaTime);
        if (timeLeft <= 0) {
            enabled = false;
            end();
        }
    }
}
