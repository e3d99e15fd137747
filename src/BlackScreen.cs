/*
 * Exposes fadeIn, which takes a delay and an alpha that defaults to 0.7, and fadeOut, which takes
 * only a delay.
 */
using UnityEngine;

public class BlackScreen : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void fadeIn(float delay, float a = 0.7f)
    {
    }

    public void fadeOut(float delay)
    {
    }
}
