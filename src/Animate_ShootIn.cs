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
                // 1.2 times a second, whatever the frame rate.
                transform.GetChild(0).GetChild(i).transform.localScale *= Mathf.Pow(1.2f, Time.deltaTime);
            }
        }
        else if (timePassed >= 6 && timePassed < 7)
        {
            for (int i = 0; i < 2; i++)
            {
                // Back at the same rate, to the size it had.
                transform.GetChild(0).GetChild(i).transform.localScale /= Mathf.Pow(1.2f, Time.deltaTime);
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
