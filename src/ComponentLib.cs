/*
 * Turns every renderer in the given array on or off, one loop each.
 */
using UnityEngine;

public class ComponentLib
{
	public static void Enable(Renderer[] r)
	{
		for (int i = 0; i < r.Length; i++)
			r[i].enabled = true;
	}
	
	public static void Disable(Renderer[] r)
	{
		for (int i = 0; i < r.Length; i++)
			r[i].enabled = false;
	}
}
