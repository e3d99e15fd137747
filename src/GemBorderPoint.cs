/*
 * A border point whose edge array is sized from borderPos but not filled here.
 */
using UnityEngine;

public class GemBorderPoint
{
	public int id;
	
	public GemBorder[] gemBorder;
	
	public GemBorderPoint(int id, int[] borderPos)
	{
		this.id = id;
		this.gemBorder = new GemBorder[borderPos.Length];
	}
}
