using UnityEngine;

/// <summary>
/// View with no content of its own.
/// </summary>
public class Empty_View : View
{
    
	public Empty_View(){}
} // End Class
