// Stand-in for the DOTween plugin (DG.Tweening): a virtual tween's delayed call, run by the frame
// loop once its delay has passed.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class DOVirtual : MonoBehaviour
    {
        float _delay;
        TweenCallback _callback;

        public static void DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            var runner = new GameObject("DOVirtual").AddComponent<DOVirtual>();
            runner._delay = delay;
            runner._callback = callback;
        }

        void Update()
        {
            _delay -= Time.deltaTime;
            if (_delay > 0)
                return;
            Destroy(gameObject);
            _callback();
        }
    }
}
