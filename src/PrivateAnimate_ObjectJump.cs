/*
 * Bounces the object vertically: its velocity drops by constantDecceleration each frame, with no
 * frame-time scaling. At or below y 0 while falling, it either stops at 0 or bounces with half its
 * last starting speed and a fifth of the deceleration. For example, init 1 and deceleration 0.1
 * bounce with 0.5 and 0.02, then 0.25 and 0.004.
 */
using UnityEngine;

public class PrivateAnimate_ObjectJump : MonoBehaviour {
    public float constantDecceleration;
    public float initVelocity;
    public float velocity;
    public Transform myT;
    public int numOfBounce;

    void Awake()
    {
        myT = transform;
    }

    public void Init(float initVelocity, float constantDecceleration, int numOfBounce = 2) {
        Debug.Log("init");
        this.initVelocity = initVelocity;
        this.velocity = initVelocity;
        this.constantDecceleration = constantDecceleration;
        this.numOfBounce = numOfBounce;
    }

    private void Update() {
        // Testing velocity stops a bounce that starts at y 0 from being caught again on its way
        // up.
        if (myT.localPosition.y <= 0 && velocity <= 0) {
            if (numOfBounce == 0) {
                myT.localPosition = new Vector3(
                    myT.localPosition.x,
                    0f,
                    myT.localPosition.z);
                enabled = false;
                return;
            }
            numOfBounce --;
            velocity = initVelocity / 2;
            initVelocity = velocity;
            constantDecceleration /= 5;
        }
        else {
            // No deceleration is applied on a bounce frame.
            velocity -= constantDecceleration;
        }
        myT.localPosition = new Vector3(
            myT.localPosition.x,
            myT.localPosition.y + velocity,
            myT.localPosition.z);
    }

}
