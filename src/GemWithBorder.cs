/*
 * A grid cell identified by id, holding its four surrounding border edges.
 */
using UnityEngine;

public class GemWithBorder
{
	public int id;
	
	public GemBorder topBorder;
	public GemBorder bottomBorder;
	public GemBorder leftBorder;
	public GemBorder rightBorder;

	public GemWithBorder(int id)
	{
		this.id = id;
	}
}
