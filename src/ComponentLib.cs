using UnityEngine;

public class ComponentLib
{
	public static void Enable(Renderer[] r)
	{
		
	}
	
	public static void Disable(Renderer[] r)
	{
		
	}
}
