/*
 * Leaves the material untouched for the first 0.5 s, then maps elapsed time over 0.5..3 s to
 * offsets 2.5..-2.5, repeating every 3 s.
 */
using UnityEngine;

public class CardIconShinning : MonoBehaviour 
{
    Material mat;
    private float timePassed;

	// Use this for initialization
	void Awake () 
    {
        mat = this.renderer.material;
	}

    // Update is called once per frame
    void Update () 
    {
        timePassed += Time.deltaTime;
        if (timePassed >= 0.5f)
        {
            float offset = Util.LinearMap(0.5f, 2.5f + 0.5f, 2.5f, -2.5f, timePassed);
            mat.SetFloat("_MaskTexOffsetX", offset);
            if (timePassed >= 2.5f + 0.5f)
            {
                // Keeps the remainder, so the next cycle again starts with the half-second pause.
                timePassed -= 2.5f + 0.5f;
            }
        }
	}
}
