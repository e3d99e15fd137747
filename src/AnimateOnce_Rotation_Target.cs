/*
 * Turns the object toward the main camera's rotation. timePassed grows by 0.3 per second and is
 * used as the lerp fraction from the current rotation, so the turn closes faster as it goes. After
 * about 3.3 s (1 / 0.3) it snaps exactly to the camera and calls end.
 */
using UnityEngine;

public class AnimateOnce_Rotation_Target : AnimateEffect {

    public Transform myT;

    public float timePassed;
    private void Awake() {
        myT = transform;
    }

    private void Update() {
        timePassed += Time.deltaTime*0.3f;
        if (timePassed >= 1) {
            myT.rotation = Camera.main.transform.rotation;
            end();
        }
        else {
            myT.rotation = Quaternion.Lerp(
                myT.rotation,
                Camera.main.transform.rotation,
                timePassed);
        }
    }
}
