using UnityEngine;

/// <summary>
/// Asset describing a font texture: templateString lists the glyphs in order and widthInPixel gives
/// each one's width.
/// </summary>
public class JFont : ScriptableObject
{
	public Material text_Mat;
	public string templateString ;
	public float[] widthInPixel;
	public float stringWidth;
	
	public float stringHeight;
	public float centerX;
	public float[] centerY;
	[HideInInspector]
	public JFontColor[] jFontColor;
	
	
	public float textureHeight;
	public float textureWidth;


	public void Init ()
	{
	}
}
