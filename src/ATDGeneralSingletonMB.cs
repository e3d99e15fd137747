using UnityEngine;

/// <summary>
/// The one behaviour of its type in the scene.
/// </summary>
public static class ATDGeneralSingletonMB<T> where T : Object
{
	public static T Instance
	{
		get { return Object.FindObjectOfType<T>(); }
	}
}
