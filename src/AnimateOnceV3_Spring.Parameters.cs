using UnityEngine;

/// <summary>
/// The other half of AnimateOnceV3_Spring: its own parameter block, whose velocity, target and
/// origin are points rather than the base block's scalar speed, and the end settings.
/// </summary>
public partial class AnimateOnceV3_Spring {
    public new V3Parameters any = new V3Parameters();
    /// <summary>
    /// The last crossing side; a change of side is a pass over the origin.
    /// </summary>
    public bool oldIsLargerThanOrigin;
    /// <summary>
    /// Non-zero: the object is destroyed when the spring ends; zero: only the step stops.
    /// </summary>
    public float destroyTime;

    public class V3Parameters {
        public Vector3 velocity;
        public Vector3 targetValue;
        public Vector3 originValue;
    }
}
