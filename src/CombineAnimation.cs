/*
 * Exposes four public steps: comeIn, scaleUp, scaleDown and fadeOut.
 */
using UnityEngine;

public class CombineAnimation : MonoBehaviour
{
    public void comeIn()
    {
    }

    public void scaleUp()
    {
    }

    public void scaleDown()
    {
    }

    public void fadeOut()
    {
    }
}
