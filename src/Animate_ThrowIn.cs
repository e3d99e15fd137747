using UnityEngine;

/// <summary>
/// Grows and slides during firstPartTime, then just waits until timeLeft.
/// </summary>
public class Animate_ThrowIn : AnimateEffect {

    public Transform myT;

    public float timeLeft;
    public float scalePerSecond;
    public float verticalDistancePerSecond;
    public float horizontalDistancePerSecond;
    public float totalMovedDistance;
    public float firstPartTime;

    public float timePassed;

    private void Awake() {
        myT = transform;
    }

    private void Update() {
        timePassed += Time.deltaTime;
        if (timePassed <= firstPartTime) {
            // Rate divided by firstPartTime; with scalePerSecond 1 the object roughly reaches e
            // times its size over the phase.
            myT.localScale *= 1 + (scalePerSecond * Time.deltaTime / firstPartTime);
            // The vertical value moves X and the horizontal value moves Y.
            myT.localPosition -= new Vector3(
                verticalDistancePerSecond * Time.deltaTime / firstPartTime,
                horizontalDistancePerSecond * Time.deltaTime / firstPartTime,
                0);
        }
        if (timePassed >= timeLeft) {
            end();
        }
    }
}
