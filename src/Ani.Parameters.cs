using UnityEngine;

/// <summary>
/// The other half of Ani: it runs as a component, so GetComponent finds it and CreateEnd can start
/// its timer coroutine, and it holds the parameter block the steps read.
/// </summary>
public abstract partial class Ani : MonoBehaviour {
    public Parameters any = new Parameters();

    public class Parameters {
        /// <summary>
        /// Movement (or colour) direction of one transform; its length scales the step.
        /// </summary>
        public Vector3 nAxis;
        /// <summary>
        /// One movement axis per transform of an AnimateMany.
        /// </summary>
        public Vector3[] nAxes;
        public float velocity;
        /// <summary>
        /// The accelerating step: grows by accelerationDeltaV each frame up to accelerationMaxV.
        /// </summary>
        public float acceleration;
        public float accelerationDeltaV;
        public float accelerationMaxV;
        /// <summary>
        /// Colour step per frame as r, g, b; colors holds one per material of an AnimateMany.
        /// </summary>
        public Vector3 color;
        public Vector3[] colors;
    }
}
