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

    public override void end() {
        base.end();
        // Hides the renderer even when end keeps the object.
        renderer.enabled = false;
    }
}
