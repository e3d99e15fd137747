/*
 * A DataItem holding an array of GameObjects, x, beside an integer counter.
 */
using UnityEngine;

public class GOArray : DataItem
{
	public GameObject[] x;
	public int counter;
	
	public GOArray ()
	{
	}
}
