/*
 * Declares a class with no members, inside a region.
 */
using UnityEngine;

#region unsorted lib

public class UnsortedLib
{
	
}
#endregion
