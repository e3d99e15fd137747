/*
 * Turns the object on every frame so its forward axis points at the main camera.
 */
using UnityEngine;

public class Animate_TransformTarget : AnimateEffect
{
    public Transform myT;

    private void Awake() {
        myT = transform;
    }

    private void Update()
    {
        myT.transform.LookAt(Camera.main.transform);
    }
}
