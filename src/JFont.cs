using UnityEngine;

/// <summary>
/// Asset describing a font texture: templateString lists the glyphs in order and widthInPixel gives
/// each one's width. The texture holds the string once per colour, one row each: the rows are
/// stringHeight high, centred on centerX and on centerY (pixels, from the bottom), one centerY a colour.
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


	/// <summary>
	/// Works out, for each colour's row, where each glyph starts and its UVs (bottom left, bottom
	/// right, top left, top right).
	/// </summary>
	public void Init ()
	{
		jFontColor = new JFontColor[centerY.Length];
		for (int c = 0; c < centerY.Length; c++)
		{
			JFontColor fontColor = new JFontColor();
			fontColor.letterStartX = new float[templateString.Length];
			fontColor.uvArray = new V2Array[templateString.Length];
			float bottom = (centerY[c] - stringHeight / 2) / textureHeight;
			float top = (centerY[c] + stringHeight / 2) / textureHeight;
			float x = centerX - stringWidth / 2;
			for (int i = 0; i < templateString.Length; i++)
			{
				fontColor.letterStartX[i] = x;
				float left = x / textureWidth;
				float right = (x + widthInPixel[i]) / textureWidth;
				fontColor.uvArray[i] = new V2Array(new Vector2[] { new Vector2(left, bottom), new Vector2(right, bottom), new Vector2(left, top), new Vector2(right, top) });
				x += widthInPixel[i];
			}
			jFontColor[c] = fontColor;
		}
	}
}
