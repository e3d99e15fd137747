using UnityEngine;

public class PrintLib
{
	public static void Print<E> (E[] x, string desc = "")
	{
		
	}
}
