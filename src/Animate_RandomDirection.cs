/*
 * Moves only vertically until timeUntilTurningPoint seconds have passed, then on both axes. The
 * timer stops counting once that point is reached. Both speeds fall by their accelerations per
 * second throughout. distance adds up the path travelled and is compared with overHowMuchTime as a
 * length, so end runs when that length is reached. For example, yVelocity 2 over a 0.1 s frame
 * adds 0.2.
 */
using UnityEngine;

public class Animate_RandomDirection : AnimateEffect {

    public float overHowMuchTime;
    public float yVelocity;
    public float xVelocity;
    public float xAcceleration;
    public float yAcceleration;
    public float timeUntilTurningPoint;

    private float distance;
    private float velocity;
    private CurveMode curveMode;
    private float timePassed;
    private Transform myT;

    private void Awake() {
        myT = transform;
    }

    private void Update(){
        Vector3 position = new Vector3(0, yVelocity*Time.deltaTime, 0);
        // velocity is the speed of this frame's move, so distance is the path travelled.
        velocity = Mathf.Abs(yVelocity);
        if (timePassed >= timeUntilTurningPoint) {
            position = new Vector3(xVelocity * Time.deltaTime, yVelocity * Time.deltaTime, 0);
            velocity = new Vector2(xVelocity, yVelocity).magnitude;
        }
        else timePassed += Time.deltaTime;
        distance += velocity * Time.deltaTime;
        myT.localPosition += position;
        xVelocity -= xAcceleration * Time.deltaTime;
        yVelocity -= yAcceleration * Time.deltaTime;

        if (distance >= overHowMuchTime)
        {
            end();
        }
    }
}
