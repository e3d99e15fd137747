using UnityEngine;

/// <summary>
/// Screen that shows announcements.
/// </summary>
public class Announcement_View : View
{
    
	public Announcement_View(){}


	/// <summary>
	/// Shows the emergency notice once, when the server has one.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		if (MessageManager.instance.isUpdateEmergency)
		{
			MessageManager.instance.isUpdateEmergency = false;
			PresetDialog.Create.ShowEmergencyDialog();
		}
	}
} // End Class
