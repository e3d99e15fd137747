/*
 * Each call to UpdateUV adds the frame time and swaps the mesh's UVs through uvArray in a loop.
 * Set k is left after timeInBetween[k] seconds, so timeInBetween needs at least as many entries as
 * uvArray.
 */
using UnityEngine;

public class AniCont_UV : AniOne
{
    public Mesh mesh;
    public V2Array[] uvArray;
    public float[] timeInBetween;

    private float timePassed;
    private int counter;

    public void UpdateUV() {
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetween[counter]) {
            counter++;
            counter %= uvArray.Length;
            timePassed = 0;
            mesh.uv = uvArray[counter].value;
        }
    }
}
