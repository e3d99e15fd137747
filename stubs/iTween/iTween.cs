// Stand-in for the iTween plugin: only the easing names the build refers to, no tweens run.
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }
}
