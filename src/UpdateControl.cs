using UnityEngine;

/// <summary>
/// Single per-frame hub; animations add their step delegates to myEvent instead of owning an
/// Update.
/// </summary>
public class UpdateControl : MonoBehaviour {
    public static event VoidDelegate myEvent;
    
    void Update() {
        // we need an empty action, or it will be null when nobody is using this function
        // and the the caller will be null function
        if (myEvent != null) myEvent();
        else UpdateControl.myEvent += EmptyEvent;
    }

    /// <summary>
    /// Placeholder handler that keeps the event non-null.
    /// </summary>
    public static void EmptyEvent() {

    }
}
