using UnityEngine;

/// <summary>
/// Fades material alpha at a constant rate toward endAlpha.
/// </summary>
public class AnimateOnce_Alpha : AnimateEffect {
    public float endAlpha;
    public float overHowMuchTime;
    private float alphaChangePerSecond;
    private Material myMaterial;

    private void Awake() {
        myMaterial = renderer.material;
        // Rate per second from the starting alpha; 1 down to 0 over 2 seconds is 0.5 per second.
        // overHowMuchTime must not be zero.
        alphaChangePerSecond = (myMaterial.color.a - endAlpha) / overHowMuchTime;
    }

    private void Update() {
        // Keeps fading past endAlpha until something calls end.
        this.myMaterial.color -=new Color(0, 0, 0, alphaChangePerSecond * Time.deltaTime);
    }

    /// <summary>
    /// Shows the renderer at full alpha and holds it there until a phase out.
    /// </summary>
    public void phaseIn() {
        renderer.enabled = true;
        Color c = renderer.material.color;
        renderer.material.color = new Color(c.r, c.g, c.b, 1);
        this.enabled = false;
    }

    /// <summary>
    /// Fades from the current alpha toward endAlpha over time seconds (overHowMuchTime when not
    /// given); a time of 0 hides it at once.
    /// </summary>
    public void phaseOut(float time = -1) {
        if (time == 0) {
            forcePhaseOut();
            return;
        }
        myMaterial = renderer.material;
        alphaChangePerSecond = (myMaterial.color.a - endAlpha) / (time < 0 ? overHowMuchTime : time);
        this.enabled = true;
    }

    /// <summary>
    /// Ends any fade now: alpha at endAlpha and the renderer hidden.
    /// </summary>
    public void forcePhaseOut() {
        Color c = renderer.material.color;
        renderer.material.color = new Color(c.r, c.g, c.b, endAlpha);
        this.enabled = false;
        renderer.enabled = false;
    }

    public override void end() {
        base.end();
        // Hides the renderer even when end keeps the object.
        renderer.enabled = false;
    }
}
