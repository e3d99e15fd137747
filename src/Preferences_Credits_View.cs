/*
 * Tracks the credits page on Setup; back uses the base behavior.
 */
using UnityEngine;

public class Preferences_Credits_View : View 
{
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.preference_credits);
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
}
