/*
 * Blends the target's colour toward white within each timeInBetween interval. The counter wraps at
 * maxCounter, and end runs on the wrap in once mode. Awake caches either the tk2d text component
 * or this renderer's own material instance, depending on istkText.
 */
using UnityEngine;

public class Animate_ColorWithoutAlpha : AnimateEffect
{	
    public CurveMode curveMode;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    public Material myMaterial;

    public bool istkText;
    public tk2dTextMesh tk2dTextMeshScript;
    
    private void Awake() {
        if(istkText == true){
            tk2dTextMeshScript = GetComponent<tk2dTextMesh>();
        }
        else{
            myMaterial = renderer.material;
        }
    }

    private void Update()
    {
        // maxCounter must be nonzero for the modulo below.
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetween)
        {
            ++counter;
            counter %= maxCounter;
            timePassed = 0;
            if (counter == 0 && curveMode == CurveMode.once) {
                end();
            }
        }

        // The start point is the material's current colour, which the non-text branch rewrites on
        // every frame, so the blend compounds toward white. For example, red 0 at fraction 0.5
        // becomes 0.5, and at fraction 0.6 the next frame gives 0.5 + 0.5 × 0.6 = 0.8.
        C3B c = C3B.Lerp(
                new C3B(myMaterial.color.r, myMaterial.color.g, myMaterial.color.b),
                new C3B(1,1,1),

                timePassed / timeInBetween);


        // tk2d text keeps its own alpha and must be committed for the colour to show.
        if(istkText == true){
            tk2dTextMeshScript.color = new Color(
                c.r,
                c.g,
                c.b,
                tk2dTextMeshScript.color.a);

            tk2dTextMeshScript.Commit();
        }
        else{
            myMaterial.color = new Color(c.r,c.g,c.b,myMaterial.color.a);
        }
    }

    public override void pause(){
        base.pause();
        // Besides disabling the component, pausing swaps the shader by name. unPause swaps it back
        // to the transparent one.
        renderer.material.shader = Shader.Find("Unlit/PureColor");
    }

    public override void unPause(){
        base.unPause();
        renderer.material.shader = Shader.Find("Unlit/Transparent Colored");
    }
}
