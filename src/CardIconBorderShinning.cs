/*
 * Sweeps a mask offset across the renderer's own material through Util.LinearMap, using the bounds
 * 0..2.5 s and 2.5..-2.5, and repeats.
 */
using UnityEngine;

public class CardIconBorderShinning : MonoBehaviour
{
    Material mat;
    private float timePassed;

    private float timeSpend = 2.5f;

    // Use this for initialization
    void Awake()
    {
        mat = GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
        timePassed += Time.deltaTime;
        float offset = Util.LinearMap(0, timeSpend, 2.5f, -2.5f, timePassed);
        mat.SetFloat("_MaskTexOffsetX", offset);
        if (timePassed >= timeSpend)
        {
            // Subtracting keeps the leftover time, so each new sweep starts without drifting.
            timePassed -= timeSpend;
        }
    }
}
