/*
 * Blends every tk2d sprite on this object and its children from c3BArray[counter] to
 * c3BArray[counter + 1] over each interval, wrapping counter at maxCounter. Entries are divided by
 * 255, so they hold 0–255 values, and c3BArray needs maxCounter + 1 entries. Pausing swaps each
 * sprite's shader to PureColor, and unPause swaps it back.
 */
using UnityEngine;

public partial class Animate_TKSpriteColor : AnimateEffect
{
    public CurveMode curveMode;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    private tk2dBaseSprite[] tkSprite;

    private void Awake() {
        tkSprite = GetComponentsInChildren<tk2dBaseSprite>();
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

        // update the sprite color
        tmpInt = tkSprite.Length;
        // tmpInt and i are static fields shared by every JO subclass, so nothing called inside
        // this loop may use them.
        for (i = 0; i < tmpInt; i++ ) {
            // Example: counter 2 with red going from 255 to 0 at fraction 0.25 gives red 0.75.
            tkSprite[i].color = Color.Lerp(
                new Color(c3BArray[counter].r / 255, c3BArray[counter].g / 255, c3BArray[counter].b / 255),
                new Color(c3BArray[(counter+1)].r / 255, c3BArray[(counter+1)].g / 255, c3BArray[(counter+1)].b / 255),
                timePassed / timeInBetween);
        }
    }

    public override void pause() {
        base.pause();
        tmpInt = tkSprite.Length;
        for (i = 0; i < tmpInt; i++ ) {
            tkSprite[i].renderer.material.shader = Shader.Find("Unlit/PureColor");
        }
    }

    public override void unPause() {
        base.unPause();
        tmpInt = tkSprite.Length;
        for (i = 0; i < tmpInt; i++ ) {
            tkSprite[i].renderer.material.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
}
