/*
 * Update sets EnableScriptS's scale to size_count on every frame and advances Time_count by the
 * frame time. Once Time_count exceeds time, Update destroys this object. StartAnimateLetter starts
 * an iTween scale toward 2.5 − x + size_count on all axes over 2 seconds. DestroyAnimateLetter
 * resets the counters and disables the component, which stops Update.
 */
using UnityEngine;

public partial class AnimateLetter_Scale : AnimateEffect {
    public Transform TextEffect;

    private float alpha_count;
    private float size_count;
    private float Time_count;
    public bool Scale_b;
    public float time;

    void Update() {
        Debug.Log(alpha_count);
        if (Time_count > time) {
            Destroy(gameObject);
        }

        EnableScriptS.transform.localScale = size_count * Vector3.one;

        Time_count += Time.deltaTime;
    }  

    void StartAnimateLetter(Color color, float x)
    {
        Debug.Log("StartAnimateLetter");
       
        // Example: x = 1 with size_count 0 gives a target of 1.5 on each axis.
        iTween.ScaleUpdate(EnableScriptS, iTween.Hash(
            "y", 2.5f-x+size_count,
            "z", 2.5f-x+size_count,
            "x", 2.5f-x+size_count,
            "islocal", true,
            "time", 2
            ));
    }

    void DestroyAnimateLetter(Color color) {
        Debug.Log("destroy");
        size_count = 0f;
        alpha_count = 1f;
        Time_count = 0;
        this.enabled = false;
    }
}
