/*
 * Every timeInBetween seconds, the material's main texture swaps to the next entry in textures,
 * wrapping after the last. Awake caches renderer.material, which gives this renderer its own
 * material instance.
 */
using UnityEngine;

public class AnimateLoop_Texture : AnimateEffect
{
    public Texture[] textures;
    public float timeInBetween;

    private float timePassed;
    private int counter;
    private Material myMaterial;

    private void Awake() {
        myMaterial = renderer.material;
    }

    private void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetween)
        {
            ++counter;
            counter %= textures.Length;
            timePassed = 0;
            myMaterial.mainTexture = textures[counter];
        }
    }
}
