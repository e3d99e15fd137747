/*
 * A DataItem wrapping a Vector2 array; the array constructor keeps the caller's array itself, the
 * empty one leaves value null, and the indexer only writes.
 */
using UnityEngine;

public class V2Array : DataItem
{
	public Vector2[] value;
	
	public V2Array ()
	{
	}
	
	public V2Array (int length)
	{
		value = new Vector2[length];
	}
	
	public V2Array (Vector2[] inValue)
	{
		value = inValue;
	}
	
	public Vector2 this[int pos] {
		set {
			this.value[pos] = value;
		}
	}
}
