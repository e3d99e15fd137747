using UnityEngine;

public class Preferences_Contact_View : ListView
{
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	/// <summary>
	/// A row for each issue type, labelled with its mail's title.
	/// </summary>
	protected override void Awake()
	{
		listItem_Prefab = (GameObject)Resources.Load("ScrollMenuOptionPreferenceMenu");
		foreach (Email.Type type in new Email.Type[] { Email.Type.GAME_ISSUE, Email.Type.ACCOUNT_ISSUE, Email.Type.OTHER })
		{
			Email email = new Email(type);
			storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content(email.title, storedItemList.Count, email));
		}
	}

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		InitList(_storedPosition, "Contact us");
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.preference_ContactUs);
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		ScrollMenuOptionPreferenceMenu row = listOption as ScrollMenuOptionPreferenceMenu;
		if(row!=null)
		{
			Email email = (Email)row.data;
			// OTHER entries do nothing when tapped; the other types are tracked and open the
			// contact site.
			if(email.type != Email.Type.OTHER){
				OpenURL(email.type);
			}
		}
	}

	static void OpenURL(Email.Type type)
	{
		if(type == Email.Type.GAME_ISSUE)
		{
			Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.preference_ContactUs + Tracking.Tag.separator + Tracking.Tag.contactGameIssue);
		}
		else if(type == Email.Type.ACCOUNT_ISSUE)
		{
			Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.preference_ContactUs + Tracking.Tag.separator + Tracking.Tag.contactAccountIssue);
		}
		// Every type reaching here opens a URL; only the game and account issue types are tracked.
		Application.OpenURL(AppInfo.contactSiteByType(type));
	}
}
