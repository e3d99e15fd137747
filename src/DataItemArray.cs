/*
 * A DataItem that holds other DataItems in its public array x.
 */
using UnityEngine;

public class DataItemArray : DataItem
{
	public DataItem[] x;

	public DataItemArray ()
	{
		
	}
	
	public DataItemArray (int length)
	{
	}

	public DataItem this[int pos]{
		set{

		}
	}
}
