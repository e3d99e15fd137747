using UnityEngine;

/// <summary>
/// The other half of Ani: it runs as a component, so GetComponent finds it and CreateEnd can start
/// its timer coroutine, and it holds the parameter block the steps read.
/// </summary>
public abstract partial class Ani : MonoBehaviour {
    public Parameters any = new Parameters();

    public class Parameters {
        /// <summary>
        /// One movement axis per transform of an AnimateMany.
        /// </summary>
        public Vector3[] nAxes;
        public float velocity;
    }
}
