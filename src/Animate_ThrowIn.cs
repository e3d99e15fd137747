/*
 * For the first firstPartTime seconds, the scale grows by a factor of 1 + scalePerSecond·dt /
 * firstPartTime per frame. Over the same span, the position moves left and down by the two
 * distances spread across that time. end runs once timePassed reaches timeLeft, which is measured
 * from the start.
 */
using UnityEngine;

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
            myT.localScale *= 1 + (scalePerSecond * Time.deltaTime / firstPartTime);
            // Example: firstPartTime 0.5 and verticalDistancePerSecond 1 move 2·dt per frame, 1
            // unit in total over the first part.
            myT.localPosition -= new Vector3(
                horizontalDistancePerSecond * Time.deltaTime / firstPartTime,
                verticalDistancePerSecond * Time.deltaTime / firstPartTime,
                0);
        }
        if (timePassed >= timeLeft) {
            end();
        }
    }
}
