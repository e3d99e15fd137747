/*
 * Writes filledRatio into the renderer's material as "_UpperLimit": into the shared material on
 * start, and into this renderer's own material when AjustFilledPercent clamps a new value into 0
 * to 1.
 */
using UnityEngine;

public class BallTankShaderControl : MonoBehaviour {

    public float filledRatio = 0;
    
    // Use this for initialization
	void Start () {
        GetComponent<Renderer>().sharedMaterial.SetFloat("_UpperLimit", filledRatio);
    }

    public void AjustFilledPercent(float percent){
        filledRatio = Mathf.Clamp01(percent);
        GetComponent<Renderer>().material.SetFloat("_UpperLimit", filledRatio);
    }

    private void Commit(){
        GetComponent<Renderer>().sharedMaterial.SetFloat("_UpperLimit", filledRatio);
    }

    private void CountTheMatrix(){
        // Logs the ratio as a percent with two decimals: 0.12345 gives 1234, then "12.34%".
        Debug.LogWarning( ((int)(filledRatio * 10000))/100.0 + "%");
    }
}
