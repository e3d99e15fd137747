using UnityEngine;

/// <summary>
/// Grows the first two grandchildren between 5 and 6 seconds, shrinks them between 6 and 7, then
/// destroys itself.
/// </summary>
public class Animate_ShootIn : AnimateEffect
{
    private float timePassed;
	
	void Update()
    {
        if (timePassed >= 5 && timePassed < 6)
        {
            for (int i = 0; i < 2; i++)
            {
                // Per-frame factor, so the final size depends on frame rate.
                transform.GetChild(0).GetChild(i).transform.localScale *= 1.2f;
            }
        }
        else if (timePassed >= 6 && timePassed < 7)
        {
            for (int i = 0; i < 2; i++)
            {
                transform.GetChild(0).GetChild(i).transform.localScale *= 0.8f;
            }
        }
        else if (timePassed >= 7)
        {
            Destroy(gameObject);
        }
        // Time is added after the checks, so the first frame always sees zero.
        timePassed += Time.deltaTime;
	}
}
