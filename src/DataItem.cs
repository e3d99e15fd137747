/*
 * An empty abstract base that V2Array, GOArray and DataItemArray derive from.
 */
using UnityEngine;

public abstract class DataItem
{
	
}
