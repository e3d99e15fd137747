/*
 * counter steps every timeInBetween seconds and wraps at maxCounter, so maxCounter must be
 * nonzero. In once mode, end runs when the counter wraps to 0.
 */
using UnityEngine;

public partial class Animate_ColorMat : AnimateEffect
{	
    public CurveMode curveMode;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    public Material myMaterial;
    public bool istkText;
    
    private void Awake() {
        
    }

    private void Update()
    {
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

        // The colour does not use counter: each interval blends from mat0's colour to mat255's by
        // the fraction elapsed, then starts again.
        C3B c = C3B.Lerp(
                new C3B(mat0.color.r, mat0.color.g, mat0.color.b),
                new C3B(mat255.color.r, mat255.color.g, mat255.color.b),
                timePassed / timeInBetween);


        
        // For text, the material gets the blended colour with alpha 255, and ReplaceColorFrom is
        // set to mat0's colour.
        if(istkText == true){
            myMaterial.color = new Color(
                c.r,
                c.g,
                c.b,
                255);

            myMaterial.SetColor("ReplaceColorFrom", mat0.color);
        }
        else{
            myMaterial.color = new Color(c.r,c.g,c.b,myMaterial.color.a);
        }
    }
    
}
