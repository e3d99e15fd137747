/*
 * Scrolls an object left in two phases after Mystart records its start x and parameters. It moves
 * slowly while x is above left, then faster until distance from the start x exceeds maxDistance
 * plus fixdistance. It wraps back to the right whenever x drops below -3.45.
 */
using UnityEngine;

public class moveBackground : MonoBehaviour
{
    public float oPosX;
    public float speed;
    public float distance;
    public float maxDistance;
    public float left;
    public float fixdistance;
    public void Mystart(float speed, float maxDistance, float left, float fixdistance)
    {
        oPosX = transform.localPosition.x;
        distance = 0;
        this.speed = speed;
        this.maxDistance = maxDistance;
        this.left = left;
        this.fixdistance = fixdistance;
    }
    // Update is called once per frame
    void Update()
    {
        if (transform.localPosition.x > left)
        {
            transform.localPosition = new Vector3(transform.localPosition.x - 0.07f * speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z);
            distance = oPosX - transform.localPosition.x;
        }
        else if (distance - fixdistance < maxDistance)
        {
            if (transform.localPosition.x >= -3.45f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x - 0.4f * speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z);
                distance = oPosX - transform.localPosition.x;
            }
            else
            {
                // Wraps using distance modulo 6.88: a distance of 10 gives x 3.12 + 3.44 = 6.56.
                // Distance then grows by speed, not by frame time.
                transform.localPosition = new Vector3(distance % 6.88f + 3.44f, transform.localPosition.y, transform.localPosition.z);
                distance += speed;
            }
        }
    }
}
