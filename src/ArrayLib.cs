using UnityEngine;
using System;

public static class ArrayLib
{
	/// <summary>
	/// Puts item at index, moving the items from there one place on; the last one drops off.
	/// </summary>
	public static void InsertAndRemoveLast<E>(E[] array, E item, int index)
	{
		Array.Copy(array, index, array, index + 1, array.Length - index - 1);
		array[index] = item;
	}
	
	/// <summary>
	/// Takes element out of the first counter items: the last of them fills its place and counter
	/// goes down by one. An element not there changes nothing.
	/// </summary>
	public static void RemoveLast<E>(E[] array, ref int counter, E element) where E: IComparable<E>
	{
		for (int i = 0; i < counter; i++)
		{
			if (array[i].CompareTo(element) == 0)
			{
				counter--;
				array[i] = array[counter];
				return;
			}
		}
	}
	
	/// <summary>
	/// Swaps the two values in place through their references.
	/// </summary>
	public static void Switch<E>(ref E itemA, ref E itemB)
	{
		E tmp = itemA;
		itemA = itemB;
		itemB = tmp;
	}
}
