using UnityEngine;

/// <summary>
/// Screen that shows announcements.
/// </summary>
public class Announcement_View : View
{
    
	public Announcement_View(){}


	public override void Setup(View.ViewData data = null)
	{
		
	}
} // End Class
