/*
 * Joins one border edge, by id, to two border points: the first point added fills topLeft, and
 * each later one overwrites bottomRight.
 */
using UnityEngine;

public class GemBorder
{
	public int id;
	
	public GemBorderPoint topLeftConnection;
	public GemBorderPoint bottomRightConnection;
	
	public GemBorder(int id)
	{
		this.id = id;
	}
	
	public void AddPoint(GemBorderPoint gemBorderPoint)
	{
		if (this.topLeftConnection == null)
			this.topLeftConnection = gemBorderPoint;
		else 
			this.bottomRightConnection = gemBorderPoint;
	}
}
