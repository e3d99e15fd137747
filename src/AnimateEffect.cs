using UnityEngine;

/// <summary>
/// Base for MonoBehaviour effects that end by deleting the object, disabling the script or doing
/// nothing, then calling the finish callback.
/// </summary>
public class AnimateEffect : JO {
    public AniEndAction aniEndAction;
    /// <summary>
    /// The time the effect has run since it last started; its step adds to it.
    /// </summary>
    public float amTime;
    protected VoidDelegateT functionCalledWhenFinish;
    protected static tk2dTextMesh tmpTKText;

    public virtual void end() {
        if (aniEndAction == AniEndAction.deleteObject) {
            Destroy(gameObject);
        }
        else if (aniEndAction == AniEndAction.disableScript) {
            // Reset so a second end call does not disable again.
            aniEndAction = AniEndAction.doNothing;
            this.enabled = false;
        }

        // The callback runs after Destroy is requested; the object is still reachable until the
        // frame ends.
        endBehaviour();
    }

    public virtual void pause() {
        this.enabled = false;
    }

    public virtual void unPause() {
        this.enabled = true;
    }

    public void endBehaviour() {
        if (functionCalledWhenFinish != null) functionCalledWhenFinish();
    }
}
