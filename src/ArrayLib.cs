using UnityEngine;
using System;

public static class ArrayLib
{
	public static void InsertAndRemoveLast<E>(E[] array, E item, int index)
	{
	}
	
	public static void RemoveLast<E>(E[] array, ref int counter, E element) where E: IComparable<E>
	{
	}
	
	/// <summary>
	/// Swaps the two values in place through their references.
	/// </summary>
	public static void Switch<E>(ref E itemA, ref E itemB)
	{
	}
}
