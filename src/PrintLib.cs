using UnityEngine;

public class PrintLib
{
	/// <summary>
	/// Logs desc and the items, each with its index.
	/// </summary>
	public static void Print<E> (E[] x, string desc = "")
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(desc);
		for (int i = 0; i < x.Length; i++)
			sb.Append(" [").Append(i).Append("] ").Append(x[i]);
		Debug.Log(sb.ToString());
	}
}
