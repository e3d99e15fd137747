using System.Collections;
using UnityEngine;

/// <summary>
/// Holds an alpha change from alpha_from to alpha_to over time.
/// </summary>
public class AutoAlpha : MonoBehaviour
{
    public float time;
    public float alpha_from;
    public float alpha_to;

    void Start()
    {
        StartCoroutine(Fade());
    }

    /// <summary>
    /// Sets the material alpha from alpha_from to alpha_to, evenly over time seconds.
    /// </summary>
    IEnumerator Fade()
    {
        Material mat = renderer.material;
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            mat.color = new Color(mat.color.r, mat.color.g, mat.color.b, Mathf.Lerp(alpha_from, alpha_to, t / time));
            yield return null;
        }
        mat.color = new Color(mat.color.r, mat.color.g, mat.color.b, alpha_to);
    }
}
