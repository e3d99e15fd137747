using UnityEngine;

public partial class Animate_Vibrate : AnimateEffect
{
	/// <summary>
	/// Shakes between keyed edge and peak points for numOfVibration periods.
	/// </summary>
	public Transform myT;
    public float timePerPeriod;
    public int numOfVibration;

    private float timePassed;
    private int velocityCounter;
    private float timeUntilDestroy;

    private void Awake() {
        myT = transform;
        reInit();
    }

    private void OriPos(Transform t)
    {
        tmpFloat = 100000;
        RaycastHit hit;

        // Bit shift the index of the layer (8) to get a bit mask
        int layerMask = 1 << 8;

        // This would cast rays only against colliders in layer 8.
        // But instead we want to collide against everything except layer 8. The ~ operator does this, it inverts a bitmask.
        layerMask = ~layerMask;

        if (Physics.Raycast(
            new Vector3(myT.position.x, myT.position.y, Camera.main.transform.position.z),
            myT.TransformDirection(Vector3.forward),
            out hit,
            tmpFloat,
            layerMask)) {
            Debug.DrawRay(
                new Vector3(myT.position.x, myT.position.y, Camera.main.transform.position.z),
                myT.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            // With no hit, the distance stays at the 100000 default.
            tmpFloat = hit.distance;
            
        }
        Debug.Log(tmpFloat);
        // Places t 2 units in front of whatever was hit along its local Z.
        t.localPosition = new Vector3(0, 0, -2 - tmpFloat);
    }

	void Update() {
        timePassed += Time.deltaTime;
        // Total time is the period times the count; 0.1 times 5 ends after 0.5 seconds.
        if (timePassed >= timePerPeriod * numOfVibration) {
            end();
            return;
        }

        myT.localPosition 
            = Vector3.Lerp(
            edgeTransformV3s[velocityCounter],
            maxTransformV3s[velocityCounter],
            (timePassed % timePerPeriod) / timePerPeriod);
        // The slot for the next frame's period; it cycles through 8 pairs, so both arrays need 8
        // entries.
        velocityCounter = (int)((timePassed + Time.deltaTime) / timePerPeriod) % 8;
	}

    /// <summary>
    /// Resets so the same component can shake again.
    /// </summary>
    public void reInit() {
        timeUntilDestroy = 1f;
        timePassed = 0;
        velocityCounter = 0;
    }
}
