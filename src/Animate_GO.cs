/*
 * Reveals renderers one at a time: after timeInBetweens[counter] seconds, renderer counter is
 * enabled and the timer restarts. Delays of [0.5, 0.2] show the first at 0.5 s and the second 0.2
 * s later. After the last one, the component disables itself.
 */
using UnityEngine;

public class Animate_GO : AnimateEffect {
    public Renderer[] myRs;
    public float[] timeInBetweens;
    private float timePassed;
    private int counter;
    private int maxCounter;

    public void Awake() {
        // The list includes a renderer on this object itself, as well as those on its children.
        myRs = GetComponentsInChildren<Renderer>();
        int length = myRs.Length;
        // Delays set beforehand are kept; a renderer without one shows on the next frame.
        System.Array.Resize(ref timeInBetweens, length);
        maxCounter = length;
    }

    void Update() {
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetweens[counter]) {
            timePassed = 0;
            myRs[counter].enabled = true;
            counter ++;
            // Disabling stops Update, so counter never reaches past the last renderer.
            if (counter >= maxCounter) {
                enabled = false;
                return;
            }
        }
    }
    public void DisableAll(){
        for(int i=0;i<myRs.Length;i++){
            myRs[i].enabled = false;
        }
    }
    public void EnableAll(){
        for(int i=0;i<myRs.Length;i++){
            myRs[i].enabled = true;
        }
    }
    /// <summary>
    /// Capitalised wrappers around the base pause and unPause.
    /// </summary>
    public void Pause() {
        pause();
    }
    public void UnPause() {
        unPause();
    }
}
