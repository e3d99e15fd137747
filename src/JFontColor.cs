/*
 * Holds one colour row's glyph start positions and UV quads, which JFont.Init fills.
 */
using UnityEngine;

public class JFontColor{
	public float[] letterStartX;
	public V2Array[] uvArray;
}
